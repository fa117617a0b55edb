/*
 * Exposes events from a COM object through its connection point. The constructor casts the object
 * to a connection point container. Init looks up the connection point for a fixed events interface
 * and creates the sink helper list. Dispose runs Finalize, then suppresses finalization.
 */
namespace EvveFen
{
	[global::System.Runtime.InteropServices.ComVisible(false)]
	internal sealed partial class _IALImageEvents_EventProvider : global::EvveFen._IALImageEvents_Event, global::System.IDisposable
	{
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private global::System.Collections.ArrayList m_aEventSinkHelpers;
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		[global::System.Runtime.InteropServices.ComVisible(false)]
		private void Init()
		{
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// The sixteen bytes form the events interface id passed to FindConnectionPoint.
			global::System.Guid eventsInterfaceId = new global::System.Guid(new byte[]
			{
				54, 26, 134, 237, 159, 255, 227, 65,
				188, 130, 172, 175, 157, 121, 1, 227
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}

		public _IALImageEvents_EventProvider(object RCWObject)
		{
			// The cast throws InvalidCastException if the object does not implement
			// IConnectionPointContainer.
			m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObject;
		}

		[global::System.Runtime.InteropServices.ComVisible(false)]
		public void Dispose()
		{
			Finalize();
			// Stops the garbage collector from running Finalize a second time.
			global::System.GC.SuppressFinalize(this);
		}
	}
}
