/*
 * Draws text rotated about a point. It moves the origin to the point, rotates, draws at 0,0, and
 * restores the saved state, so the caller's transform is unchanged. The StringFormat decides where
 * the text sits relative to the point.
 */
using System.Drawing;

namespace Talsanix.Util
{
    /// <summary>
    /// 绘制旋转文字
    /// </summary>
    public class GraphicsText
    {
        public Graphics Graphics { get; set; }

        /// <summary>
        /// 以point为中心旋转angle度绘制文字
        /// </summary>
        public void DrawString(string text, Font font, Brush brush, PointF point, StringFormat format, float angle)
        {
            var state = Graphics.Save();
            Graphics.TranslateTransform(point.X, point.Y);
            Graphics.RotateTransform(angle);
            Graphics.DrawString(text, font, brush, 0, 0, format);
            Graphics.Restore(state);
        }
    }
}
