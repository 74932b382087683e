// Stand-in for the DevExpress XtraEditors controls that the form uses, built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;

    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2
    }

    public enum SplitCollapsePanel
    {
        None,
        Panel1,
        Panel2
    }

    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public enum DropDownArrowStyle
    {
        Default,
        Hide,
        SplitButton,
        Show
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            // Simple maps to FixedSingle, and the getter reports only NoBorder or Default, so in
            // this stub a value set as Simple reads back as Default. In DevExpress the property
            // returns the value that was set.
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout();
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None; }
            // Vertical, and Horizontal on a docked label, both switch AutoSize off, and the getter
            // never returns Default or Vertical. In DevExpress, Vertical wraps the text and grows
            // the label's height.
            set { AutoSize = value == LabelAutoSizeMode.Horizontal && Dock == DockStyle.None; }
        }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }

    public class DropDownButton : SimpleButton
    {
        public XtraBars.PopupMenu DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        /// <summary>
        /// Any click opens the menu in this stub, and DropDownArrowStyle is never read. In
        /// DevExpress, the menu opens from the arrow part unless the button is set to act as a
        /// drop-down.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl != null)
                DropDownControl.Show(this, 0, Height);
        }
    }

    public class SplitContainerControl : SplitContainer
    {
        private SplitFixedPanel _fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl()
        {
            SplitterMoved += (s, e) => SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SplitterPositionChanged;

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        /// <summary>
        /// In this stub, CollapsePanel is stored but never read, so no collapse button appears,
        /// unlike DevExpress.
        /// </summary>
        public SplitCollapsePanel CollapsePanel { get; set; }

        public new SplitFixedPanel FixedPanel
        {
            get { return _fixedPanel; }
            set
            {
                _fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.Panel1;
            }
        }

        /// <summary>
        /// 固定面板的宽(高)度
        /// </summary>
        public int SplitterPosition
        {
            get { return _fixedPanel == SplitFixedPanel.Panel2 ? Length - SplitterDistance - SplitterWidth : SplitterDistance; }
            set
            {
                if (value == SplitterPosition) return;
                SplitterDistance = _fixedPanel == SplitFixedPanel.Panel2 ? Length - value - SplitterWidth : value;
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return Panel2Collapsed ? SplitPanelVisibility.Panel1 : Panel1Collapsed ? SplitPanelVisibility.Panel2 : SplitPanelVisibility.Both; }
            set
            {
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        private int Length => Orientation == Orientation.Vertical ? Width : Height;
    }
}
