/*
 * Draws the page's paper as a white panel scaled by a zoom factor, with one numbered, checkable
 * control per workspace placed at scaled coordinates, and reports how many are checked.
 * SetZoomFactor builds the paper panel as panel1's only child, so Page must be set and
 * SetZoomFactor called before the check methods, which all read panel1.Controls[0]. Rebuilding at
 * a new zoom carries check states over by position. Workspaces are identified by their zero-based
 * position among the paper panel's children.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DigiPrint3
{
    public partial class uctPrtNumbering : UserControl
    {
        /// <summary>
        /// Receives the number of checked workspace controls, recounted on every child check
        /// change.
        /// </summary>
        public delegate void CheckChangedEventHandler(int nNumChecked);

        public event CheckChangedEventHandler OnCheckChanged;

        private clsDpPage _cPage;
        public clsDpPage Page
        {
            set
            {
                _cPage = value;
            }
            get
            {
                return _cPage;
            }
        }

        /// <summary>
        /// Scale from page units to pixels; SetZoomFactor replaces this default with its percentage
        /// divided by 100.
        /// </summary>
        private float _fZoomFactor = 1.5f;


        public uctPrtNumbering()
        {
            InitializeComponent();
        }

        private void uctPrtNumbering_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
            }
        }

        /// <summary>
        /// Adds controls in WorkspacesArray order, so child index i matches workspace i; labels are
        /// one-based, e.g. the third workspace shows "3".
        /// </summary>
        private void MakeWorkspaces(Panel pnlPaperBase)
        {
            List<clsDpWorkspace> lstWksps = new List<clsDpWorkspace>();

            int nCount = 0;
            foreach (clsDpWorkspace cWksp in this._cPage.WorkspacesArray)
            {
                lstWksps.Add(cWksp);

                {
                    uctPrtNumWksp cWk = new uctPrtNumWksp();

                    cWk.Text = String.Format("{0}", ++nCount);

                    // At zoom 1.5, a workspace at X=101 gets Left 151, since the cast truncates
                    // 151.5.
                    cWk.Left = (int)(cWksp.X * _fZoomFactor);
                    cWk.Top = (int)(cWksp.Y * _fZoomFactor);
                    cWk.Width = (int)(cWksp.Width * _fZoomFactor);
                    cWk.Height = (int)(cWksp.Height * _fZoomFactor);
                    cWk.Visible = true;
                    cWk.OnCheckChanged += new uctPrtNumWksp.CheckChangedEventHandler(PrtNumWksp_OnCheckChanged);

                    cWk.CreateControl();
                    pnlPaperBase.Controls.Add(cWk);
                }
            }
        }

        private void PrtNumWksp_OnCheckChanged(object sender, EventArgs e)
        {
            int nNumChecked = 0;

            // Counts across all children of the paper panel, not only the sender.
            foreach (uctPrtNumWksp cWk in (panel1.Controls[0]).Controls)
            {
                if(cWk.IsChecked)
                {
                    nNumChecked++;
                }
            }

            if (OnCheckChanged != null)
            {
                OnCheckChanged(nNumChecked);
            }
        }

        public void SetCheckAll(bool bChecked)
        {
            foreach (uctPrtNumWksp cWk in (panel1.Controls[0]).Controls)
            {
                cWk.SetCheck(bChecked);
            }
        }

        public void SetCheckList(List<int> lstCheck)
        {
            for(int i = 0; i < panel1.Controls[0].Controls.Count; i++)
            {
                uctPrtNumWksp cWk = (uctPrtNumWksp)panel1.Controls[0].Controls[i];
                // Positions are zero-based; list entries outside the child range match nothing.
                cWk.SetCheck(lstCheck.Contains(i));
            }
        }

        /// <summary>
        /// nZoomFactor is a percentage, e.g. 200 gives a scale of 2.0.
        /// </summary>
        public void SetZoomFactor(int nZoomFactor)
        {
            List<bool> lstChecked = null;

            // Check states are captured before Clear removes the old controls.
            if (panel1.Controls.Count > 0)
            {
                lstChecked = new List<bool>();
                foreach (uctPrtNumWksp cWk in (panel1.Controls[0]).Controls)
                {
                    lstChecked.Add(cWk.IsChecked);
                }
            }

            panel1.Controls.Clear();
            _fZoomFactor = nZoomFactor / 100f;
            
            {
                Panel pnlPaperBase = new Panel();
                pnlPaperBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                pnlPaperBase.BackColor = System.Drawing.Color.White;
                pnlPaperBase.Width = (int)(_cPage.Paper.Width * _fZoomFactor);
                pnlPaperBase.Height = (int)(_cPage.Paper.Height * _fZoomFactor);

                pnlPaperBase.CreateControl();

                MakeWorkspaces(pnlPaperBase);

                panel1.Controls.Add(pnlPaperBase);

                // States are restored by position, so they land on the same workspaces as long as
                // WorkspacesArray yields them in the same order.
                if (lstChecked != null)
                {
                    for (int i = 0; i < lstChecked.Count; i++)
                    {
                        uctPrtNumWksp cWk = (uctPrtNumWksp)pnlPaperBase.Controls[i];
                        cWk.SetCheck(lstChecked[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns zero-based positions of checked controls in ascending order, the same form
        /// SetCheckList accepts.
        /// </summary>
        public List<int> GetCheckList()
        {
            List<int> lstCheckedSequence = new List<int>();

            for (int i = 0; i < panel1.Controls[0].Controls.Count; i++)
            {
                uctPrtNumWksp cWk = (uctPrtNumWksp)panel1.Controls[0].Controls[i];
                
                if (cWk.IsChecked)
                {
                    lstCheckedSequence.Add(i);
                }
            }

            return lstCheckedSequence;
        }
    }
}
