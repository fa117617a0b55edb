using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;


namespace DigiPrint3
{
    public class uctRulerHorz : UserControl
    {
        #region Constants

        private const string MODULE_NAME = "uctRulerHorz";

        #endregion Constants


        #region Variables

        private IContainer components;

        private float _ftOffset;

        #endregion Variables


        #region Constructors

        public uctRulerHorz()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            InitializeComponent();
        }

        #endregion Constructors


        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uctRulerHorz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Name = "uctRulerHorz";
            this.Size = new Size(424, 47);
            this.Load += new EventHandler(this.uctRulerHorz_Load);
            this.Paint += new PaintEventHandler(this.uctRulerHorz_Paint);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code


        #region Form Events

        #region Dispose

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion Dispose


        #region Form_Load

        private void uctRulerHorz_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            oLog.FormEntry(this.Name);
        }

        #endregion Form_Load


        #region Form_Paint

        private void uctRulerHorz_Paint(object sender, PaintEventArgs e)
        {
            // Runtime Values not loaded yet?  Get out!
            if (clsSysMgr._cRtVals == null) return;

            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Millimeter;
            int iZoom = (int)clsSysMgr._cRtVals.RuntimeValues["WorkspaceZoom"];
            // WorkspaceZoom is a percentage. At 100 one ruler unit is one millimetre on screen,
            // and at 200 it is two.
            g.PageScale = (float)iZoom / 100.0f;

            Brush br = new SolidBrush(Color.Black);
            Pen p = new Pen(Color.Black, .01f);
            Font f = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);
            StringFormat s = new StringFormat();
            s.Alignment = StringAlignment.Center;

            // quickly adjust to save a second translate
            g.TranslateTransform(_ftOffset, 0.0f);

            // keep track of how far we have to go.  We can't just use the 
            // Width property now that we're translating the horizontal axis.
            float fEnd =  (-_ftOffset) + this.ClientSize.Width / (g.DpiX / 25.4f) / g.PageScale;

            // Each i is one ruler millimetre, as on the vertical ruler.
            for (int i = 0; i < fEnd; i++)
            {
                // Every tenth millimetre is a centimetre mark labelled i / 10.
                if (i % 10 == 0)
                {
                    // display the cm...with the text
                    g.DrawLine(p, 0.0f + i, 0.0f / g.PageScale, 0.0f + i, 2.0f / g.PageScale);
                    string s1 = (i / 10).ToString();
                    g.DrawString(s1, f, br, 0.0f + i, 2.0f / g.PageScale, s);
                }
                else if (i % 5 == 0)
                {
                    // display the 5-mms
                    g.DrawLine(p, 0.0f + i, 0.0f / g.PageScale, 0.0f + i, 1.0f / g.PageScale);
                }
                else
                {
                    // display the mms
                    g.DrawLine(p, 0.0f + i, 0.0f / g.PageScale, 0.0f + i, 0.5f / g.PageScale);
                }
            }
        }

        #endregion Form_Paint

        #endregion Form Events


        #region Properties

        /// <summary>
        /// The offset is in ruler millimetres, and a positive value moves the marks right. Setting
        /// it does not repaint the control.
        /// </summary>
        public float Offset
        {
            get { return _ftOffset; }
            set
            {
                _ftOffset = value;
            }
        }

        #endregion Properties
    }
}
