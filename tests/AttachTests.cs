/*
 * Checks what the attach button opens. For a normal setting it opens FrmPhotoView with the bill's
 * attachment names; with BsAttachFlag set to "1" it opens FrmPubBrower with a page address. A bill
 * with no number is refused. The window's arguments are read from its single ListBox, so each
 * expectation lists them in the order the viewer received them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talsanix.Data;
using Talsanix.Model;
using Talsanix.PubAccraditation2;
using Xunit;

namespace Tests
{
    public class AttachTests
    {
        public AttachTests()
        {
            Ui.LoadDb();
        }

        /// <summary>
        /// Records the opened window's type name and then every item of its only ListBox as text,
        /// before closing it. Single throws if the window has no list box or several.
        /// </summary>
        private static List<string> ViewerArgs(FrmAccraditation form)
        {
            var args = new List<string>();
            Ui.Click(form, "btnAttach", DialogResult.OK, viewer =>
            {
                args.Add(viewer.GetType().Name);
                args.AddRange(viewer.Controls.OfType<ListBox>().Single().Items.Cast<object>().Select(i => i + ""));
                viewer.Close();
            });
            return args;
        }

        [Fact]
        public void AttachmentsOpenInThePhotoViewer()
        {
            using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
            {
                // After the fixed leading values, the last two items are the bill's two attached
                // files.
                Assert.Equal(new[] { "FrmPhotoView", "采购单审核", "u01", "张三", "1", "purchase", "PO2026080001", "0", "10", "", "合同.pdf", "报价单.jpg" }, ViewerArgs(form));
            }
        }

        [Fact]
        public void WebAttachmentsOpenInTheBrowser()
        {
            // SystemInfo.Instance is shared by every test, so the finally block puts the flag back
            // to "0" even when an assertion fails.
            SystemInfo.Instance.BsAttachFlag = "1";
            try
            {
                using (var form = Ui.Open("purchase", "100", "PO2026080001", "u01", "张三"))
                {
                    // The page address embeds the user name and bill number, and it ends with an
                    // empty password and an empty dllcoid.
                    Assert.Equal(new[] { "FrmPubBrower", "采购单审核", "u01", "张三", "1", "purchase", "", " ",
                        "pages/PhotoView.html?left=1&username=张三&password=&id=PO2026080001&isview=0&dllcoid=" }, ViewerArgs(form));
                }
            }
            finally
            {
                SystemInfo.Instance.BsAttachFlag = "0";
            }
        }

        [Fact]
        public void BillWithoutNumberHasNoAttachments()
        {
            // Declared outside the lambda so that the using block below can dispose whatever form
            // the lambda assigned.
            FrmAccraditation form = null;
            Ui.Run(() => form = Ui.Open("purchase", "100", "", "u01", "张三"));
            using (form)
            {
                // With an empty bill number, the attach button yields only NotFoundBillNo.
                Assert.Equal(new[] { ResourceKeys.NotFoundBillNo }, Ui.Click(form, "btnAttach"));
            }
        }
    }
}
