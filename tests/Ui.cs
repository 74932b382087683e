/*
 * Test helpers for driving the accreditation form from xUnit. Open builds the form through
 * Example.Program.CreateForm, shows it and pumps pending messages once. Click wraps a button press
 * in Run, where a 50 ms WinForms timer answers each new modal dialog once and collects message-box
 * texts and message-loop errors for assertions. Get, Field and EditCell reach private fields,
 * field controls and grid cells by name. With parallelization off, tests run one at a time, so
 * Application events and the database are never shared between concurrent tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talsanix.PubAccraditation2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Opens the form as the example does and answers its dialogs as a user would.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Climbs four directories from the test binaries' base directory; LoadDb finds db/setup.sh
        /// under it.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        public static void LoadDb()
        {
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "db/setup.sh")) { UseShellExecute = false });
            // Blocks until the script ends, and fails the test on any nonzero exit code.
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        public static FrmAccraditation Open(params string[] args)
        {
            var form = Example.Program.CreateForm(args);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs action; every message box it opens is answered with answer and its text collected, as is every error that reaches the message loop; other dialogs go to onDialog.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.Yes, Action<Form> onDialog = null)
        {
            var texts = new List<string>();
            System.Threading.ThreadExceptionEventHandler onError = (sender, e) => texts.Add(e.Exception.Message);
            // The handler is removed in finally, so errors are collected only while action runs.
            Application.ThreadException += onError;
            var seen = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread, and only while a message loop pumps, such
            // as inside a dialog's ShowDialog called by action.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A dialog closes only when its own loop next runs, so a later tick may still
                    // list it; seen makes each dialog handled once.
                    if (!form.Modal || !seen.Add(form)) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Appending "" turns a null text into an empty string.
                        texts.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) + "");
                        form.DialogResult = answer;
                    }
                    else if (onDialog != null)
                        onDialog(form);
                    else
                        form.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                Application.ThreadException -= onError;
            }
            return texts;
        }

        public static Talsanix.Control.LabelEdit Field(FrmAccraditation form, string fieldName)
        {
            // First throws when no control model has that field name.
            return form.ControlObj.FindControl(form.ControlObj.ControlModels.First(m => m.FieldName == fieldName));
        }

        /// <summary>
        /// Types value into a cell of the grid as a user would; false where the cell doesn't open.
        /// </summary>
        public static bool EditCell(FrmAccraditation form, int row, string fieldName, string value)
        {
            var grid = Get<Talsanix.Control.GridControlEx>(form, "gridBillInfo").GridControl;
            grid.CurrentCell = grid.Rows[row].Cells[fieldName];
            if (!grid.BeginEdit(true)) return false;
            grid.EditingControl.Text = value;
            return grid.EndEdit();
        }

        public static List<string> Click(FrmAccraditation form, string button, DialogResult answer = DialogResult.Yes, Action<Form> onDialog = null)
        {
            return Run(() => Get<Button>(form, button).PerformClick(), answer, onDialog);
        }

        public static T Get<T>(object owner, string field)
        {
            // A missing field makes GetValue throw NullReferenceException; a wrong T throws
            // InvalidCastException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Scalar(string sql, params object[] args)
        {
            return Talsanix.Business.Impl.BaseImpl.Scalar(sql, args);
        }
    }
}
