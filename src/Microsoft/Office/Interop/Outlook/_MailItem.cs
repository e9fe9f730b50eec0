/*
 * Declares mail item members reached through COM by their DispIds: subject, HTML body, body
 * format, the attachment and recipient collections, and Display. Each DispId must match the COM
 * type for the call to reach the right member.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("00063034-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface _MailItem
    {
        /// <summary>
        /// This property is read-only; items are added through the returned Attachments.Add.
        /// </summary>
        [DispId(63509)]
        Attachments Attachments { [DispId(63509), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(55)]
        string Subject { [DispId(55), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(55), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Modal is an optional VARIANT argument and may be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(61606)]
        void Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);
        [DispId(62468)]
        string HTMLBody { [DispId(62468), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(62468), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// This property is read-only; recipients are added through the returned Recipients.Add.
        /// </summary>
        [DispId(63508)]
        Recipients Recipients { [MethodImpl(MethodImplOptions.InternalCall), DispId(63508)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Reads and writes the OlBodyFormat values declared alongside.
        /// </summary>
        [DispId(64073)]
        OlBodyFormat BodyFormat { [DispId(64073), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(64073)] [param: In] set; }
    }
}
