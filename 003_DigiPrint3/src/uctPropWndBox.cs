/*
 * Shows and edits the properties of one box graphic object in a two-page panel: a General page for
 * position, size, non-printing and locked, and a Box page for line color, line weight, outline,
 * fill and rotation. SetGraphicObject passes the object to the base class, which keeps it as
 * _cGoBelong, then copies its values into the controls. From then on, most controls write each
 * change straight back into that same object from their change handlers and call
 * OnPropertiesChanged. Position and size text is checked as a float while it is typed; a bad entry
 * shows a red message, which a timer later hides, and the edit is undone.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// Provide Box property window.
    /// </summary>
    public class uctPropWndBox : DigiPrint3.uctPropWndBase
    {
        /// <summary>
        /// Prefix for every log line in this class, and also used as the control's Name in
        /// InitializeComponent.
        /// </summary>
        private const string MODULE_NAME = "uctPropWndBox";

        /// <summary>
        /// Container that owns the message timer, so disposing it in Dispose also disposes the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tpGeneral;
        private GroupBox grpGenSize;
        private TabPage tpBox;
        private GroupBox grbGenExt;
        private CheckBox ckGenLck;
        private CheckBox ckGenNonprt;
        private TextBox tbGenHeight;
        private TextBox tbGenWidth;
        private Label lblGenHegCap;
        private Label lblGenWidCap;
        private TextBox tbGenTop;
        private TextBox tbGenLeft;
        private Label lblGenTopCap;
        private Label lblGenLeftCap;
        private GroupBox grbBoxProp;
        private PictureBox picLineClr;
        private Button btnLineClr;
        private Label lblBoxLneClrCap;
        /// <summary>
        /// Filled by SetGraphicObject with the strings "1" to "12"; an item's position is one less
        /// than the weight it shows.
        /// </summary>
        private ComboBox cbLineWeight;
        private Label lblBoxWegCap;
        private ColorDialog dlgSelectColor;
        /// <summary>
        /// The fill and line swatches store the chosen colors in their BackColor, which the color
        /// buttons set.
        /// </summary>
        private PictureBox picFillClr;
        private Button btnFillClr;
        private Label lblBoxFilClrCap;
        private CheckBox ckIsUseFillClr;
        private Label lblTitle;
        private CheckBox ckIsDrawOutline;
        private GroupBox grbRotation;
        private Label lblRotAngle;
        /// <summary>
        /// Designer range is 0 to 360 in steps of 5; the change handler turns 360 back into 0.
        /// </summary>
        private NumericUpDown nudRotAng;
        /// <summary>
        /// Interval is 5000 ms; each tick hides lblMsg.
        /// </summary>
        private System.Windows.Forms.Timer tmrMsg;
        /// <summary>
        /// Red error line at the bottom of the panel, hidden until ShowErrorMessage runs.
        /// </summary>
        private Label lblMsg;
 
        /// <summary>
        /// Initializes a new instance of the uctPropWndBox class.
        /// </summary>
        public uctPropWndBox()
        {
            // Logs before InitializeComponent, so no control exists yet at this point.
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            InitializeComponent();
        }

        /// <summary>
        /// Must be invoked while the control retrieve focus.
        /// </summary>
        public override void OnActivated()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Passes this control to the resource manager to apply the current UI culture.
            clsSysMgr._cResMgr.ChangeUICulture(this);

            // Index 1 is tpBox, the second page added to tabControl1, so activation always opens
            // on the Box page.
            tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// Retrieves the control of TabControl which is currently displaying.
        /// </summary>
        /// <returns>TabControl which is currently displaying.</returns>
        public override TabControl GetDisplayingTabControl()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Always the same tab control; this panel has no other.
            return this.tabControl1;
        }

        /// <summary>
        /// Set the graphic object to be shown in properties window.
        /// </summary>
        /// <param name="cGo">Graphic object to be shown.</param>
        public override void SetGraphicObject(clsGoBase cGo)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            base.SetGraphicObject(cGo);

            // The cast throws InvalidCastException if the object given is not a clsGoBox, so this
            // panel must only receive boxes.
            clsGoBox cgo = (clsGoBox)_cGoBelong;

            // Assigning Text raises TextChanged when the text changes, so each of these four lines
            // also runs the matching handler, which parses the text back into the object. "#0.0#"
            // keeps one or two decimals: 10 shows as "10.0" and 3.14159 as "3.14", and that
            // rounded value is what the handler writes back.
            tbGenLeft.Text = cgo.X.ToString("#0.0#");
            tbGenTop.Text = cgo.Y.ToString("#0.0#");
            tbGenWidth.Text = cgo.Width.ToString("#0.0#");
            tbGenHeight.Text = cgo.Height.ToString("#0.0#");
            // Setting Checked also raises CheckedChanged when the value changes, which writes the
            // same value back to the object.
            ckGenNonprt.Checked = cgo.IsNonPrinting;
            ckGenLck.Checked = cgo.IsLocLocked;

            //Draw Line Weight combo list box content.
            cbLineWeight.BeginUpdate();
            // The list is rebuilt on every call, so it never grows across repeated calls.
            cbLineWeight.Items.Clear();
            // Default when no item matches: index 1, the item "2". A weight of 0, 13 or 2.5 falls
            // through to this.
            int indx = 1;
            for (float i = (float)1; i <= (float)12; i += (float)1)
            {
                int ei = cbLineWeight.Items.Add(i.ToString());
                // Exact float comparison, so only whole weights from 1 to 12 select their own
                // item; a weight of 4 selects index 3.
                if (i == cgo.LineWeight)
                {
                    indx = ei;
                }
            }
            // Raises SelectedIndexChanged, whose handler writes the selected weight back to the
            // box.
            cbLineWeight.SelectedIndex = indx;
            cbLineWeight.EndUpdate();

            picLineClr.BackColor = cgo.LineColor;
            ckIsDrawOutline.Checked = cgo.IsDrawOutline;
            ckIsUseFillClr.Checked = cgo.IsFill;
            picFillClr.BackColor = cgo.FillColor;

            // NumericUpDown throws ArgumentOutOfRangeException for values outside 0 to 360, so
            // RotateAngle must lie in that range here.
            nudRotAng.Value =(decimal) cgo.RotateAngle;
         }

        /// <summary>
        /// Apply parameters displayed in the curren property window to the selected graphic object.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsDpDoc cDoc = clsSysMgr._cCurDocument;
            clsDpPage cPage = cDoc.CurrentWorkingPage;
            clsDpPaper cPaper = cPage.Paper;
            clsDpWorkspace cWksp = cPage.CurrentWorkspace;

            Control cCtrlFailed;
            if (!VerifyEntries(out cCtrlFailed))
            {
                cCtrlFailed.Focus();
                MessageBox.Show(clsSysMgr._cResMgr.GetProgramString("S0040"), "DigiPrint3",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _cGoBelong.X = Convert.ToSingle(tbGenLeft.Text);
            _cGoBelong.Y = Convert.ToSingle(tbGenTop.Text);
            _cGoBelong.Width = Convert.ToSingle(tbGenWidth.Text);
            _cGoBelong.Height = Convert.ToSingle(tbGenHeight.Text);
            _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
            _cGoBelong.IsLocLocked = ckGenLck.Checked;

            clsGoBox cBox = (clsGoBox)_cGoBelong;
            cBox.IsDrawOutline = ckIsDrawOutline.Checked;
            cBox.IsFill = ckIsUseFillClr.Checked;
            cBox.FillColor = picFillClr.BackColor;
            cBox.LineWeight = Convert.ToSingle(cbLineWeight.Items[cbLineWeight.SelectedIndex]);
            cBox.LineColor = picLineClr.BackColor;
            cBox.RotateAngle = Convert.ToInt32(nudRotAng.Value);

            cBox.OnPropertiesChanged();

            //Re-draw screen object.
            cWksp.CurrentDocumentWindow.CurrentPage.CurrentObjectDraw.Invalidate();
        }

        /// <summary>
        /// Update parameters concerning location.
        /// </summary>
        public override void GraphicObjectLocationUpdated()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Refreshes only the four position and size boxes; their TextChanged handlers run as
            // in SetGraphicObject.
            tbGenLeft.Text = _cGoBelong.X.ToString("#0.0#");
            tbGenTop.Text = _cGoBelong.Y.ToString("#0.0#");
            tbGenWidth.Text = _cGoBelong.Width.ToString("#0.0#");
            tbGenHeight.Text = _cGoBelong.Height.ToString("#0.0#");
        }

        /// <summary>
        /// Verify the entries on the window.
        /// </summary>
        /// <param name="cCtrlFailed">Failing control.</param>
        /// <returns>Success or failed.</returns>
        private bool VerifyEntries(out Control cCtrlFailed)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // The base check runs over the four numeric boxes and sets cCtrlFailed; this method
            // returns its verdict unchanged.
            if (!base.VerifyEntries(out cCtrlFailed,
                tbGenLeft, //X
                tbGenTop, //Y
                tbGenWidth, //Width
                tbGenHeight //Height
                ))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Record the tab selected index.
        /// </summary>
        /// <param name="sender">source of event.</param>
        /// <param name="e">EventArgs.</param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Saves the page on the object each time the user or the code switches pages.
            _cGoBelong.LastPropWndTabIndex = tabControl1.SelectedIndex;
        }

        /// <summary>
        /// Select line color.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnLineClr_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsGoBox cgo = (clsGoBox)_cGoBelong;
            // Opens the dialog on the box's current line color, owned by the main form.
            dlgSelectColor.Color = cgo.LineColor;
            if (dlgSelectColor.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
            {
                picLineClr.BackColor = dlgSelectColor.Color;
                // On OK the swatch and the object get the same color; on Cancel both stay as they
                // were.
                cgo.LineColor = dlgSelectColor.Color;
            }

            // Runs even when the dialog was cancelled.
            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Select fill color.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnFillClr_Click(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsGoBox cgo = (clsGoBox)_cGoBelong;
            // Works like btnLineClr_Click, but for the fill color.
            dlgSelectColor.Color = cgo.FillColor;
            if (dlgSelectColor.ShowDialog(clsSysMgr._frmBase) == DialogResult.OK)
            {
                picFillClr.BackColor = dlgSelectColor.Color;
                cgo.FillColor = dlgSelectColor.Color;
            }

            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Trigger this function after form loading.
        /// </summary>
        /// <param name="sender">source of event.</param>
        /// <param name="e">EventArgs.</param>
        private void uctPropWndBox_Load(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Passes this control's Name, MODULE_NAME, to the logger.
            oLog.FormEntry(this.Name);
        }

        /// <summary>
        /// Display error message to warn user.
        /// </summary>
        /// <param name="ctrl">Textbox that has wrong content</param>
        /// <param name="sErrMsg">Error message to be displayed.</param>
        private void ShowErrorMessage(TextBox ctrl, string sErrMsg)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Shows the message and starts the timer whose tick hides it.
            lblMsg.Text = sErrMsg;
            lblMsg.Visible = true;
            tmrMsg.Start();
            // Undo puts back the text from before the last edit, which raises TextChanged again
            // with that earlier text; ClearUndo then empties the undo buffer so a second Undo
            // cannot bring the bad text back.
            ctrl.Undo();
            ctrl.ClearUndo();
        }

        /// <summary>
        /// Display error message to warn user.
        /// </summary>
        /// <param name="sErrMsg">Error message to be displayed.</param>
        private void ShowErrorMessage(string sErrMsg)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            this.lblMsg.Text = sErrMsg;
            this.lblMsg.Visible = true;
            this.tmrMsg.Start();
        }

        /// <summary>
        /// Turn off error message displaying.
        /// </summary>
        /// <param name="sender">source of event.</param>
        /// <param name="e">EventArgs.</param>
        private void tmrMsg_Tick(object sender, EventArgs e)
        {
            // Hides the message; the timer is not stopped here.
            lblMsg.Visible = false;
        }

        /// <summary>
        /// Verify the input is valid, if so, update object.
        /// </summary>
        /// <param name="sender">source of event.</param>
        /// <param name="e">EventArgs.</param>
        private void tbGenLeft_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Example: typing "12.5" writes 12.5 to X and notifies; typing "12a" fails the check,
            // shows the S0040 program string followed by ": 12a", and undoes the edit.
            string sParam = tbGenLeft.Text;
            if (oUtility.IsValidFloat(sParam))
            {
                _cGoBelong.X = Convert.ToSingle(sParam);
                // Notifies after every valid keystroke, so the object follows the text as it is
                // typed.
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenLeft,
                    string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sParam));
            }
        }

        /// <summary>
        /// Verify the input is valid, if so, update object.
        /// </summary>
        /// <param name="sender">source of event.</param>
        /// <param name="e">EventArgs.</param>
        private void tbGenWidth_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Same validate, write and notify steps as tbGenLeft_TextChanged, applied to Width.
            string sParam = tbGenWidth.Text;
            if (oUtility.IsValidFloat(sParam))
            {
                _cGoBelong.Width = Convert.ToSingle(sParam);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenWidth,
                    string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sParam));
            }
        }

        /// <summary>
        /// Verify the input is valid, if so, update object.
        /// </summary>
        /// <param name="sender">source of event.</param>
        /// <param name="e">EventArgs.</param>
        private void tbGenTop_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Same validate, write and notify steps as tbGenLeft_TextChanged, applied to Y.
            string sParam = tbGenTop.Text;
            if (oUtility.IsValidFloat(sParam))
            {
                _cGoBelong.Y = Convert.ToSingle(sParam);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                this.ShowErrorMessage(tbGenTop,
                    string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sParam));
            }
        }

        /// <summary>
        /// Verify the input is valid, if so, update object.
        /// </summary>
        /// <param name="sender">source of event.</param>
        /// <param name="e">EventArgs.</param>
        private void tbGenHeight_TextChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Same validate, write and notify steps as tbGenLeft_TextChanged, applied to Height.
            string sParam = tbGenHeight.Text;
            if (oUtility.IsValidFloat(sParam))
            {
                _cGoBelong.Height = Convert.ToSingle(sParam);
                _cGoBelong.OnPropertiesChanged();
            }
            else
            {
                ShowErrorMessage(tbGenHeight,
                    string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), sParam));
            }
        }

        /// <summary>
        /// Apply non-printing option.
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">Event Arguments.</param>
        private void ckGenNonprt_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Writes the flag to the object.
            _cGoBelong.IsNonPrinting = ckGenNonprt.Checked;
        }

        /// <summary>
        /// Apply locked option.
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">Event Arguments.</param>
        private void ckGenLck_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Writes the flag to the object.
            _cGoBelong.IsLocLocked = ckGenLck.Checked;
        }

        /// <summary>
        /// Apply draw outline option.
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">Event arguments.</param>
        private void ckIsDrawOutline_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            // Box-only setting, so the object is cast to clsGoBox before the flag is set.
            clsGoBox cgo = (clsGoBox)_cGoBelong;
            cgo.IsDrawOutline = ckIsDrawOutline.Checked;

            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Apply fill color option.
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">Event arguments.</param>
        private void ckIsUseFillClr_CheckedChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsGoBox cgo = (clsGoBox)_cGoBelong;
            // Turns filling on or off; the fill color itself comes from the fill swatch.
            cgo.IsFill = ckIsUseFillClr.Checked;

            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// Apply line weight option.
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">Event arguments.</param>
        private void cbLineWeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsGoBox cgo = (clsGoBox)_cGoBelong;
            // Reads the item text and turns it into a float: index 0 gives 1.0 and index 11 gives
            // 12.0.
            cgo.LineWeight = Convert.ToSingle(cbLineWeight.Items[cbLineWeight.SelectedIndex]);

            _cGoBelong.OnPropertiesChanged();
        }

        private void nudRotAng_ValueChanged(object sender, EventArgs e)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");

            clsGoBox cgo = (clsGoBox)_cGoBelong;
            // 360 and 0 are the same angle, so stepping up to 360 wraps to 0. Setting Value here
            // raises ValueChanged again; that nested call writes 0 and notifies, then this call
            // stores 0 as well.
            if (nudRotAng.Value == (decimal)360)
            {
                nudRotAng.Value = (decimal)0;
            }
            // Values are whole steps from 0 to 355, so the conversion keeps them as they are.
            cgo.RotateAngle = Convert.ToInt32(nudRotAng.Value);

            _cGoBelong.OnPropertiesChanged();
        }

        /// <summary>
        /// clean components in dispose.
        /// </summary>
        /// <param name="disposing">true:clean components.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran; otherwise it holds the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.grbGenExt = new System.Windows.Forms.GroupBox();
            this.ckGenLck = new System.Windows.Forms.CheckBox();
            this.ckGenNonprt = new System.Windows.Forms.CheckBox();
            this.grpGenSize = new System.Windows.Forms.GroupBox();
            this.tbGenHeight = new System.Windows.Forms.TextBox();
            this.tbGenWidth = new System.Windows.Forms.TextBox();
            this.lblGenHegCap = new System.Windows.Forms.Label();
            this.lblGenWidCap = new System.Windows.Forms.Label();
            this.tbGenTop = new System.Windows.Forms.TextBox();
            this.tbGenLeft = new System.Windows.Forms.TextBox();
            this.lblGenTopCap = new System.Windows.Forms.Label();
            this.lblGenLeftCap = new System.Windows.Forms.Label();
            this.tpBox = new System.Windows.Forms.TabPage();
            this.grbBoxProp = new System.Windows.Forms.GroupBox();
            this.grbRotation = new System.Windows.Forms.GroupBox();
            this.lblRotAngle = new System.Windows.Forms.Label();
            this.nudRotAng = new System.Windows.Forms.NumericUpDown();
            this.ckIsDrawOutline = new System.Windows.Forms.CheckBox();
            this.ckIsUseFillClr = new System.Windows.Forms.CheckBox();
            this.picFillClr = new System.Windows.Forms.PictureBox();
            this.btnFillClr = new System.Windows.Forms.Button();
            this.lblBoxFilClrCap = new System.Windows.Forms.Label();
            this.cbLineWeight = new System.Windows.Forms.ComboBox();
            this.lblBoxWegCap = new System.Windows.Forms.Label();
            this.picLineClr = new System.Windows.Forms.PictureBox();
            this.btnLineClr = new System.Windows.Forms.Button();
            this.lblBoxLneClrCap = new System.Windows.Forms.Label();
            this.dlgSelectColor = new System.Windows.Forms.ColorDialog();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tmrMsg = new System.Windows.Forms.Timer(this.components);
            this.lblMsg = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.grbGenExt.SuspendLayout();
            this.grpGenSize.SuspendLayout();
            this.tpBox.SuspendLayout();
            this.grbBoxProp.SuspendLayout();
            this.grbRotation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRotAng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFillClr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLineClr)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tpGeneral);
            this.tabControl1.Controls.Add(this.tpBox);
            this.tabControl1.Location = new System.Drawing.Point(0, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(249, 332);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.grbGenExt);
            this.tpGeneral.Controls.Add(this.grpGenSize);
            this.tpGeneral.Location = new System.Drawing.Point(4, 25);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(241, 303);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // grbGenExt
            // 
            this.grbGenExt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbGenExt.Controls.Add(this.ckGenLck);
            this.grbGenExt.Controls.Add(this.ckGenNonprt);
            this.grbGenExt.Location = new System.Drawing.Point(8, 155);
            this.grbGenExt.Name = "grbGenExt";
            this.grbGenExt.Size = new System.Drawing.Size(227, 82);
            this.grbGenExt.TabIndex = 1;
            this.grbGenExt.TabStop = false;
            this.grbGenExt.Text = "Extended Style";
            // 
            // ckGenLck
            // 
            this.ckGenLck.AutoSize = true;
            this.ckGenLck.Location = new System.Drawing.Point(12, 48);
            this.ckGenLck.Name = "ckGenLck";
            this.ckGenLck.Size = new System.Drawing.Size(62, 17);
            this.ckGenLck.TabIndex = 1;
            this.ckGenLck.Text = "Locked";
            this.ckGenLck.UseVisualStyleBackColor = true;
            this.ckGenLck.CheckedChanged += new System.EventHandler(this.ckGenLck_CheckedChanged);
            // 
            // ckGenNonprt
            // 
            this.ckGenNonprt.AutoSize = true;
            this.ckGenNonprt.Location = new System.Drawing.Point(12, 25);
            this.ckGenNonprt.Name = "ckGenNonprt";
            this.ckGenNonprt.Size = new System.Drawing.Size(83, 17);
            this.ckGenNonprt.TabIndex = 0;
            this.ckGenNonprt.Text = "Non-printing";
            this.ckGenNonprt.UseVisualStyleBackColor = true;
            this.ckGenNonprt.CheckedChanged += new System.EventHandler(this.ckGenNonprt_CheckedChanged);
            // 
            // grpGenSize
            // 
            this.grpGenSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGenSize.Controls.Add(this.tbGenHeight);
            this.grpGenSize.Controls.Add(this.tbGenWidth);
            this.grpGenSize.Controls.Add(this.lblGenHegCap);
            this.grpGenSize.Controls.Add(this.lblGenWidCap);
            this.grpGenSize.Controls.Add(this.tbGenTop);
            this.grpGenSize.Controls.Add(this.tbGenLeft);
            this.grpGenSize.Controls.Add(this.lblGenTopCap);
            this.grpGenSize.Controls.Add(this.lblGenLeftCap);
            this.grpGenSize.Location = new System.Drawing.Point(8, 10);
            this.grpGenSize.Name = "grpGenSize";
            this.grpGenSize.Size = new System.Drawing.Size(227, 129);
            this.grpGenSize.TabIndex = 0;
            this.grpGenSize.TabStop = false;
            this.grpGenSize.Text = "Size and position";
            // 
            // tbGenHeight
            // 
            this.tbGenHeight.Location = new System.Drawing.Point(155, 77);
            this.tbGenHeight.Name = "tbGenHeight";
            this.tbGenHeight.Size = new System.Drawing.Size(50, 20);
            this.tbGenHeight.TabIndex = 7;
            this.tbGenHeight.TextChanged += new System.EventHandler(this.tbGenHeight_TextChanged);
            // 
            // tbGenWidth
            // 
            this.tbGenWidth.Location = new System.Drawing.Point(155, 32);
            this.tbGenWidth.Name = "tbGenWidth";
            this.tbGenWidth.Size = new System.Drawing.Size(50, 20);
            this.tbGenWidth.TabIndex = 6;
            this.tbGenWidth.TextChanged += new System.EventHandler(this.tbGenWidth_TextChanged);
            // 
            // lblGenHegCap
            // 
            this.lblGenHegCap.AutoSize = true;
            this.lblGenHegCap.Location = new System.Drawing.Point(116, 77);
            this.lblGenHegCap.Name = "lblGenHegCap";
            this.lblGenHegCap.Size = new System.Drawing.Size(41, 13);
            this.lblGenHegCap.TabIndex = 5;
            this.lblGenHegCap.Text = "Height:";
            // 
            // lblGenWidCap
            // 
            this.lblGenWidCap.AutoSize = true;
            this.lblGenWidCap.Location = new System.Drawing.Point(117, 32);
            this.lblGenWidCap.Name = "lblGenWidCap";
            this.lblGenWidCap.Size = new System.Drawing.Size(38, 13);
            this.lblGenWidCap.TabIndex = 4;
            this.lblGenWidCap.Text = "Width:";
            // 
            // tbGenTop
            // 
            this.tbGenTop.Location = new System.Drawing.Point(52, 77);
            this.tbGenTop.Name = "tbGenTop";
            this.tbGenTop.Size = new System.Drawing.Size(50, 20);
            this.tbGenTop.TabIndex = 3;
            this.tbGenTop.TextChanged += new System.EventHandler(this.tbGenTop_TextChanged);
            // 
            // tbGenLeft
            // 
            this.tbGenLeft.Location = new System.Drawing.Point(52, 32);
            this.tbGenLeft.Name = "tbGenLeft";
            this.tbGenLeft.Size = new System.Drawing.Size(50, 20);
            this.tbGenLeft.TabIndex = 2;
            this.tbGenLeft.TextChanged += new System.EventHandler(this.tbGenLeft_TextChanged);
            // 
            // lblGenTopCap
            // 
            this.lblGenTopCap.AutoSize = true;
            this.lblGenTopCap.Location = new System.Drawing.Point(13, 77);
            this.lblGenTopCap.Name = "lblGenTopCap";
            this.lblGenTopCap.Size = new System.Drawing.Size(29, 13);
            this.lblGenTopCap.TabIndex = 1;
            this.lblGenTopCap.Text = "Top:";
            // 
            // lblGenLeftCap
            // 
            this.lblGenLeftCap.AutoSize = true;
            this.lblGenLeftCap.Location = new System.Drawing.Point(14, 32);
            this.lblGenLeftCap.Name = "lblGenLeftCap";
            this.lblGenLeftCap.Size = new System.Drawing.Size(28, 13);
            this.lblGenLeftCap.TabIndex = 0;
            this.lblGenLeftCap.Text = "Left:";
            // 
            // tpBox
            // 
            this.tpBox.Controls.Add(this.grbBoxProp);
            this.tpBox.Location = new System.Drawing.Point(4, 25);
            this.tpBox.Name = "tpBox";
            this.tpBox.Padding = new System.Windows.Forms.Padding(3);
            this.tpBox.Size = new System.Drawing.Size(241, 303);
            this.tpBox.TabIndex = 1;
            this.tpBox.Text = "Box";
            this.tpBox.UseVisualStyleBackColor = true;
            // 
            // grbBoxProp
            // 
            this.grbBoxProp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbBoxProp.Controls.Add(this.grbRotation);
            this.grbBoxProp.Controls.Add(this.ckIsDrawOutline);
            this.grbBoxProp.Controls.Add(this.ckIsUseFillClr);
            this.grbBoxProp.Controls.Add(this.picFillClr);
            this.grbBoxProp.Controls.Add(this.btnFillClr);
            this.grbBoxProp.Controls.Add(this.lblBoxFilClrCap);
            this.grbBoxProp.Controls.Add(this.cbLineWeight);
            this.grbBoxProp.Controls.Add(this.lblBoxWegCap);
            this.grbBoxProp.Controls.Add(this.picLineClr);
            this.grbBoxProp.Controls.Add(this.btnLineClr);
            this.grbBoxProp.Controls.Add(this.lblBoxLneClrCap);
            this.grbBoxProp.Location = new System.Drawing.Point(7, 16);
            this.grbBoxProp.Name = "grbBoxProp";
            this.grbBoxProp.Size = new System.Drawing.Size(228, 238);
            this.grbBoxProp.TabIndex = 0;
            this.grbBoxProp.TabStop = false;
            this.grbBoxProp.Text = "Box properties";
            // 
            // grbRotation
            // 
            this.grbRotation.Controls.Add(this.lblRotAngle);
            this.grbRotation.Controls.Add(this.nudRotAng);
            this.grbRotation.Location = new System.Drawing.Point(6, 114);
            this.grbRotation.Name = "grbRotation";
            this.grbRotation.Size = new System.Drawing.Size(216, 61);
            this.grbRotation.TabIndex = 29;
            this.grbRotation.TabStop = false;
            this.grbRotation.Text = "Rotation";
            // 
            // lblRotAngle
            // 
            this.lblRotAngle.AutoSize = true;
            this.lblRotAngle.Location = new System.Drawing.Point(6, 30);
            this.lblRotAngle.Name = "lblRotAngle";
            this.lblRotAngle.Size = new System.Drawing.Size(37, 13);
            this.lblRotAngle.TabIndex = 24;
            this.lblRotAngle.Text = "Angle:";
            // 
            // nudRotAng
            // 
            this.nudRotAng.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudRotAng.Location = new System.Drawing.Point(49, 28);
            this.nudRotAng.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudRotAng.Name = "nudRotAng";
            this.nudRotAng.Size = new System.Drawing.Size(57, 20);
            this.nudRotAng.TabIndex = 0;
            this.nudRotAng.ValueChanged += new System.EventHandler(this.nudRotAng_ValueChanged);
            // 
            // ckIsDrawOutline
            // 
            this.ckIsDrawOutline.AutoSize = true;
            this.ckIsDrawOutline.Location = new System.Drawing.Point(133, 33);
            this.ckIsDrawOutline.Name = "ckIsDrawOutline";
            this.ckIsDrawOutline.Size = new System.Drawing.Size(66, 17);
            this.ckIsDrawOutline.TabIndex = 19;
            this.ckIsDrawOutline.Text = "Is drawn";
            this.ckIsDrawOutline.UseVisualStyleBackColor = true;
            this.ckIsDrawOutline.CheckedChanged += new System.EventHandler(this.ckIsDrawOutline_CheckedChanged);
            // 
            // ckIsUseFillClr
            // 
            this.ckIsUseFillClr.AutoSize = true;
            this.ckIsUseFillClr.Location = new System.Drawing.Point(133, 62);
            this.ckIsUseFillClr.Name = "ckIsUseFillClr";
            this.ckIsUseFillClr.Size = new System.Drawing.Size(58, 17);
            this.ckIsUseFillClr.TabIndex = 25;
            this.ckIsUseFillClr.Text = "Is filled";
            this.ckIsUseFillClr.UseVisualStyleBackColor = true;
            this.ckIsUseFillClr.CheckedChanged += new System.EventHandler(this.ckIsUseFillClr_CheckedChanged);
            // 
            // picFillClr
            // 
            this.picFillClr.BackColor = System.Drawing.Color.Black;
            this.picFillClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFillClr.Location = new System.Drawing.Point(63, 58);
            this.picFillClr.Name = "picFillClr";
            this.picFillClr.Size = new System.Drawing.Size(31, 23);
            this.picFillClr.TabIndex = 24;
            this.picFillClr.TabStop = false;
            // 
            // btnFillClr
            // 
            this.btnFillClr.Location = new System.Drawing.Point(100, 58);
            this.btnFillClr.Name = "btnFillClr";
            this.btnFillClr.Size = new System.Drawing.Size(26, 23);
            this.btnFillClr.TabIndex = 23;
            this.btnFillClr.Text = "...";
            this.btnFillClr.UseVisualStyleBackColor = true;
            this.btnFillClr.Click += new System.EventHandler(this.btnFillClr_Click);
            // 
            // lblBoxFilClrCap
            // 
            this.lblBoxFilClrCap.AutoSize = true;
            this.lblBoxFilClrCap.Location = new System.Drawing.Point(6, 63);
            this.lblBoxFilClrCap.Name = "lblBoxFilClrCap";
            this.lblBoxFilClrCap.Size = new System.Drawing.Size(48, 13);
            this.lblBoxFilClrCap.TabIndex = 22;
            this.lblBoxFilClrCap.Text = "Fill color:";
            // 
            // cbLineWeight
            // 
            this.cbLineWeight.FormattingEnabled = true;
            this.cbLineWeight.Location = new System.Drawing.Point(63, 87);
            this.cbLineWeight.Name = "cbLineWeight";
            this.cbLineWeight.Size = new System.Drawing.Size(56, 21);
            this.cbLineWeight.TabIndex = 21;
            this.cbLineWeight.SelectedIndexChanged += new System.EventHandler(this.cbLineWeight_SelectedIndexChanged);
            // 
            // lblBoxWegCap
            // 
            this.lblBoxWegCap.AutoSize = true;
            this.lblBoxWegCap.Location = new System.Drawing.Point(6, 90);
            this.lblBoxWegCap.Name = "lblBoxWegCap";
            this.lblBoxWegCap.Size = new System.Drawing.Size(44, 13);
            this.lblBoxWegCap.TabIndex = 20;
            this.lblBoxWegCap.Text = "Weight:";
            // 
            // picLineClr
            // 
            this.picLineClr.BackColor = System.Drawing.Color.Black;
            this.picLineClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLineClr.Location = new System.Drawing.Point(63, 29);
            this.picLineClr.Name = "picLineClr";
            this.picLineClr.Size = new System.Drawing.Size(31, 23);
            this.picLineClr.TabIndex = 19;
            this.picLineClr.TabStop = false;
            // 
            // btnLineClr
            // 
            this.btnLineClr.Location = new System.Drawing.Point(100, 29);
            this.btnLineClr.Name = "btnLineClr";
            this.btnLineClr.Size = new System.Drawing.Size(26, 23);
            this.btnLineClr.TabIndex = 18;
            this.btnLineClr.Text = "...";
            this.btnLineClr.UseVisualStyleBackColor = true;
            this.btnLineClr.Click += new System.EventHandler(this.btnLineClr_Click);
            // 
            // lblBoxLneClrCap
            // 
            this.lblBoxLneClrCap.AutoSize = true;
            this.lblBoxLneClrCap.Location = new System.Drawing.Point(6, 34);
            this.lblBoxLneClrCap.Name = "lblBoxLneClrCap";
            this.lblBoxLneClrCap.Size = new System.Drawing.Size(56, 13);
            this.lblBoxLneClrCap.TabIndex = 17;
            this.lblBoxLneClrCap.Text = "Line color:";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(-3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(252, 18);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Box";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tmrMsg
            // 
            this.tmrMsg.Interval = 5000;
            this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(1, 352);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(244, 31);
            this.lblMsg.TabIndex = 102;
            this.lblMsg.Text = "[lblMsg]";
            this.lblMsg.Visible = false;
            // 
            // uctPropWndBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControl1);
            this.Name = uctPropWndBox.MODULE_NAME;
            this.Size = new System.Drawing.Size(249, 391);
            this.Load += new System.EventHandler(this.uctPropWndBox_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.grbGenExt.ResumeLayout(false);
            this.grbGenExt.PerformLayout();
            this.grpGenSize.ResumeLayout(false);
            this.grpGenSize.PerformLayout();
            this.tpBox.ResumeLayout(false);
            this.grbBoxProp.ResumeLayout(false);
            this.grbBoxProp.PerformLayout();
            this.grbRotation.ResumeLayout(false);
            this.grbRotation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRotAng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFillClr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLineClr)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
