/*
 * Provides a rectangle graphic object that paints an optional fill and outline rotated about its
 * centre, clones itself, opens its property window and saves its line and fill settings to XML and
 * reads them back. It also provides a list of graphic objects that changes their stacking order
 * and saves or loads its items in sequence, and a pairing of a display label with a barcode
 * symbology. The box's Draw saves the graphics transform, rotates it, paints, restores it and then
 * calls the base draw. The list loader reads a count, creates each item from its element name and
 * then lets that item read its own attributes.
 */
using System;
using System.Collections.Generic;
using Neo = Neodynamic.WinControls.BarcodeProfessional;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Windows.Forms;
using Mellatec.Routines;

namespace DigiPrint3
{
	/// <summary>
	/// Pairs a display label with a barcode symbology and a description; ToString returns only the
	/// label, so a control that shows items through ToString lists the label.
	/// </summary>
	public class clsBarcodeSymbology
	{
		private string _sDisplay;
		private Neo.Symbology _eSymbology;
		private string _sDspt;
		public Neo.Symbology Symbology
		{
			get
			{
				return _eSymbology;
			}
		}
		public string Description
		{
			get
			{
				return _sDspt;
			}
		}
		public clsBarcodeSymbology(string sDisplay, Neo.Symbology eNeoSymb, string sDspt)
		{
			_sDisplay = sDisplay;
			_eSymbology = eNeoSymb;
			_sDspt = sDspt;
		}
		public override string ToString()
		{
			return _sDisplay;
		}
	}
	public class clsGoBox : clsGoBase
	{
		private const string MODULE_NAME = "clsGoBox";

		protected Color _clrLine;
		protected float _ftWeight;

		protected bool _bIsDrawOutline;
		protected bool _bIsFill;
		protected Color _clrFill;

		public Color LineColor
		{
			get
			{
				return _clrLine;
			}
			set
			{
				_clrLine = value;
			}
		}
		public Color FillColor
		{
			get
			{
				return _clrFill;
			}
			set
			{
				_clrFill = value;
			}
		}
		public float LineWeight
		{
			get
			{
				return _ftWeight;
			}
			set
			{
				_ftWeight = value;
			}
		}
		public bool IsDrawOutline
		{
			get
			{
				return _bIsDrawOutline;
			}
			set
			{
				_bIsDrawOutline = value;
			}
		}
		public bool IsFill
		{
			get
			{
				return _bIsFill;
			}
			set
			{
				_bIsFill = value;
			}
		}

