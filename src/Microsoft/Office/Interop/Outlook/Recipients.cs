/*
 * Declares the COM recipient collection, found by its GUID, which can be enumerated.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier]
    [Guid("0006303B-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    [ComImport]
    public interface Recipients : IEnumerable
    {
        /// <summary>
        /// Add takes a name marshalled as a BSTR and returns the new Recipient interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(111), MethodImpl(MethodImplOptions.InternalCall)]
        Recipient Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
