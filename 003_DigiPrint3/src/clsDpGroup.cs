/*
 * Holds one group name that templates point to. ToString gives back just that name, so wherever
 * the object is shown as text the bare name appears, or null if it was built with null.
 */
using System;

namespace DigiPrint3
{
    public class clsDpGroup
    {
        public const String MODULE_NAME = "clsDpGroup";

        private string _sGroupName;
        public string GroupName
        {
            get { return this._sGroupName; }
            set { this._sGroupName = value; }
        }

        public override string ToString()
        {
            return _sGroupName;
        }

        public clsDpGroup(string sGroupName)
        {
            Mellatec.Routines.oLog.Log("clsDpGroup::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _sGroupName = sGroupName;
        }
    }
}
