using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mellatec.Routines;

namespace DigiPrint3
{
    /// <summary>
    /// The docked property panel: shows the property window of the selected object, filling the
    /// panel. An empty window stands in while nothing is selected.
    /// </summary>
    public class uctProperty : UserControl
    {
        private const string MODULE_NAME = "uctProperty";

        private uctPropWndBase _uctCurPropWnd = null;

        public uctProperty()
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "()");
            this.Name = MODULE_NAME;
            this.Size = new Size(250, 400);
            SetCurrentProperty(new uctPropWndBase(), null);
        }

        public uctPropWndBase CurPropertyWindow
        {
            get { return _uctCurPropWnd; }
        }

        public uctPropWndBase GetCurrentPropertyWindow()
        {
            return _uctCurPropWnd;
        }

        /// <summary>
        /// Replaces the shown window by uctWnd, the window of cGo.
        /// </summary>
        public void SetCurrentProperty(uctPropWndBase uctWnd, clsGoBase cGo)
        {
            oLog.Log(MODULE_NAME + "::" + MethodInfo.GetCurrentMethod().Name + "(" + cGo + ")");
            uctPropWndBase uctOld = _uctCurPropWnd;
            _uctCurPropWnd = uctWnd;
            uctWnd.Dock = DockStyle.Fill;
            this.Controls.Add(uctWnd);
            if (uctOld != null)
            {
                this.Controls.Remove(uctOld);
                uctOld.Dispose();
            }
        }
    }
}
