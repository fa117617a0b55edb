/*
 * Looks up localized text in two embedded resource sets, DigiPrint3.ProgramString for messages and
 * DigiPrint3.UIString for captions, under one culture that ChangeLang selects. The culture and
 * each ResourceManager are created on first lookup, so lookups made before ChangeLang use the
 * invariant culture from the empty default name. The ChangeUICulture overloads walk a form, user
 * control or menu strip, build each key from container and control names joined by underscores,
 * and assign the text found.
 */
using System;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Data;

using Mellatec.Routines;

namespace DigiPrint3
{
    class clsResMgr
    {
        /// <summary>
        /// Holds the literal text MODULE_NAME, which the log lines print as their prefix.
        /// </summary>
        private const string MODULE_NAME = "MODULE_NAME";

        private string _sLang = "";

        public string CurrentLang { get { return _sLang; } }

        private System.Resources.ResourceManager m_cPgmStrs;
        private System.Resources.ResourceManager m_cUIStrs;

        private CultureInfo m_cCi;

        /// <summary>
        /// A dash means the empty name, the invariant culture. _sLang changes before CultureInfo is
        /// built, so if an unknown name makes the constructor throw, m_cCi stays null and the
        /// getters retry that same name on their next call.
        /// </summary>
        public void ChangeLang(string sLang)
        {
            oLog.Log(MODULE_NAME+"::" + MethodBase.GetCurrentMethod().Name + "()");

            if(m_cCi != null)
            {
                m_cCi = null;
            }
            if(sLang == "-")
            {
                sLang = "";
            }
            _sLang = sLang;
            m_cCi = new CultureInfo(sLang);
        }

        /// <summary>
        /// Returns null both for a missing key and when the lookup throws, for example if the
        /// resource set is absent.
        /// </summary>
        public string GetProgramString(string sKey)
        {
            oLog.Log("CResMgr::GetProgramString(" + sKey + ")");
            if(m_cCi == null)
            {
                m_cCi = new CultureInfo(_sLang);
            }
            if(m_cPgmStrs == null)
            {
                m_cPgmStrs = new ResourceManager("DigiPrint3.ProgramString", Assembly.GetExecutingAssembly());
            }
            try
            {
                return m_cPgmStrs.GetString(sKey, m_cCi);
            }
            catch(Exception)
            {
            }

            return null;
        }    

        public string GetUIString(string sKey)
        {
            oLog.Log("CResMgr::GetProgramString(" + sKey + ")");
            if(m_cCi == null)
            {
                m_cCi = new CultureInfo(_sLang);
            }
            if(m_cUIStrs == null)
            {
                m_cUIStrs = new ResourceManager("DigiPrint3.UIString", Assembly.GetExecutingAssembly());
            }
            try
            {
                return m_cUIStrs.GetString(sKey, m_cCi);
            }
            catch(Exception)
            {
            }

            return null;
        }    

        public void ChangeUICulture(Form frm)
        {
            oLog.Log(MODULE_NAME+"::" + MethodBase.GetCurrentMethod().Name + "()");
            ChangeUICulture(frm.Name, frm.Controls);
            frm.Text = GetUIString(frm.Name);
        }

        public void ChangeUICulture(UserControl uct)
        {
            oLog.Log(MODULE_NAME+"::" + MethodBase.GetCurrentMethod().Name + "()");
            ChangeUICulture(uct.Name, uct.Controls);
        }

        /// <summary>
        /// Keys are form, menu and item names joined by underscores, e.g. frmMain_mnuMain_mnuFile;
        /// dropdown items reuse the menu-level prefix rather than their parent item's name, and
        /// only one dropdown level is visited.
        /// </summary>
        public void ChangeUICulture(string sFormName, MenuStrip menu)
        {
            ToolStripMenuItem m;
            string sKey, sCaption;

            foreach(ToolStripItem ti in menu.Items)
            {
                sKey = string.Format("{0}_{1}_{2}", sFormName, menu.Name, ti.Name);
                // Top-level text is replaced even by null, while dropdown text below changes only
                // for a non-empty caption.
                ti.Text = GetUIString(sKey);

                if(ti.GetType() == typeof(ToolStripMenuItem))
                {
                    m = (ToolStripMenuItem)ti;
                    foreach(ToolStripItem ti2 in m.DropDownItems)
                    {
                        sKey = string.Format("{0}_{1}_{2}", sFormName, menu.Name, ti2.Name);
                        sCaption = GetUIString(sKey);

                        if(!string.IsNullOrEmpty(sCaption))
                        {
                            ti2.Text = sCaption;
                        }
                    }
                }
            }
        }

        private void ChangeUICulture(string sFormName, Control.ControlCollection ctls)
        {
            oLog.Log("CResMgr::ChangeUICulture(" + sFormName + ")");

            string sCaption;

            foreach(Control c in ctls)
            {
                sCaption = "";
                // Matching is on the lower-cased simple type name, so a derived class with another
                // name keeps its text, though its children are still walked by the recursion at
                // the end.
                switch(c.GetType().Name.ToLower())
                {
                    case "label":
                    case "textbox":
                    case "linklabel":
                    case "taskitem":
                    case "taskpane":
                    case "button":
                    case "groupbox":
                    case "radiobutton":
                    case "crystalbutton":
                    case "checkbox":
                        sCaption = GetUIString(sFormName + "_" + c.Name);
                        if(sCaption!=null)
                        {
                            c.Text = sCaption;
                        }
                        break;
                    case "expando":
                        sCaption = GetUIString(sFormName + "_" + c.Name);
                        if(sCaption != null)
                        {
                            c.Text = sCaption;
                        }
                        // Children are visited here with the expando's name added to the prefix,
                        // then again below with the outer prefix, where a caption found replaces
                        // the first.
                        ChangeUICulture(sFormName + "_" + c.Name, c.Controls);
                        break;
                    case "tabcontrol":
                        string sPgName = sFormName + "_" + c.Name;
                        TabControl tcl = (TabControl)c;

                        foreach(TabPage tpg in tcl.TabPages)
                        {
                            sCaption = GetUIString(sPgName + "_" + tpg.Name);
                            // Page titles are assigned even when the lookup returns null.
                            tpg.Text = sCaption;
                        }

                        sCaption = GetUIString(sFormName + "_" + c.Name);
                            
                        break;
                }

                // Descent keeps the unchanged prefix, so controls nested in a panel or tab page
                // use form-level keys such as frmMain_btnOk.
                if(c.Controls.Count > 0)
                {
                    ChangeUICulture(sFormName, c.Controls);
                }
            }
        }
    }
}
