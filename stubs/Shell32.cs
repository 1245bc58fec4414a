// Stand-in for shell32's SHAppBarMessage, the Windows shell's appbar manager, which Mono does not have.
// PASS_ToolBar.csproj compiles it instead of AppBar/Shell32.cs where the OS is not Windows.
// It keeps the shell's own books for the messages that ApplicationDesktopToolbar sends:
// the registered bars and the rectangles they reserve, and one auto-hide bar an edge.

using System;
using System.Collections.Generic;

namespace AppBar
{
	internal static class Shell32
	{
		// Each registered bar with the edge and rectangle that it reserves
		private static Dictionary<IntPtr, APPBARDATA> bars = new Dictionary<IntPtr, APPBARDATA>();
		// The auto-hide bar of each edge, by AppBarEdges value
		private static IntPtr[] autoHideBars = new IntPtr[4];

		/// <summary>
		/// Sends no ABN_ notifications and ignores uCallbackMessage, unlike the shell, which
		/// notifies registered bars when positions or states change.
		/// </summary>
		public static UIntPtr SHAppBarMessage(uint dwMessage, ref APPBARDATA pData)
		{
			if (dwMessage != ApplicationDesktopToolbar.ABM_NEW && !bars.ContainsKey(pData.hWnd))
				return UIntPtr.Zero;
			switch (dwMessage)
			{
				case ApplicationDesktopToolbar.ABM_NEW:
					if (bars.ContainsKey(pData.hWnd))
						return UIntPtr.Zero;
					bars[pData.hWnd] = new APPBARDATA();
					return (UIntPtr)1;

				case ApplicationDesktopToolbar.ABM_REMOVE:
					bars.Remove(pData.hWnd);
					for (int i = 0; i < autoHideBars.Length; i++)
						if (autoHideBars[i] == pData.hWnd)
							autoHideBars[i] = IntPtr.Zero;
					return (UIntPtr)1;

				case ApplicationDesktopToolbar.ABM_QUERYPOS:
				case ApplicationDesktopToolbar.ABM_SETPOS:
					// Move the proposed rectangle off those that other bars reserve on the same edge
					foreach (KeyValuePair<IntPtr, APPBARDATA> bar in bars)
					{
						RECT rc = bar.Value.rc;
						if (bar.Key == pData.hWnd || bar.Value.uEdge != pData.uEdge
							|| rc.right <= rc.left || rc.bottom <= rc.top)
							continue;
						switch ((AppBarEdges)pData.uEdge)
						{
							case AppBarEdges.ABE_LEFT: pData.rc.left = Math.Max(pData.rc.left, rc.right); break;
							case AppBarEdges.ABE_TOP: pData.rc.top = Math.Max(pData.rc.top, rc.bottom); break;
							case AppBarEdges.ABE_RIGHT: pData.rc.right = Math.Min(pData.rc.right, rc.left); break;
							case AppBarEdges.ABE_BOTTOM: pData.rc.bottom = Math.Min(pData.rc.bottom, rc.top); break;
						}
					}
					if (dwMessage == ApplicationDesktopToolbar.ABM_SETPOS)
						bars[pData.hWnd] = pData;
					return (UIntPtr)1;

				case ApplicationDesktopToolbar.ABM_SETAUTOHIDEBAR:
					IntPtr holder = autoHideBars[pData.uEdge];
					if (pData.lParam != IntPtr.Zero)
					{
						if (holder != IntPtr.Zero && holder != pData.hWnd)
							return UIntPtr.Zero;
						autoHideBars[pData.uEdge] = pData.hWnd;
					}
					else if (holder == pData.hWnd)
						autoHideBars[pData.uEdge] = IntPtr.Zero;
					return (UIntPtr)1;
			}
			return UIntPtr.Zero;
		}
	}
}
