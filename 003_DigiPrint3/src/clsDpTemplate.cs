/*
 * Holds a named template as an ordered list of pages, together with its group, a custom flag and a
 * current page index, and writes it in two XML layouts but reads back only the first. A page added
 * through AddPage becomes the current page and has its workspaces switched to template mode. An
 * instance from the parameterless constructor has no page list until LoadFromXml creates one, so
 * its page methods must wait for that call.
 */
using System;
using System.Reflection;
using System.Drawing.Printing;
using System.Collections;
using System.Xml;

namespace DigiPrint3
{
    public class clsDpTemplate
    {
        public const String MODULE_NAME = "clsDpTemplate";

        private String _sTemplateName;
        private ArrayList _aryPages;
        /// <summary>
        /// Index into _aryPages of the current page; -1 means none yet, so GetCurrentPage throws
        /// until AddPage or the setter gives a valid index.
        /// </summary>
        private int _nCurPrtPageIdx;
        private clsDpGroup _cDpGroup;
        private bool _bIsCustom;

        public String TemplateName
        {
            get { return this._sTemplateName; }
            set { this._sTemplateName = value; }
        }

        public int CurrentPrintPageIndex
        {
            get { return this._nCurPrtPageIdx; }
            set { this._nCurPrtPageIdx = value; }
        }

        public clsDpPage GetCurrentPage
        {
            get { return (clsDpPage)this._aryPages[this._nCurPrtPageIdx]; }
        }

        public clsDpGroup DpGroup
        {
            get { return this._cDpGroup; }
            set { this._cDpGroup = value; }
        }

        public bool IsCustomMade
        {
            get { return _bIsCustom; }
            set { _bIsCustom = value; }
        }

        public override string ToString()
        {
            string sRtn = _sTemplateName;
            // Pages may be null before a template is loaded, so the paper name is
            // added only when a first page exists.
            if (_aryPages != null && _aryPages.Count > 0)
                sRtn += " - " + ((clsDpPage)_aryPages[0]).Paper.PaperName;
            return sRtn;
        }

        public clsDpTemplate()
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _nCurPrtPageIdx = -1;
        }

        public clsDpTemplate(string sTemplateName, clsDpGroup cDpGroup)
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _sTemplateName = sTemplateName;
            _cDpGroup = cDpGroup;
            _aryPages = new ArrayList();
            _nCurPrtPageIdx = -1;
        }

        public void AddPage(clsDpPage cPage)
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // ArrayList.Add returns the new element's index, so adding a third page makes the
            // current index 2.
            _nCurPrtPageIdx = this._aryPages.Add(cPage);
            cPage.SetAllWorkspacesMode(WkspMode.Template);
        }

        public clsDpPage GetPage(int nPageNum)
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            return (clsDpPage)this._aryPages[nPageNum];
        }

        public clsDpPage FindPrintPage(String sPageName)
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Returns the first page whose name matches exactly; with no match it throws a
            // resource message rather than returning null.
            foreach (clsDpPage cDpPage in _aryPages)
                if (cDpPage.PageName == sPageName)
                    return cDpPage;
            throw new System.ApplicationException(clsSysMgr._cResMgr.GetProgramString("S0020"));
        }

        public int GetNumOfPages()
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            return this._aryPages.Count;
        }

        public void SaveToXml(System.Xml.XmlWriter xwr, bool bIsTemplateMode)
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            
            // The element is named after MODULE_NAME, which is the name LoadFromXml checks, so
            // this is the layout that can be read back here.
            xwr.WriteStartElement(MODULE_NAME);
            xwr.WriteAttributeString("TemplateName", _sTemplateName);
            xwr.WriteAttributeString("NumOfPages", _aryPages.Count.ToString());
            // Y or N is always written here, while SaveToXml2 writes IsCustom only when it is set.
            xwr.WriteAttributeString("IsCustom", _bIsCustom ? "Y" : "N");

            foreach (clsDpPage cDpPage in _aryPages)
                cDpPage.SaveToXml(xwr, bIsTemplateMode);

            xwr.WriteEndElement();
        }

        public void SaveToXml2(System.Xml.XmlWriter xwr, bool bIsTemplateMode)
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // This second layout uses Template, Name and Group and carries no page count, so
            // LoadFromXml cannot read it; _cDpGroup must be set, or reading GroupName throws.
            xwr.WriteStartElement("Template");
            xwr.WriteAttributeString("Name", _sTemplateName);
            xwr.WriteAttributeString("Group", _cDpGroup.GroupName);
            if (_bIsCustom) xwr.WriteAttributeString("IsCustom", "Y");

            foreach (clsDpPage cDpPage in _aryPages)
                cDpPage.SaveToXml2(xwr, bIsTemplateMode);

            xwr.WriteEndElement();
        }

        public void LoadFromXml(System.Xml.XmlReader xrd)
        {
            Mellatec.Routines.oLog.Log("clsDpTemplate::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // The reader must sit just before the template element: one Read moves onto it, and
            // any other element name throws.
            xrd.Read();
            if (xrd.Name != MODULE_NAME)
                throw new System.ApplicationException(clsSysMgr._cResMgr.GetProgramString("S0019"));

            _sTemplateName = xrd.GetAttribute("TemplateName");
            string sIsCustom = xrd.GetAttribute("IsCustom");
            // When IsCustom is absent or empty, the flag keeps its current value instead of
            // turning false.
            if (!string.IsNullOrEmpty(sIsCustom)) _bIsCustom = (sIsCustom == "Y");

            // A missing NumOfPages converts to 0, which leaves the page list empty.
            int nNumOfPages = Convert.ToInt32(xrd.GetAttribute("NumOfPages"));
            // The current page index is left as it was, so after loading into a new instance it is
            // still -1.
            _aryPages = new ArrayList();

            if (nNumOfPages > 0)
            {
                // Each page reads its own part of the stream in turn, so the pages come back in
                // saved order; NumOfPages "3" loads three pages.
                for (int i = 0; i < nNumOfPages; i++)
                {
                    clsDpPage cDpPage = new clsDpPage();
                    cDpPage.LoadFromXml(xrd);
                    _aryPages.Add(cDpPage);
                }
            }

            // Advances one node past what the pages consumed before returning to the caller.
            xrd.Read();
        }
    }
}
