// Stand-in for the outside Crownwood.Magic library (docking manager and tab control) that the
// main window uses, built on WinForms' own controls. It has only the members the program calls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Crownwood.Magic.Common
{
    public enum VisualStyle
    {
        IDE
    }
}

namespace Crownwood.Magic.Menus
{
    // The library's menu namespace; the program imports it and uses none of its members.
    internal static class MenuNamespace
    {
    }
}

namespace Crownwood.Magic.Collections
{
    public class TabPageCollection : CollectionBase
    {
        private readonly TabControl _owner;

        internal TabPageCollection(TabControl owner)
        {
            _owner = owner;
        }

        public TabPage Add(TabPage page)
        {
            List.Add(page);
            return page;
        }

        public void Remove(TabPage page)
        {
            List.Remove(page);
        }

        internal TabPage this[int index]
        {
            get { return (TabPage)List[index]; }
        }

        internal int IndexOf(TabPage page)
        {
            return List.IndexOf(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            _owner.PageInserted(index, (TabPage)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            _owner.PageRemoved(index);
        }
    }
}

namespace Crownwood.Magic.Controls
{
    public class TabPage
    {
        private readonly string _title;
        private readonly Control _control;

        public TabPage(string title, Control control)
        {
            _title = title;
            _control = control;
        }

        public string Title { get { return _title; } }
        public Control Control { get { return _control; } }
    }

    /// <summary>
    /// Shows its pages as the tabs of a WinForms tab control, each page's control filling its tab.
    /// </summary>
    public class TabControl : Control
    {
        public enum VisualAppearance
        {
            MultiDocument,
            MultiForm
        }

        private readonly System.Windows.Forms.TabControl _tabs = new System.Windows.Forms.TabControl();
        private readonly Button _btnClose = new Button();
        private readonly TabPageCollection _pages;

        public event EventHandler ClosePressed;

        public TabControl()
        {
            _pages = new TabPageCollection(this);
            _tabs.Dock = DockStyle.Fill;
            _btnClose.Text = "x";
            _btnClose.Size = new Size(20, 20);
            _btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnClose.Visible = false;
            _btnClose.Click += delegate { if (ClosePressed != null) ClosePressed(this, EventArgs.Empty); };
            Controls.Add(_btnClose);
            Controls.Add(_tabs);
        }

        public TabPageCollection TabPages { get { return _pages; } }
        public VisualAppearance Appearance { get; set; }
        public VisualStyle Style { get; set; }
        /// <summary>
        /// Appearance, Style and IDEPixelBorder are only stored in this stub and change nothing on
        /// screen, unlike Crownwood.Magic, whose tab control draws itself according to them.
        /// </summary>
        public bool IDEPixelBorder { get; set; }

        public bool ShowClose
        {
            get { return _btnClose.Visible; }
            set
            {
                _btnClose.Visible = value;
                _btnClose.Location = new Point(Width - _btnClose.Width, 0);
                _btnClose.BringToFront();
            }
        }

        public bool PositionTop
        {
            get { return _tabs.Alignment == TabAlignment.Top; }
            set { _tabs.Alignment = value ? TabAlignment.Top : TabAlignment.Bottom; }
        }

        public int SelectedIndex { get { return _tabs.SelectedIndex; } }

        public TabPage SelectedTab
        {
            get { return _tabs.SelectedIndex < 0 ? null : _pages[_tabs.SelectedIndex]; }
            set { _tabs.SelectedIndex = _pages.IndexOf(value); }
        }

        internal void PageInserted(int index, TabPage page)
        {
            System.Windows.Forms.TabPage tab = new System.Windows.Forms.TabPage(page.Title);
            page.Control.Dock = DockStyle.Fill;
            tab.Controls.Add(page.Control);
            _tabs.TabPages.Insert(index, tab);
        }

        internal void PageRemoved(int index)
        {
            System.Windows.Forms.TabPage tab = _tabs.TabPages[index];
            tab.Controls.Clear();
            _tabs.TabPages.Remove(tab);
        }
    }
}

namespace Crownwood.Magic.Docking
{
    public enum State
    {
        DockLeft,
        DockRight
    }

