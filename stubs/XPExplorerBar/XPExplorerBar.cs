// Stand-in for the outside XPExplorerBar library (an explorer-style task pane) that the side
// panel uses, built on WinForms' own controls. It has only what the side panel uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XPExplorerBar
{
    /// <summary>
    /// A scrolling pane that stacks its expandos from the top.
    /// </summary>
    public class TaskPane : FlowLayoutPanel
    {
        public TaskPane()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            BackColor = Color.FromArgb(214, 223, 247);
            Padding = new Padding(8);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (Control c in Controls)
                c.Width = ClientSize.Width - Padding.Horizontal - c.Margin.Horizontal;
            base.OnLayout(e);
        }
    }

    /// <summary>
    /// A group under a title bar; clicking the title collapses it to the bar or expands it to
    /// show its controls, stacked from the top.
    /// </summary>
    public class Expando : Panel
    {
        private const int HEADER = 24;
        private bool _bCollapsed;

        public Expando()
        {
            BackColor = Color.FromArgb(239, 243, 255);
            Padding = new Padding(10, HEADER + 4, 10, 6);
            Margin = new Padding(0, 0, 0, 12);
        }

        public bool Collapsed
        {
            get { return _bCollapsed; }
            set
            {
                _bCollapsed = value;
                foreach (Control c in Controls)
                    c.Visible = !value;
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int y = Padding.Top;
            foreach (Control c in Controls)
            {
                if (!c.Visible) continue;
                c.SetBounds(Padding.Left, y, ClientSize.Width - Padding.Horizontal, c.Height);
                y += c.Height + 2;
            }
            Height = _bCollapsed ? HEADER : y + Padding.Bottom;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(Color.FromArgb(49, 106, 197)))
                e.Graphics.FillRectangle(brush, 0, 0, Width, HEADER);
            using (Font font = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, (_bCollapsed ? "+ " : "- ") + Text, font,
                    new Rectangle(6, 0, Width - 6, HEADER), Color.White, TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < HEADER)
                Collapsed = !Collapsed;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    /// <summary>
    /// A clickable line of text with an optional image, as a link in the pane.
    /// </summary>
    public class TaskItem : Label
    {
        public TaskItem()
        {
            Cursor = Cursors.Hand;
            ForeColor = Color.FromArgb(33, 93, 198);
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleLeft;
            Height = 20;
        }

        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                Padding = new Padding(value == null ? 0 : value.Width + 4, 0, 0, 0);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Font = new Font(Font, FontStyle.Underline);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Font = new Font(Font, FontStyle.Regular);
        }
    }
}
