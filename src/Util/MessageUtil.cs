/*
 * Shows message boxes with a fixed caption. It also opens and closes a single non-modal loading
 * window held in one static field.
 */
using System;
using System.Windows.Forms;

namespace Talsanix.Util
{
    public static class MessageUtil
    {
        private const string Caption = "系统提示";

        public static DialogResult Show(string text, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return MessageBox.Show(text, Caption, buttons);
        }

        public static DialogResult Show(Exception ex)
        {
            return Show(ex.Message);
        }
    }

    /// <summary>
    /// 加载中提示窗口
    /// </summary>
    public static class WaitForm
    {
        private static Form _form;

        public static void ShowForm()
        {
            _form = new Form { Text = "请稍候", Width = 240, Height = 90, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen };
            _form.Controls.Add(new Label { Text = "正在加载...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            _form.Show();
            // Refresh paints the window and its label at once, rather than waiting for the message
            // loop.
            _form.Refresh();
        }

        public static void HideForm()
        {
            // Does nothing when no window is open. Clearing the field lets the next ShowForm start
            // fresh.
            if (_form == null) return;
            _form.Close();
            _form = null;
        }
    }
}
