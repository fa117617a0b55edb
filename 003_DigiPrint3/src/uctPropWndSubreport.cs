/*
 * Edits a sub-report element on two tabs: General holds left, top, width and height, and
 * Sub-report holds the file name. SetGraphicObject fills the boxes from _cGoBelong. Setting a
 * box's Text raises TextChanged, so that filling also runs the handlers, which write the values
 * back and call OnPropertiesChanged. Text that oUtility.IsValidFloat refuses goes to
 * ShowErrorMessage, and tmrMsg later hides the message again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
   /// <summary>
   /// Property panel for a clsGoSubreport element: its position and size, and the sub-report file
   /// name. Each box writes to the object as soon as it changes.
   /// </summary>
   public class uctPropWndSubreport : uctPropWndBase
   {
      /// <summary>
      /// Prefixes every log line of the class and is also the control's Name.
      /// </summary>
      private const string MODULE_NAME = "uctPropWndSubreport";

      private IContainer components;
      private TabControl tabControl1;
      private TabPage tpGeneral;
      private TabPage tpSubreport;
      private GroupBox grpGenSize;
      private Label lblGenLeftCap;
      private Label lblGenTopCap;
      private Label lblGenWidCap;
      private Label lblGenHegCap;
      private TextBox tbGenLeft;
      private TextBox tbGenTop;
      private TextBox tbGenWidth;
      private TextBox tbGenHeight;
      private Label lblSubrepFileCap;
      private TextBox tbSubrepFilename;
      private Label lblMsg;
      private Timer tmrMsg;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Lays out the two tabs with the red message label below them, hidden until a refusal;
      /// tmrMsg's 5000 ms interval is how long a refusal message stays.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.tabControl1 = new System.Windows.Forms.TabControl();
         this.tpGeneral = new System.Windows.Forms.TabPage();
         this.tpSubreport = new System.Windows.Forms.TabPage();
         this.grpGenSize = new System.Windows.Forms.GroupBox();
         this.lblGenLeftCap = new System.Windows.Forms.Label();
         this.lblGenTopCap = new System.Windows.Forms.Label();
         this.lblGenWidCap = new System.Windows.Forms.Label();
         this.lblGenHegCap = new System.Windows.Forms.Label();
         this.tbGenLeft = new System.Windows.Forms.TextBox();
         this.tbGenTop = new System.Windows.Forms.TextBox();
         this.tbGenWidth = new System.Windows.Forms.TextBox();
         this.tbGenHeight = new System.Windows.Forms.TextBox();
         this.lblSubrepFileCap = new System.Windows.Forms.Label();
         this.tbSubrepFilename = new System.Windows.Forms.TextBox();
         this.lblMsg = new System.Windows.Forms.Label();
         this.tmrMsg = new System.Windows.Forms.Timer(this.components);
         this.SuspendLayout();
         // 
         // tabControl1
         // 
         this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.tabControl1.Controls.Add(this.tpGeneral);
         this.tabControl1.Controls.Add(this.tpSubreport);
         this.tabControl1.Location = new System.Drawing.Point(3, 3);
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.Size = new System.Drawing.Size(244, 326);
         this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
         // 
         // tpGeneral
         // 
         this.tpGeneral.Controls.Add(this.grpGenSize);
         this.tpGeneral.Name = "tpGeneral";
         this.tpGeneral.Text = "General";
         // 
         // grpGenSize
         // 
         this.grpGenSize.Controls.Add(this.lblGenLeftCap);
         this.grpGenSize.Controls.Add(this.tbGenLeft);
         this.grpGenSize.Controls.Add(this.lblGenTopCap);
         this.grpGenSize.Controls.Add(this.tbGenTop);
         this.grpGenSize.Controls.Add(this.lblGenWidCap);
         this.grpGenSize.Controls.Add(this.tbGenWidth);
         this.grpGenSize.Controls.Add(this.lblGenHegCap);
         this.grpGenSize.Controls.Add(this.tbGenHeight);
         this.grpGenSize.Location = new System.Drawing.Point(6, 6);
         this.grpGenSize.Name = "grpGenSize";
         this.grpGenSize.Size = new System.Drawing.Size(222, 110);
         this.grpGenSize.Text = "Size and position";
         this.lblGenLeftCap.Location = new System.Drawing.Point(6, 35);
         this.lblGenLeftCap.Name = "lblGenLeftCap";
         this.lblGenLeftCap.AutoSize = true;
         this.lblGenLeftCap.Text = "Left:";
         this.tbGenLeft.Location = new System.Drawing.Point(52, 32);
         this.tbGenLeft.Name = "tbGenLeft";
         this.tbGenLeft.Size = new System.Drawing.Size(50, 20);
         this.tbGenLeft.TextChanged += new System.EventHandler(this.tbGenLeft_TextChanged);
         this.lblGenTopCap.Location = new System.Drawing.Point(6, 80);
         this.lblGenTopCap.Name = "lblGenTopCap";
         this.lblGenTopCap.AutoSize = true;
         this.lblGenTopCap.Text = "Top:";
         this.tbGenTop.Location = new System.Drawing.Point(52, 77);
         this.tbGenTop.Name = "tbGenTop";
         this.tbGenTop.Size = new System.Drawing.Size(50, 20);
         this.tbGenTop.TextChanged += new System.EventHandler(this.tbGenTop_TextChanged);
         this.lblGenWidCap.Location = new System.Drawing.Point(108, 35);
         this.lblGenWidCap.Name = "lblGenWidCap";
         this.lblGenWidCap.AutoSize = true;
         this.lblGenWidCap.Text = "Width:";
         this.tbGenWidth.Location = new System.Drawing.Point(155, 32);
         this.tbGenWidth.Name = "tbGenWidth";
         this.tbGenWidth.Size = new System.Drawing.Size(50, 20);
         this.tbGenWidth.TextChanged += new System.EventHandler(this.tbGenWidth_TextChanged);
         this.lblGenHegCap.Location = new System.Drawing.Point(108, 80);
         this.lblGenHegCap.Name = "lblGenHegCap";
         this.lblGenHegCap.AutoSize = true;
         this.lblGenHegCap.Text = "Height:";
         this.tbGenHeight.Location = new System.Drawing.Point(155, 77);
         this.tbGenHeight.Name = "tbGenHeight";
         this.tbGenHeight.Size = new System.Drawing.Size(50, 20);
         this.tbGenHeight.TextChanged += new System.EventHandler(this.tbGenHeight_TextChanged);
         // 
         // tpSubreport
         // 
         this.tpSubreport.Controls.Add(this.lblSubrepFileCap);
         this.tpSubreport.Controls.Add(this.tbSubrepFilename);
         this.tpSubreport.Name = "tpSubreport";
         this.tpSubreport.Text = "Sub-report";
         this.lblSubrepFileCap.Location = new System.Drawing.Point(6, 12);
         this.lblSubrepFileCap.Name = "lblSubrepFileCap";
         this.lblSubrepFileCap.AutoSize = true;
         this.lblSubrepFileCap.Text = "Sub-report file name:";
         this.tbSubrepFilename.Location = new System.Drawing.Point(6, 30);
         this.tbSubrepFilename.Name = "tbSubrepFilename";
         this.tbSubrepFilename.Size = new System.Drawing.Size(222, 20);
         this.tbSubrepFilename.TextChanged += new System.EventHandler(this.tbSubrepFilename_TextChanged);
         // 
         // lblMsg
         // 
         this.lblMsg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.lblMsg.ForeColor = System.Drawing.Color.Red;
         this.lblMsg.Location = new System.Drawing.Point(3, 332);
         this.lblMsg.Name = "lblMsg";
         this.lblMsg.Size = new System.Drawing.Size(244, 31);
         this.lblMsg.Visible = false;
         // 
         // tmrMsg
         // 
         this.tmrMsg.Interval = 5000;
         this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
         // 
         // uctPropWndSubreport
         // 
         this.Controls.Add(this.tabControl1);
         this.Controls.Add(this.lblMsg);
         this.Name = MODULE_NAME;
         this.Size = new System.Drawing.Size(250, 366);
         this.Load += new System.EventHandler(this.uctPropWndSubreport_Load);
         this.ResumeLayout(false);
      }

      public uctPropWndSubreport()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         InitializeComponent();
      }

      public override void OnActivated()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         clsSysMgr._cResMgr.ChangeUICulture(this);
         // Opens the Sub-report tab; when the index actually changes,
         // tabControl1_SelectedIndexChanged stores 1 on the object.
         tabControl1.SelectedIndex = 1;
      }

      public override TabControl GetDisplayingTabControl()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         return tabControl1;
      }

      public override void SetGraphicObject(clsGoBase cGo)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         base.SetGraphicObject(cGo);
         GraphicObjectLocationUpdated();
         // The cast throws InvalidCastException for an object that is not a clsGoSubreport;
         // setting Text also runs tbSubrepFilename_TextChanged, which writes the same name back.
         tbSubrepFilename.Text = ((clsGoSubreport)_cGoBelong).SubReportFilename;
      }

      public override void GraphicObjectLocationUpdated()
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         // The "#0.0#" format keeps one or two decimals, so 5 shows as "5.0" and 3.14159 as
         // "3.14"; the TextChanged handler then writes the rounded value back to the object.
         tbGenLeft.Text = _cGoBelong.X.ToString("#0.0#");
         tbGenTop.Text = _cGoBelong.Y.ToString("#0.0#");
         tbGenWidth.Text = _cGoBelong.Width.ToString("#0.0#");
         tbGenHeight.Text = _cGoBelong.Height.ToString("#0.0#");
      }

      private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         // Remembers the chosen tab on the object itself.
         _cGoBelong.LastPropWndTabIndex = tabControl1.SelectedIndex;
      }

      private void uctPropWndSubreport_Load(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         oLog.FormEntry(this.Name);
      }

      private void tmrMsg_Tick(object sender, EventArgs e)
      {
         // The message hides after one 5000 ms interval, and the timer stops so it does not tick
         // again until the next refusal.
         lblMsg.Visible = false;
         tmrMsg.Stop();
      }

      /// <summary>
      /// Shows why the box's text was refused and puts its previous text back.
      /// </summary>
      private void ShowErrorMessage(TextBox ctrl)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         // The message is the program string S0040 followed by the refused text, read here before
         // Undo replaces it.
         lblMsg.Text = string.Format("{0}: {1}", clsSysMgr._cResMgr.GetProgramString("S0040"), ctrl.Text);
         lblMsg.Visible = true;
         tmrMsg.Start();
         ctrl.Undo();
         // Emptying the undo buffer keeps a later Undo from bringing the refused text back.
         ctrl.ClearUndo();
      }

      private void tbGenLeft_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         // Refused text leaves X unchanged; only text IsValidFloat accepts reaches
         // Convert.ToSingle, which reads it in the current culture.
         if (!oUtility.IsValidFloat(tbGenLeft.Text)) { ShowErrorMessage(tbGenLeft); return; }
         _cGoBelong.X = Convert.ToSingle(tbGenLeft.Text);
         _cGoBelong.OnPropertiesChanged();
      }

      private void tbGenTop_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         // Same path as the Left box, for Y.
         if (!oUtility.IsValidFloat(tbGenTop.Text)) { ShowErrorMessage(tbGenTop); return; }
         _cGoBelong.Y = Convert.ToSingle(tbGenTop.Text);
         _cGoBelong.OnPropertiesChanged();
      }

      private void tbGenWidth_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         if (!oUtility.IsValidFloat(tbGenWidth.Text)) { ShowErrorMessage(tbGenWidth); return; }
         _cGoBelong.Width = Convert.ToSingle(tbGenWidth.Text);
         _cGoBelong.OnPropertiesChanged();
      }

      private void tbGenHeight_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         if (!oUtility.IsValidFloat(tbGenHeight.Text)) { ShowErrorMessage(tbGenHeight); return; }
         _cGoBelong.Height = Convert.ToSingle(tbGenHeight.Text);
         _cGoBelong.OnPropertiesChanged();
      }

      /// <summary>
      /// Any text, empty included, is written without a check, and the cast throws
      /// InvalidCastException if the object is not a clsGoSubreport.
      /// </summary>
      private void tbSubrepFilename_TextChanged(object sender, EventArgs e)
      {
         oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
         ((clsGoSubreport)_cGoBelong).SubReportFilename = tbSubrepFilename.Text;
         _cGoBelong.OnPropertiesChanged();
      }
   }
}
