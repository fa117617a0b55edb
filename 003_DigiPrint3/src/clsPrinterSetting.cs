/*
 * Holds a printer choice, keeps it between runs and applies it back to a PrinterSettings object.
 * The printer name, collation, copies and page range go to the user settings through clsSetting in
 * WriteAllPrinterSettings and come back in ReadAllPrinterSettings. The driver's DEVMODE block is
 * instead dumped as raw bytes to a separate data file. AssignFromPrinterSettings captures both
 * parts from a PrinterSettings and CopyToPrinterSettings restores them, so the data file must have
 * been written before a restore can find it.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using Mellatec.Routines;

using System.Drawing.Printing;

namespace DigiPrint3
{
  public class clsPrinterSetting
  {
    private const string MODULE_NAME = "clsPrinterSetting";

    private const int DM_OUT_BUFFER = 14;

    // *------------------------------------------------------
    [DllImport("kernel32.dll")]
    private static extern int GlobalSize(IntPtr hMem);
    
    [DllImport("kernel32.dll")]
    private static extern IntPtr GlobalLock(IntPtr hMem);
    [DllImport("kernel32.dll")]
    private static extern bool GlobalUnlock(IntPtr hMem);
    [DllImport("kernel32.dll")]
    private static extern bool GlobalFree(IntPtr hMem);
    [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", 
      SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
    private static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter, 
    [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName, 
    IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode);

    /// <summary>
    /// Mono implements neither GetHdevmode nor SetHdevmode, so there the Windows device setup
    /// (DEVMODE, kept in the data file) is left out; the printer name and the settings above it
    /// are still stored and copied, which is all that Mono's printing uses.
    /// </summary>
    private static readonly bool _bHasDevmode = (Type.GetType("Mono.Runtime") == null);

    private clsSetting _cSetting;

    private string _sPrinterName;
    private bool _bCollate;
    private short _stCopies;
    private int _nFromPage;
    private int _nMaximumPage;
    private int _nMinimumPage;
    private int _nToPage;
    private PrintRange _ePrintRange;

    /// <summary>
    /// Full path of the file holding the raw DEVMODE bytes, written by AssignFromPrinterSettings
    /// and read by CopyToPrinterSettings.
    /// </summary>
    private string _sDevmodeDataPname;
    // *------------------------------------------------------
    public string PrinterName
    {
      get
      {
        return _sPrinterName;
      }
      set
      {
        _sPrinterName = value;
      }
    }
    // *------------------------------------
    public bool Collate
    {
      get
      {
        return _bCollate;
      }
      set
      {
        _bCollate = value;
      }
    }
    // *------------------------------------
    public short Copies
    {
      get
      {
        return _stCopies;
      }
      set
      {
        _stCopies = value;
      }
    }
    // *------------------------------------
    public int FromPage
    {
      get
      {
        return _nFromPage;
      }
      set
      {
        _nFromPage = value;
      }
    }
    // *------------------------------------
    public int MaximumPage
    {
      get
      {
        return _nMaximumPage;
      }
      set
      {
        _nMaximumPage = value;
      }
    }
    // *------------------------------------
    public int MinimumPage
    {
      get
      {
        return _nMinimumPage;
      }
      set
      {
        _nMinimumPage = value;
      }
    }
    // *------------------------------------
    public int ToPage
    {
      get
      {
        return _nToPage;
      }
      set
      {
        _nToPage = value;
      }
    }
    // *------------------------------------
    public PrintRange PrintRange
    {
      get
      {
        return _ePrintRange;
      }
      set
      {
        _ePrintRange = value;
      }
    }
    // *------------------------------------
    public bool IsValid
    {
      get
      {
        // True once a printer name is known from a dialog or from the user settings; the empty
        // default that ReadAllPrinterSettings uses gives false.
        return !string.IsNullOrEmpty(_sPrinterName);
      }
    }
    // *------------------------------------------------------
    public clsPrinterSetting(clsSetting cSetting, 
      string sDevmodeDataPname)
    {
      // Only stores the settings store and the data file path; the printer fields stay at their
      // defaults until ReadAllPrinterSettings or AssignFromPrinterSettings fills them.
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      _cSetting = cSetting;
      _sDevmodeDataPname = sDevmodeDataPname;
    }
    // *------------------------------------------------------
    public void AssignFromPrinterSettings(PrinterSettings cPs, 
      IntPtr hWnd)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      _sPrinterName = cPs.PrinterName;
      _bCollate = cPs.Collate;
      _stCopies = cPs.Copies;
      _nFromPage = cPs.FromPage;
      _nMaximumPage = cPs.MaximumPage;
      _nMinimumPage = cPs.MinimumPage;
      _nToPage = cPs.ToPage;
      _ePrintRange = cPs.PrintRange;
      // *------------------------------------------
      if (!_bHasDevmode) return;
      // GetHdevmode returns a new global memory handle holding the DEVMODE, which this method must
      // release, hence the GlobalFree after the file is written.
      IntPtr hmem = cPs.GetHdevmode();

      IntPtr pDevMode = GlobalLock(hmem);
      int iRet, iNeeded = 0;

      // With fMode 0, DocumentProperties writes nothing and returns the byte count of the driver's
      // full DEVMODE, the public part plus private driver data; that count sets how many bytes
      // WriteToFile dumps.
      iRet = DocumentProperties(hWnd, IntPtr.Zero, cPs.PrinterName, 
        pDevMode, pDevMode, iNeeded);
      WriteToFile(this._sDevmodeDataPname, iRet, hmem);
      GlobalFree(hmem);
    }
    // *------------------------------------
    public void WriteToFile(string sDatPname, int nSize, 
      IntPtr hMem)
    {
      // Copies exactly nSize bytes one at a time from the locked block; FileMode.Create truncates
      // an existing file, so a shorter DEVMODE leaves no stale tail from an earlier save.
      IntPtr pmem = GlobalLock(hMem);
      FileStream fs = new FileStream(sDatPname, FileMode.Create, 
        FileAccess.Write);
      
      for (int i = 0; i < nSize; i++)
      {
        byte bt = Marshal.ReadByte(pmem, i);
        
        fs.WriteByte(bt);
      }

      fs.Close();
      GlobalUnlock(hMem);
    }
    // *------------------------------------
    public IntPtr ReadFromFile(string sDatPname)
    {
      // A missing file yields IntPtr.Zero, which CopyToPrinterSettings treats as having no saved
      // device setup.
      if (!File.Exists(sDatPname))
      {
        return IntPtr.Zero;
      }
      FileStream fs = new FileStream(sDatPname, FileMode.Open, 
        FileAccess.Read);
      int fileLength = Convert.ToInt32(fs.Length);
      // The block is as long as the file, so a 220-byte file becomes a 220-byte DEVMODE block; the
      // caller owns the returned handle and frees it.
      IntPtr hMem = Marshal.AllocHGlobal(fileLength);
      IntPtr pmem = GlobalLock(hMem);

      for (int i = 0; i < fileLength; i++)
      {
        byte bt = Convert.ToByte(fs.ReadByte());
        
        Marshal.WriteByte(pmem, i, bt);
      }

      fs.Close();
      GlobalUnlock(hMem);

      return hMem;
    }
    // *------------------------------------
    public void CopyToPrinterSettings(PrinterSettings cPs)
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      oLog.Log("Prior printer name: " + this._sPrinterName);
      // With no stored name the PrinterSettings keeps its current printer and options, but a saved
      // DEVMODE is still applied further down.
      if (!string.IsNullOrEmpty(this._sPrinterName))
      {
        cPs.PrinterName = this._sPrinterName;
        cPs.Collate = this._bCollate;
        cPs.Copies = this._stCopies;
        cPs.FromPage = this._nFromPage;
        cPs.MaximumPage = this._nMaximumPage;
        cPs.MinimumPage = this._nMinimumPage;
        cPs.ToPage = this._nToPage;
        cPs.PrintRange = this._ePrintRange;
      }

      if (!_bHasDevmode) return;
      oLog.Log("Try reading Devmode data file: " + this._sDevmodeDataPname);
      IntPtr hmem = ReadFromFile(this._sDevmodeDataPname);

      if (hmem != IntPtr.Zero)
      {
        oLog.Log("Set Devmode to printer setting object.");
        // hmem comes from ReadFromFile and is released right after SetHdevmode has taken it in, so
        // every successful read is freed here.
        cPs.SetHdevmode(hmem);
        oLog.Log("Releasing global memory.");
        GlobalFree(hmem);
      }
      else
      {
        oLog.Log("Devmode data file not found!");
      }
    }
    // *------------------------------------
    public void ReadAllPrinterSettings()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      // The defaults give a workable setup on first run: one copy, page range 1 to 1 and no
      // printer name, which leaves IsValid false.
      this._sPrinterName = _cSetting.ReadUserIniString("PrtrSts.PrinterName", "");
      this._bCollate = _cSetting.ReadUserIniBool("PrtrSts.Collate", false);
      // Copies is stored as an int and narrowed to short here, matching the PrinterSettings.Copies
      // type.
      this._stCopies = (short)_cSetting.ReadUserIniInt("PrtrSts.Copies", 1);
      this._nFromPage = _cSetting.ReadUserIniInt("PrtrSts.FromPage", 1);
      this._nMaximumPage = _cSetting.ReadUserIniInt("PrtrSts.MaximumPage", 1);
      this._nMinimumPage = _cSetting.ReadUserIniInt("PrtrSts.MinimumPage", 1);
      this._nToPage = _cSetting.ReadUserIniInt("PrtrSts.ToPage", 1);

      // PrintRange is stored by its enum name. A name matching none of the four, such as the empty
      // default, leaves _ePrintRange at its previous value, which is AllPages for a new object.
      string sPrintRange = _cSetting.ReadUserIniString("PrtrSts.PrintRange", "");

      if (sPrintRange == PrintRange.AllPages.ToString())
      {
        this._ePrintRange = PrintRange.AllPages;
      }
      else if (sPrintRange == PrintRange.CurrentPage.ToString())
      {
        this._ePrintRange = PrintRange.CurrentPage;
      }
      else if (sPrintRange == PrintRange.Selection.ToString())
      {
        this._ePrintRange = PrintRange.Selection;
      }
      else if (sPrintRange == PrintRange.SomePages.ToString())
      {
        this._ePrintRange = PrintRange.SomePages;
      }
    }
    // *------------------------------------------------------
    public void WriteAllPrinterSettings()
    {
      oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
      _cSetting.WriteUserIniString("PrtrSts.PrinterName", _sPrinterName);
      _cSetting.WriteUserIniBool("PrtrSts.Collate", _bCollate);
      _cSetting.WriteUserIniInt("PrtrSts.Copies", _stCopies);
      _cSetting.WriteUserIniInt("PrtrSts.FromPage", _nFromPage);
      _cSetting.WriteUserIniInt("PrtrSts.MaximumPage", _nMaximumPage);
      _cSetting.WriteUserIniInt("PrtrSts.MinimumPage", _nMinimumPage);
      _cSetting.WriteUserIniInt("PrtrSts.ToPage", _nToPage);
      // Writes the enum name, for example "SomePages", which ReadAllPrinterSettings matches back
      // by string comparison.
      _cSetting.WriteUserIniString("PrtrSts.PrintRange", _ePrintRange.ToString());
    }
  }
}
