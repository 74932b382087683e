// Stand-in for the DevExpress appearance classes: plain holders that pass colours and fonts on to a System.Windows.Forms control.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        private readonly System.Windows.Forms.Control _owner;
        private Color _backColor;
        private Color _foreColor;
        private Font _font;

        public AppearanceObject(System.Windows.Forms.Control owner = null)
        {
            _owner = owner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor
        {
            get { return _backColor; }
            // In this stub, setting BackColor or Font leaves Options.UseBackColor and UseFont
            // unchanged. In DevExpress, setting these properties turns the matching Use flag on.
            set
            {
                _backColor = value;
                if (_owner != null) _owner.BackColor = value;
            }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                if (_owner != null) _owner.ForeColor = value;
            }
        }

        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                if (_owner != null) _owner.Font = value;
            }
        }
    }
}