		public override string ToString()
		{
			return "clsGoBox: " + base.ToString();
		}
		/// <summary>
		/// Sets no fields itself; Clone and the list loader use it and then fill every box field
		/// themselves.
		/// </summary>
		public clsGoBox()
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
		}
		public clsGoBox(float x, float y, float width, float height, Color clrLine, Color clrFill, bool bIsDrawOutline, bool bIsFill, float ftWeight)
			: base(x, y, width, height)
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			_clrLine = clrLine;
			_ftWeight = ftWeight;
			_clrFill = clrFill;
			_bIsDrawOutline = bIsDrawOutline;
			_bIsFill = bIsFill;
			// Only the full constructor enables rotation and sets the 5 by 5 minimum size.
			this._bAllowRotate = true;
			MinimumSize = new System.Drawing.SizeF(5, 5);
		}

		public override clsGoBase Clone()
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			clsGoBox c = new clsGoBox();
			// CopyTo copies the base state first, and the box fields are copied after it; a new
			// box field must also be added here, in SaveToXml and in LoadFromXml.
			CopyTo(c);
			c._clrLine = this._clrLine;
			c._ftWeight = this._ftWeight;
			c._bIsDrawOutline = this._bIsDrawOutline;
			c._bIsFill = this._bIsFill;
			c._clrFill = this._clrFill;

			return c;
		}

		public override void Draw(Graphics gr, RectangleF rcClip, bool bIsPrinting, float ftStartX, float ftStartY, float ftCFactorX, float ftCFactorY, int nScrollX, int nScrollY)
		{
			// Non-printing objects are skipped only when printing, and _bSkipDraw skips drawing in
			// every case.
			if ((bIsPrinting && this._bIsNonPrinting) || _bSkipDraw)
				return;

			if (IsOutsideClipArea(rcClip, ftStartX + _ftX, ftStartY + _ftY, _ftWidth, _ftHeight, ftCFactorX, ftCFactorY, nScrollX, nScrollY))
				return;

			// Graphics.Transform returns a copy, so mtxBack keeps the unrotated matrix while
			// mtxBackRotation is changed.
			Matrix mtxBack = gr.Transform;
			float ftXOff = ftStartX + _ftX;
			float ftYOff = ftStartY + _ftY;
			float ftWidth = this._ftWidth;
			float ftHeight = this._ftHeight;
			Matrix mtxBackRotation = gr.Transform;
			// Rotates about the box centre; a box at offset (10, 20) with size 40 by 10 turns
			// about (30, 25).
			mtxBackRotation.RotateAt(RotateAngle, new PointF(ftXOff + ftWidth / 2.0f, ftYOff + ftHeight / 2.0f));
			gr.Transform = mtxBackRotation;

			// Pen width is weight times 5 divided by 25.4, times PageScale; a weight of 2.54 at
			// PageScale 1 gives a width of 0.5.
			Pen penLine = new Pen(_clrLine, _ftWeight * 5.0f / 25.4f * gr.PageScale);
			// The fill is painted before the outline so that the outline stays on top of it.
			if (_bIsFill)
			{
				SolidBrush sbsh = new SolidBrush(_clrFill);
				gr.FillRectangle(sbsh, ftXOff, ftYOff, ftWidth, ftHeight);
				sbsh.Dispose();
			}
			if (_bIsDrawOutline)
				gr.DrawRectangle(penLine, ftXOff, ftYOff, ftWidth, ftHeight);
			penLine.Dispose();

			// The transform is restored before base.Draw, so the base class draws without the
			// rotation.
			gr.Transform = mtxBack;

			base.Draw(gr, rcClip, bIsPrinting, ftStartX, ftStartY, ftCFactorX, ftCFactorY, nScrollX, nScrollY);
		}

		public override void OnActivated()
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			uctPropWndBox wnd = new uctPropWndBox();

			wnd.SetGraphicObject(this);
			clsSysMgr._frmBase._uctProperty.SetCurrentProperty(wnd, this);
			wnd.OnActivated();
		}

		public override void OnPropertiesChanged()
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			base.OnPropertiesChanged();
		}

		public override void OnLocationUpdated()
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			// Notifies the property window only when that window is bound to this box.
			if (clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().BelongGraphicObject == this)
			{
				clsSysMgr._frmBase._uctProperty.GetCurrentPropertyWindow().GraphicObjectLocationUpdated();
			}
		}

		public override void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			// The element name must match the "clsGoBox" case in clsGoArrayList.LoadFromXml; the
			// base attributes are written first, inside the same element.
			xwr.WriteStartElement(MODULE_NAME);

			base.SaveToXml(xwr, bIsTemplateMode);

			xwr.WriteAttributeString("LineColor", _clrLine.ToArgb().ToString());
			xwr.WriteAttributeString("LineWeight", _ftWeight.ToString());
			// Booleans are written as "True" or "False", which LoadFromXml compares exactly.
			xwr.WriteAttributeString("IsDrawOutline", _bIsDrawOutline.ToString());
			xwr.WriteAttributeString("IsFill", _bIsFill.ToString());
			xwr.WriteAttributeString("FillColor", _clrFill.ToArgb().ToString());

			xwr.WriteEndElement();
		}

		public override void LoadFromXml(XmlReader xrd)
		{
			oLog.Log("clsGoBox::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			base.LoadFromXml(xrd);

			// A missing color attribute converts to 0, which gives fully transparent black.
			this._clrLine = System.Drawing.Color.FromArgb(System.Convert.ToInt32(xrd.GetAttribute("LineColor")));
			this._ftWeight = System.Convert.ToSingle(xrd.GetAttribute("LineWeight"));
			// Any value other than exactly "True", including a missing attribute, reads as false.
			this._bIsDrawOutline = xrd.GetAttribute("IsDrawOutline") == "True";
			this._bIsFill = xrd.GetAttribute("IsFill") == "True";
			this._clrFill = System.Drawing.Color.FromArgb(System.Convert.ToInt32(xrd.GetAttribute("FillColor")));
		}
	}
	/// <summary>
	/// The end of the list is the front position: BringGoToFront appends there, and SendGoToBack
	/// inserts just after the last templated or background item.
	/// </summary>
	public class clsGoArrayList : System.Collections.Generic.List<clsGoBase>
	{
		private const string MODULE_NAME = "clsGoArrayList";

		public void RemoveGrObj(clsGoBase cGo)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			this.Remove(cGo);
		}

		/// <summary>
		/// List.Remove drops only the first matching entry and ignores objects that are not in the
		/// list.
		/// </summary>
		public void RemoveGrObjs(clsGoArrayList cGos)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			foreach (clsGoBase c in cGos)
			{
				this.Remove(c);
			}
		}

		public void BringGoToFront(clsGoArrayList cGos)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			// Every object is removed first and then appended in the order of cGos, so the group
			// keeps its own order at the end.
			this.RemoveGrObjs(cGos);
			foreach (clsGoBase c in cGos)
			{
				this.Add(c);
			}
		}

		public void BringGoToFront(clsGoBase cGo)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			this.RemoveGrObj(cGo);
			this.Add(cGo);
		}

		public void SendGoToBack(clsGoArrayList cGos)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			this.RemoveGrObjs(cGos);
			// Scans backward for the last templated or background item; if there is none, n ends
			// at -1 and insertion goes to index 0.
			int n = 0;
			n = this.Count - 1;
			for (; n >= 0; n--)
			{
				clsGoBase c = this[n];
				if (c.IsTemplated || c.IsBackground)
					break;
			}
			foreach (clsGoBase c1 in cGos)
			{
				// Each object is inserted at the same index, so later objects land ahead of
				// earlier ones; [Bg, A] with cGos [X, Y] becomes [Bg, Y, X, A].
				this.Insert(n + 1, c1);
			}
		}
		public void SendGoToBack(clsGoBase cGo)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
			this.RemoveGrObj(cGo);
			int n = 0;
			n = this.Count - 1;
			for (; n >= 0; n--)
			{
				clsGoBase c = this[n];
				if (c.IsTemplated || c.IsBackground)
					break;
			}
			// For [Bg, A, B], sending C puts it at index 1, which gives [Bg, C, A, B].
			this.Insert(n + 1, cGo);
		}

		public void SaveToXml(XmlWriter xwr, bool bIsTemplateMode)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			xwr.WriteStartElement(MODULE_NAME);
			// The loader uses NumOfObjects to know how many item elements to read.
			xwr.WriteAttributeString("NumOfObjects", this.Count.ToString());
			for (int i = 0; i < this.Count; i++)
			{
				clsGoBase go = this[i];
				go.SaveToXml(xwr, bIsTemplateMode);
			}

			xwr.WriteEndElement();
		}

		public void LoadFromXml(XmlReader xrd)
		{
			oLog.Log("clsGoArrayList::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

			// Expects the reader to be placed before the list element; after this Read,
			// GetAttribute reads the count from that element.
			xrd.Read(); // skip start element
			this.Clear();
			int n = System.Convert.ToInt32(xrd.GetAttribute("NumOfObjects"));
			for (int i = 0; i < n; i++)
			{
				xrd.Read(); // skip start element
				clsGoBase go = null;
				// The case labels match the element names that each type writes as its
				// MODULE_NAME.
				switch (xrd.Name)
				{
					case "clsGoArctext":
						go = new clsGoArctext();
						break;
					case "clsGoBarcode":
						go = new clsGoBarcode();
						break;
					case "clsGoBox":
						go = new clsGoBox();
						break;
					case "clsGoEllipse":
						go = new clsGoEllipse();
						break;
					case "clsGoImage":
						go = new clsGoImage();
						break;
					case "clsGoLine":
						go = new clsGoLine();
						break;
					case "clsGoText":
						go = new clsGoText();
						break;
					case "clsGoOverlay":
						go = new clsGoOverlay();
						break;
					case "clsGoBackground":
						go = new clsGoBackground();
						break;

					case "clsGoSubreport":
						go = new clsGoSubreport();
						break;
				}
				// Each item reads its attributes from the current element, and the next Read must
				// then reach the following item's start element.
				go.LoadFromXml(xrd);
				this.Add(go);
			}
			// Consumes the list's end element, so the caller's reader moves past the list.
			xrd.Read(); // skip end element
		}
	}
}
