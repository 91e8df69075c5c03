/*
 * Keeps the COM object's connection point for __HWPLCComm events: the constructor stores the
 * object as its container, Init looks the point up by the interface's GUID and starts an empty
 * sink list, and Dispose runs Release and cancels the finalizer.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace DalroRo
{
	internal sealed partial class __HWPLCComm_EventProvider : __HWPLCComm_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			var connectionPoint = default(IConnectionPoint);
			var eventInterfaceId = typeof(__HWPLCComm).GUID;
			this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public __HWPLCComm_EventProvider(object RCWfromCCW)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWfromCCW;
		}

		public void Dispose()
		{
			this.Release();
			GC.SuppressFinalize(this);
		}
	}
}
