// Stand-in for the DevExpress XtraBars menus: a PopupMenu is a ContextMenuStrip, a BarButtonItem one of its items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum MenuDrawMode
    {
        Default,
        SmallImagesText,
        LargeImagesText
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarButtonItem item)
        {
            Item = item;
        }

        public BarButtonItem Item { get; }
    }

    public class BarButtonItem : ToolStripMenuItem
    {
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu(IContainer container) : base(container)
        {
        }

        public BarManager Manager { get; set; }
        /// <summary>
        /// In this stub nothing reads Manager or MenuDrawMode: the menu shows without a BarManager
        /// and draws the same in every mode. In DevExpress, a PopupMenu needs its Manager, and
        /// MenuDrawMode decides how items are drawn.
        /// </summary>
        public MenuDrawMode MenuDrawMode { get; set; }

        public void AddItem(BarButtonItem item) => Items.Add(item);

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout();
    }

    public class BarDockControl : Panel
    {
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public ContainerControl Form { get; set; }
        public int MaxItemId { get; set; }

        /// <summary>
        /// 菜单在使用时才建,初始化无需延后
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
