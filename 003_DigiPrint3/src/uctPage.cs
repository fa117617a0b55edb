/*
 * A page view that pairs a scrollable drawing surface with horizontal and vertical rulers and
 * keeps the rulers in step with it. Zoom and scroll notifications come in from outside: zoom goes
 * to the drawing surface and both rulers are redrawn, while a scroll moves only the ruler on the
 * scrolled axis. The control also holds its owning document and two page objects, a working one
 * and a printing one, which callers set and clear through properties and ResetForReload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Summary description for uctPage.
    /// </summary>
    public class uctPage : System.Windows.Forms.UserControl
    {
        private const string MODULE_NAME = "uctPage";

        #region Data members...

        private uctDocument _uctDoc;
        /// <summary>
        /// Page being edited; it stays null until a caller assigns it through WorkingDpPage.
        /// </summary>
        private clsDpPage _cWorkDpPage;
        /// <summary>
        /// Page used for printing, held apart from the working page; it is also cleared by
        /// ResetForReload.
        /// </summary>
        private clsDpPage _cPrintDpPage;

        #endregion

        private System.ComponentModel.IContainer components;
        private uctObjectDraw uctObjectDraw;
        private System.Windows.Forms.Label label2;
        private uctRulerHorz uctRulerHorz;
        private uctRulerVert uctRulerVert;

        #region Properties...

        public uctDocument uctDoc { get { return _uctDoc; } set { _uctDoc = value; } }

        public uctObjectDraw CurrentObjectDraw
        {
            get { return uctObjectDraw; }
        }

        public clsDpPage WorkingDpPage
        {
            get { return _cWorkDpPage; }
            set { _cWorkDpPage = value; }
        }

        public clsDpPage PrintingDpPage
        {
            get { return _cPrintDpPage; }
            set { _cPrintDpPage = value; }
        }

        #endregion


        public uctPage(uctDocument uctDoc)
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

            InitializeComponent();
            // This must come after InitializeComponent, which creates the drawing surface and sets
            // its ParentPage to null.
            this.uctObjectDraw.ParentPage = this;

            _uctDoc = uctDoc;
        }

        private void uctPage_Load(object sender, System.EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

            oLog.FormEntry(this.Name);
        }

        public void ResetForReload()
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

            // Clears both page references before the drawing surface resets, so nothing held here
            // still points at the old pages after a reload.
            _cWorkDpPage = null;
            _cPrintDpPage = null;
            CurrentObjectDraw.ResetForReload();
        }

        public void OnZoomRatioChanged(int nZoom)
        {
            // Skips the work at design time, when only the designer hosts the control.
            if (DesignMode)
                return;

            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

            this.uctObjectDraw.OnZoomRatioChanged(nZoom);

            this.uctRulerHorz.Invalidate();
            this.uctRulerVert.Invalidate();
        }

        public void OnWorkspaceScrolled(ScrollEventArgs e, Point ptScrPos, int nZoom)
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

            // The graphics object is needed only for the screen DPI and is disposed once the
            // offset is set.
            Graphics grfx = this.CreateGraphics();

            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Converts pixels to millimetres at unzoomed scale, using 25.4 mm per inch. For
                // example, X=378 at 96 DPI gives 3.78 px/mm, which is 100 mm, and at zoom 200 this
                // halves to 50 mm.
                this.uctRulerHorz.Offset = ptScrPos.X / (grfx.DpiX / 25.4f) / (nZoom / 100f);
                this.uctRulerHorz.Invalidate();
            }
            else
            {
                this.uctRulerVert.Offset = ptScrPos.Y / (grfx.DpiY / 25.4f) / (nZoom / 100f);
                this.uctRulerVert.Invalidate();
            }

            grfx.Dispose();
        }

        public void RefreshAll()
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

            // Repaints the drawing surface and both rulers at once, so they never show different
            // states.
            uctObjectDraw.Refresh();
            uctObjectDraw.Invalidate();
            uctObjectDraw.Update();

            uctRulerHorz.Refresh();
            uctRulerHorz.Invalidate();
            uctRulerHorz.Update();

            uctRulerVert.Refresh();
            uctRulerVert.Invalidate();
            uctRulerVert.Update();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are released here; the page objects and the
            // document reference are left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uctObjectDraw = new DigiPrint3.uctObjectDraw();
            this.label2 = new System.Windows.Forms.Label();
            this.uctRulerHorz = new DigiPrint3.uctRulerHorz();
            this.uctRulerVert = new DigiPrint3.uctRulerVert();
            this.SuspendLayout();
            // 
            // uctObjectDraw
            // 
            this.uctObjectDraw.AllowDrop = true;
            this.uctObjectDraw.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right;
            this.uctObjectDraw.AutoScroll = true;
            this.uctObjectDraw.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.uctObjectDraw.AutoScrollMinSize = new System.Drawing.Size(1600, 1600);
            this.uctObjectDraw.BackColor = System.Drawing.Color.Gray;
            this.uctObjectDraw.Location = new System.Drawing.Point(25, 25);
            this.uctObjectDraw.Name = "uctObjectDraw";
            this.uctObjectDraw.ParentPage = null;
            this.uctObjectDraw.Size = new System.Drawing.Size(346, 233);
            this.uctObjectDraw.TabIndex = 18;
            this.uctObjectDraw.TabStop = false;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 24);
            this.label2.TabIndex = 17;
            this.label2.Text = "cm";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uctRulerHorz
            // 
            this.uctRulerHorz.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.uctRulerHorz.BackColor = System.Drawing.SystemColors.Window;
            this.uctRulerHorz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctRulerHorz.Location = new System.Drawing.Point(25, 0);
            this.uctRulerHorz.Name = "uctRulerHorz";
            this.uctRulerHorz.Offset = 0F;
            this.uctRulerHorz.Size = new System.Drawing.Size(346, 25);
            this.uctRulerHorz.TabIndex = 15;
            // 
            // uctRulerVert
            // 
            this.uctRulerVert.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left;
            this.uctRulerVert.BackColor = System.Drawing.SystemColors.Window;
            this.uctRulerVert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uctRulerVert.Location = new System.Drawing.Point(0, 25);
            this.uctRulerVert.Name = "uctRulerVert";
            this.uctRulerVert.Offset = 0F;
            this.uctRulerVert.Size = new System.Drawing.Size(25, 233);
            this.uctRulerVert.TabIndex = 16;
            // 
            // uctPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.uctObjectDraw,
                                                                          this.label2,
                                                                          this.uctRulerHorz,
                                                                          this.uctRulerVert});
            this.Name = MODULE_NAME;
            this.Size = new System.Drawing.Size(371, 258);
            this.Load += new System.EventHandler(this.uctPage_Load);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
