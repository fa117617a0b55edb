/*
 * Base user control for property windows that edit one graphic object of type clsGoBase. Derived
 * windows override its virtual hooks for activation, refresh, tab display and location updates;
 * the base versions only log the call or do nothing. The attached object lives in one protected
 * field, which both the property and SetGraphicObject write. VerifyEntries gives derived windows a
 * shared check of four position and size text boxes.
 */
using System;
using System.Windows.Forms;
using Mellatec.Routines;

namespace DigiPrint3
{
	public class uctPropWndBase : UserControl
   {

		#region MODCONST

		private const string MODULE_NAME = "uctPropWndBase";

		#endregion

		#region MODMEMBERS

		/// <summary>
		/// Null until a graphic object is attached; derived windows read it directly.
		/// </summary>
		protected clsGoBase _cGoBelong = null;

		#endregion

		#region MODARRAYS

		#endregion


		public uctPropWndBase()
      {
      }

      #region MODPROPERTIES

      public clsGoBase BelongGraphicObject
      {
         get { return _cGoBelong; }
         set { _cGoBelong = value; }
      }

      #endregion

      #region MODFUNCTIONS

      /// <summary>
      /// The base window has no tab control, so it returns null; derived windows return their own.
      /// </summary>
      public virtual TabControl GetDisplayingTabControl()
      {
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
			return null;
      }

		public virtual void OnActivated()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
		}

		public virtual void OnRefreshWindow()
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
		}

		/// <summary>
		/// Writes the same field as the BelongGraphicObject setter, but logs the call and can be
		/// overridden to refresh the window's fields.
		/// </summary>
		public virtual void SetGraphicObject(clsGoBase cGo)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
			_cGoBelong = cGo;
		}

		public virtual void GraphicObjectLocationUpdated()
		{
		}

		/// <summary>
		/// Checks left, top, width, then height, and stops at the first invalid one. For example,
		/// if top and height both fail, only tbTop is returned. cCtrlFailed stays null when all
		/// four pass.
		/// </summary>
		public virtual bool VerifyEntries(out Control cCtrlFailed,
			TextBox tbLeft, TextBox tbTop, TextBox tbWidth, TextBox tbHeight)
		{
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

			cCtrlFailed = null;

			if (!oUtility.IsValidFloat(tbLeft.Text))
			{
				cCtrlFailed = tbLeft;
				return false;
			}
			if (!oUtility.IsValidFloat(tbTop.Text))
			{
				cCtrlFailed = tbTop;
				return false;
			}
			if (!oUtility.IsValidFloat(tbWidth.Text))
			{
				cCtrlFailed = tbWidth;
				return false;
			}
			if (!oUtility.IsValidFloat(tbHeight.Text))
			{
				cCtrlFailed = tbHeight;
				return false;
			}
			return true;
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// uctPropWndBase
			// 
			this.Name = MODULE_NAME;
			this.Load += new System.EventHandler(this.uctPropWndBase_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Records the form entry under Name, which InitializeComponent sets to MODULE_NAME.
		/// </summary>
		private void uctPropWndBase_Load(object sender, EventArgs e) {
			oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
			oLog.FormEntry(this.Name);
		}

		#endregion
	}
}
