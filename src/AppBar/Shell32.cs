using System;
using System.Runtime.InteropServices;

namespace AppBar
{
	// The Windows shell's appbar manager; stubs/Shell32.cs stands in for it where there is no shell32
	internal static class Shell32
	{
		/// <summary>
		/// The return value depends on the message; here it is read only for ABM_SETAUTOHIDEBAR,
		/// where nonzero means success.
		/// </summary>
		[DllImport("shell32.dll")]
		public static extern UIntPtr SHAppBarMessage(uint dwMessage, ref APPBARDATA pData);
	}
}
