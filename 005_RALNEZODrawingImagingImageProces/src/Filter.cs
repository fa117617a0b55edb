using System;
using System.Drawing.Imaging;
using RALNEZO.Drawing.Imaging.Filter;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	/// <summary>
	/// Base class interface.
	/// </summary>
	internal abstract class Filter : RALNEZO.Drawing.Imaging.Filter.Filter 
	{
		/// <summary>
		/// Private member variables.
		/// </summary>
		private object m_owner = null;
		/// <summary>
		/// The callback is stored once; a null callback makes every progress report a no-op that
		/// returns true.
		/// </summary>
		private ImageProcessing.Progress m_onProgress = null;
		/// <summary>
		/// One event-args object is reused for every report, so a cancel set by the handler
		/// persists for later calls on this filter.
		/// </summary>
		private ProgressEventArgs m_progressEventArgs = new ProgressEventArgs();

		/// <summary>
		/// Constructor.
		/// </summary>
		public Filter(object owner, ImageProcessing.Progress onProgress)
		{
			m_owner = owner;
			m_onProgress = onProgress;
		}

		/// <summary>
		/// Public properties.
		/// </summary>
		public object Owner { get { return m_owner; }}
        public ImageProcessing.Progress OnProgress { get { return m_onProgress; }}

		/// <summary>
		/// Used to call the onProgress event.
		/// </summary>
		public bool Progress(int percentage)
		{
			if(m_onProgress != null)
			{
				m_progressEventArgs.SetPercentage(percentage);
				m_onProgress(m_owner, m_progressEventArgs);
				// Returns false once the handler has set Canceled; callers stop their loops on
				// false.
				return !m_progressEventArgs.Canceled;
			}
			else
				return true;
		}		
	}
}
