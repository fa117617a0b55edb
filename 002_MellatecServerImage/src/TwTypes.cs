/*
 * Interop types for TWAIN: command results, capability and container codes, data-group flags, and
 * an event struct pairing a native pointer with a message code.
 */
using System;
using System.Runtime.InteropServices;

namespace Mellatec.Server.Image {
	public enum TwainCommand : int {
		Not = -1,
		Null = 0,
		TransferReady = 1,
		CloseRequest = 2,
		CloseOk = 3,
		DeviceEvent = 4
	}

	/// <summary>
	/// Pack = 2 aligns Message on two bytes after the pointer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	internal struct TwEvent {
		public IntPtr EventPtr;
		public Int16 Message;
	}

	internal enum TwCap : short {
		XferCount = 0x0001,
		ICompression = 0x0100,
		IPixelType = 0x0101,
		IUnits = 0x0102,
		IXferMech = 0x0103
	}

	internal enum TwOn : short {
		Array = 3,
		Enum = 4,
		One = 5,
		Range = 6,
		DontCare = -1
	}

	[Flags]
	internal enum TwDG : short {
		Control = 0x0001,
		Image = 0x0002,
		Audio = 0x0004
	}
}
