/*
 * Caption-plus-editor controls used for bill header fields. LabelEdit docks a fixed-width,
 * right-aligned label on the left and lets the editor passed in by a subclass fill the rest.
 * EditText, ReadOnly and FontSize act on that editor or on the whole control. LabelTextEdit wraps
 * a TextBox, LabelDateEdit reuses it unchanged, and LabelComboxEdit wraps a drop-down list whose
 * selection is matched by display text.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Talsanix.Model;

namespace Talsanix.Control
{
    /// <summary>
    /// 标题加编辑框
    /// </summary>
    public class LabelEdit : UserControl
    {
        private readonly Label _label = new Label { Dock = DockStyle.Left, Width = 70, TextAlign = ContentAlignment.MiddleRight };
        private float _fontSize;

        protected LabelEdit(System.Windows.Forms.Control editor)
        {
            Editor = editor;
            editor.Dock = DockStyle.Fill;
            // The editor is added before the label because docking runs in reverse order of the
            // Controls collection. The label therefore takes its left strip first, and the editor
            // fills what remains.
            Controls.Add(editor);
            Controls.Add(_label);
        }

        protected System.Windows.Forms.Control Editor { get; }
        public DynamicModel Model { get; set; }
        public string NullText { get; set; }
        public bool Required { get; set; }

        public string LabelText
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public virtual string EditText
        {
            get { return Editor.Text; }
            set { Editor.Text = value; }
        }

        public float FontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                // A size of zero or less is stored but leaves the font unchanged.
                if (value > 0) Font = new Font(Font.FontFamily, value);
            }
        }

        public bool ReadOnly
        {
            get { return !Editor.Enabled; }
            // Read-only maps to a disabled editor, which also blocks focus and greys the editor
            // out.
            set { Editor.Enabled = !value; }
        }
    }

    public class LabelTextEdit : LabelEdit
    {
        public LabelTextEdit() : base(new TextBox())
        {
        }
    }

    /// <summary>
    /// 日期编辑框(文本为日期)
    /// </summary>
    public class LabelDateEdit : LabelTextEdit
    {
    }

    public class LabelComboxEdit : LabelEdit
    {
        public LabelComboxEdit() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
        }

        public ComboBox TextEdit => (ComboBox)Editor;
        public string ValueField { get; set; }
        public string TextField { get; set; }

        public override string EditText
        {
            // Returns an empty string when nothing is selected.
            get { return TextEdit.SelectedIndex < 0 ? "" : TextEdit.GetItemText(TextEdit.SelectedItem); }
            // Selects the item whose display text matches exactly; no match gives -1, which clears
            // the selection.
            set { TextEdit.SelectedIndex = TextEdit.FindStringExact(value); }
        }

        public void SetDataSource(DataTable table)
        {
            // Display and value members are set before the data source, so the binding picks them
            // up at once.
            TextEdit.DisplayMember = TextField;
            TextEdit.ValueMember = ValueField;
            TextEdit.DataSource = table;
        }
    }
}
