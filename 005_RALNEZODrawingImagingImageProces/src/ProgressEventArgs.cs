using System;

namespace RALNEZO.Drawing.Imaging.ImageProcess
{
	////////////////////////////////////////////////////////////
	// Class to exchange between ImageProcessing object
	// and the progress function provided by user as
	// delegate Progress
	////////////////////////////////////////////////////////////
	public class ProgressEventArgs : EventArgs
	{
		/// <summary>
		/// Progress starts at 0 and is not canceled.
		/// </summary>
		public ProgressEventArgs()
		{
			m_percentage = 0;
			m_canceled = false;
		}

		public ProgressEventArgs(
		int percentage
		)
		{
			m_percentage = percentage;
			m_canceled = false;
		}

		public int Percentage
		{
			get { return m_percentage; }
		}

		// this call is for internal use only
		internal void SetPercentage(
		int percentage
		)
		{
			m_percentage = percentage;
		}

		/// <summary>
		/// Set by the progress handler to ask for cancellation.
		/// </summary>
		public bool Canceled
		{
			get { return m_canceled; }

			set { m_canceled = value; }
		}

		// the one showing completion percentage
		private int m_percentage;

		// aborted?
		private bool m_canceled;
	}
}
