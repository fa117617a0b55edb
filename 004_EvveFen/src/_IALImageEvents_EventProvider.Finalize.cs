namespace EvveFen
{
	internal sealed partial class _IALImageEvents_EventProvider
	{
		/// <summary>
		/// Drops the event sinks and releases the connection point, where Init has set them.
		/// </summary>
		public void Finalize()
		{
			if (m_aEventSinkHelpers != null)
			{
				m_aEventSinkHelpers.Clear();
				m_aEventSinkHelpers = null;
			}
			if (m_ConnectionPoint != null)
			{
				global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
			}
		}
	}
}