    public class Content
    {
        internal Control Control;
        internal string Title;
        internal Panel Host;

        public object Tag { get; set; }
        public bool CloseButton { get; set; }
        /// <summary>
        /// AutoHideSize and FloatingSize are stored but unused, since this stub neither auto-hides
        /// nor floats contents, unlike Crownwood.Magic; only DisplaySize.Width sets the docked
        /// width.
        /// </summary>
        public Size AutoHideSize { get; set; }
        public Size DisplaySize { get; set; }
        public Size FloatingSize { get; set; }
    }

    public class ManagerContentCollection : CollectionBase
    {
        public Content Add(Control control, string title)
        {
            Content c = new Content();
            c.Control = control;
            c.Title = title;
            List.Add(c);
            return c;
        }
    }

    /// <summary>
    /// Docks each content at a side of the container as a titled panel with a splitter, outside
    /// the inner control that fills the rest.
    /// </summary>
    public class DockingManager
    {
        public delegate void ContentHandler(Content c, EventArgs cea);
        public delegate void TabControlCreatedHandler(TabControl tabControl);
        public delegate void SaveCustomConfigHandler(System.Xml.XmlTextWriter xmlOut);
        public delegate void LoadCustomConfigHandler(System.Xml.XmlTextReader xmlIn);

        public event ContentHandler ContentHidden;
        /// <summary>
        /// TabControlCreated, SaveCustomConfig and LoadCustomConfig are never raised in this stub,
        /// while Crownwood.Magic raises them when it builds tab controls and when it saves or loads
        /// its layout.
        /// </summary>
        public event TabControlCreatedHandler TabControlCreated;
        public event SaveCustomConfigHandler SaveCustomConfig;
        public event LoadCustomConfigHandler LoadCustomConfig;

        private readonly ContainerControl _container;
        private readonly ManagerContentCollection _contents = new ManagerContentCollection();

        /// <summary>
        /// The style argument is ignored here, while Crownwood.Magic draws its docking windows in
        /// the given style.
        /// </summary>
        public DockingManager(ContainerControl container, VisualStyle style)
        {
            _container = container;
        }

        public ManagerContentCollection Contents { get { return _contents; } }
        public Control InnerControl { get; set; }

        public void AddContentWithState(Content c, State state)
        {
            DockStyle dock = state == State.DockLeft ? DockStyle.Left : DockStyle.Right;
            Panel host = new Panel();
            host.Dock = dock;
            host.Width = c.DisplaySize.Width;

            Label title = new Label();
            title.Text = c.Title;
            title.Dock = DockStyle.Top;
            title.BackColor = SystemColors.ActiveCaption;
            title.ForeColor = SystemColors.ActiveCaptionText;
            // Here a content is closed by double-clicking its title label, where Crownwood.Magic
            // shows a close button in the caption.
            if (c.CloseButton)
                title.DoubleClick += delegate { HideContent(c); };

            c.Control.Dock = DockStyle.Fill;
            host.Controls.Add(c.Control);
            host.Controls.Add(title);
            c.Host = host;

            Splitter splitter = new Splitter();
            splitter.Dock = dock;
            host.VisibleChanged += delegate { splitter.Visible = host.Visible; };

            // Docking runs from the last control to the first: the side panels come after the
            // designer's bars and before the inner control, which fills what is left.
            _container.Controls.Add(host);
            _container.Controls.SetChildIndex(host, 0);
            _container.Controls.Add(splitter);
            _container.Controls.SetChildIndex(splitter, 0);
            if (InnerControl != null)
                InnerControl.BringToFront();
        }

        public bool ShowContent(Content c)
        {
            if (c.Host == null)
                return false;
            c.Host.Visible = true;
            return true;
        }

        private void HideContent(Content c)
        {
            c.Host.Visible = false;
            if (ContentHidden != null)
                ContentHidden(c, EventArgs.Empty);
        }
    }
}
