// Stand-in for the ERP's web attachment viewer module (PubBrower.dll): shows the args it was given, the page address last.
using System.Windows.Forms;

namespace PubBrower
{
    public class FrmPubBrower : Form
    {
        public FrmPubBrower(string[] args)
        {
            Text = "附件";
            var list = new ListBox { Dock = DockStyle.Fill, Name = "listArgs" };
            list.Items.AddRange(args);
            Controls.Add(list);
        }
    }
}
