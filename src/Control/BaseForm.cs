/*
 * Base class for the dialogs in this code; it sets a 9-point font and centres each form over its
 * parent.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Talsanix.Control
{
    /// <summary>
    /// ERP窗体基类
    /// </summary>
    public class BaseForm : XtraForm
    {
        public BaseForm()
        {
            Font = new Font("宋体", 9F);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
