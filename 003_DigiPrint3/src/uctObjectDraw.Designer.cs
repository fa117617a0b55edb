namespace DigiPrint3
{
  partial class uctObjectDraw
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ContextMenuStrip mnuObjRtClick;
    private System.Windows.Forms.ToolStripMenuItem mnuObjRtClickRemove;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.mnuObjRtClick = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuObjRtClickRemove = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuObjRtClick.SuspendLayout();
      this.SuspendLayout();
      // 
      // mnuObjRtClick
      // 
      this.mnuObjRtClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuObjRtClickRemove});
      this.mnuObjRtClick.Name = "mnuObjRtClick";
      this.mnuObjRtClick.Size = new System.Drawing.Size(153, 48);
      // 
      // mnuObjRtClickRemove
      // 
      this.mnuObjRtClickRemove.Name = "mnuObjRtClickRemove";
      this.mnuObjRtClickRemove.Size = new System.Drawing.Size(152, 22);
      this.mnuObjRtClickRemove.Text = "Remove";
      this.mnuObjRtClickRemove.Click += new System.EventHandler(this.mnuObjRtClickRemove_Click);
      // 
      // uctObjectDraw
      // 
      this.AllowDrop = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.ControlDark;
      this.DoubleBuffered = true;
      this.Name = "uctObjectDraw";
      this.Size = new System.Drawing.Size(586, 469);
      this.Load += new System.EventHandler(this.uctObjectDraw_Load);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uctWorkspaceDraw_MouseDown);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uctWorkspaceDraw_MouseMove);
      this.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctWorkspaceDraw_DragDrop);
      this.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctWorkspaceDraw_DragEnter);
      this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.uctWorkspaceDraw_Scroll);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uctObjectDraw_KeyUp);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.uctWorkspaceDraw_Paint);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uctWorkspaceDraw_MouseUp);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uctObjectDraw_KeyDown);
      this.mnuObjRtClick.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
