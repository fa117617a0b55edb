/*
 * A bordered, hand-cursor box whose tick is toggled by clicks: each click calls SetCheck with the
 * opposite state, which recolours the background, repaints so the Paint handler puts a check mark
 * before Text, and raises OnCheckChanged.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// One label of the print layout preview: shows its number, and a click ticks it for printing
    /// or clears the tick.
    /// </summary>
    public class uctPrtNumWksp : UserControl
    {
        private const string MODULE_NAME = "uctPrtNumWksp";

        public delegate void CheckChangedEventHandler(object sender, EventArgs e);

        public event CheckChangedEventHandler OnCheckChanged;

        private bool _bChecked = false;

        public uctPrtNumWksp()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uctPrtNumWksp
            // 
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Cursor = Cursors.Hand;
            this.Name = MODULE_NAME;
            this.Click += new EventHandler(this.uctPrtNumWksp_Click);
            this.Paint += new PaintEventHandler(this.uctPrtNumWksp_Paint);
            this.ResumeLayout(false);
        }

        public bool IsChecked
        {
            get { return _bChecked; }
        }

        /// <summary>
        /// Sets the tick, repaints and raises OnCheckChanged.
        /// </summary>
        public void SetCheck(bool bChecked)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            _bChecked = bChecked;
            // Light sky blue marks a ticked label, white a clear one.
            this.BackColor = bChecked ? Color.LightSkyBlue : Color.White;
            this.Invalidate();
            // Raised on every call, even when the state does not change, so calling SetCheck(true)
            // twice notifies twice.
            if (OnCheckChanged != null)
            {
                OnCheckChanged(this, EventArgs.Empty);
            }
        }

        private void uctPrtNumWksp_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            SetCheck(!_bChecked);
        }

        private void uctPrtNumWksp_Paint(object sender, PaintEventArgs e)
        {
            // The text is centred both ways in the client area, and the tick is drawn only while
            // _bChecked is set.
            TextRenderer.DrawText(e.Graphics, (_bChecked ? "\u2714 " : "") + this.Text, this.Font, this.ClientRectangle,
                Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
