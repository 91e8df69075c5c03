using System;
using System.Runtime.InteropServices;

namespace DalroRo
{
	internal sealed partial class __HWPLCComm_EventProvider
	{
		~__HWPLCComm_EventProvider()
		{
			this.Release();
		}

		/// <summary>
		/// Unadvises every sink that was connected and releases the connection point that Init took.
		/// </summary>
		private void Release()
		{
			lock (this)
			{
				try
				{
					if (this.m_ConnectionPoint != null)
					{
						foreach (__HWPLCComm_SinkHelper sink in this.m_aEventSinkHelpers)
						{
							this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
						}
						Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
					}
				}
				catch (Exception)
				{
					// A finalizer must not throw; a connection point that is already gone has nothing left to release.
				}
			}
		}
	}
}
