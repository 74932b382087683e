// Stand-in for the ERP's attachment viewer module (PhotoView.dll): shows the args it was given and the bill's attachment names.
using System.Data;
using System.Windows.Forms;
using Talsanix.Business.Impl;

namespace PhotoView
{
    public class FrmPhotoView : Form
    {
        public FrmPhotoView(string[] args)
        {
            Text = "附件";
            var list = new ListBox { Dock = DockStyle.Fill, Name = "listArgs" };
            list.Items.AddRange(args);
            foreach (DataRow row in BaseImpl.Query("select file_name from attach_file where dir_id = @p0 and bill_no = @p1 order by id", args[7], args[5]).Rows)
            {
                list.Items.Add(row[0]);
            }
            Controls.Add(list);
        }
    }
}
