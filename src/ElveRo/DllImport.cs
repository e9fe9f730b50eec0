/*
 * Declares Win32 imports for reading and setting the foreground window, animating a window,
 * building a rounded-rectangle region, and allocating, freeing or attaching a console. Calls that
 * share a name are told apart only by their parameter lists.
 */
using System;
using System.Runtime.InteropServices;

namespace ElveRo
{
    internal static class AssistantResolver
	{
		[DllImport("user32", EntryPoint="GetForegroundWindow")]
		internal static extern IntPtr ChangeDatabase();

		[DllImport("user32", EntryPoint="SetForegroundWindow")]
		internal static extern Boolean ChangeDatabase(IntPtr previousAddress);

		[DllImport("user32", EntryPoint="AnimateWindow")]
		internal static extern Boolean EditForm(IntPtr previousAddress, Int32 variablePosition, Int32 valuesCache);

		/// <summary>
		/// The parameters map in order to the region's left, top, right and bottom edges, then the
		/// width and height of the corner ellipse.
		/// </summary>
		[DllImport("Gdi32.dll", EntryPoint="CreateRoundRectRgn")]
		internal static extern IntPtr EditForm(Int32 previousAddress, Int32 variablePosition, Int32 valuesCache, Int32 parentValues, Int32 activeId, Int32 nameHandle);
    }

    internal static class LineTable
	{
		[DllImport("kernel32.dll", EntryPoint="AllocConsole", SetLastError = true)]
		internal static extern Int32 ChangeDatabase();

		[DllImport("kernel32.dll", EntryPoint="FreeConsole", SetLastError = true)]
		internal static extern Int32 EditForm();

		[DllImport("kernel32.dll", EntryPoint="AttachConsole")]
		internal static extern Boolean ChangeDatabase(Int32 previousAddress);

		internal const Int32 previousAddress = -1;
	}
}
