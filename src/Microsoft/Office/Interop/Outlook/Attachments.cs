/*
 * Declares the COM attachment collection by its GUID as an embedded interop type. It can be
 * enumerated, and its one declared member is Add.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier]
    [ComImport]
    [DefaultMember("Item")]
    [Guid("0006303C-0000-0000-C000-000000000046")]
    public interface Attachments : IEnumerable
    {
        /// <summary>
        /// Add is dispatched by DispId 101. Type, Position and DisplayName are optional VARIANT
        /// arguments that callers may leave out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [Optional, In, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }
}
