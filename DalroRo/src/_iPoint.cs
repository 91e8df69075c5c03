/*
 * Declares the dual dispatch interface of a variable object. Its one property carries the value as
 * a VARIANT through separate get, let and set accessors.
 */
namespace DalroRo
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Variable Object
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("02170D7A-8DDE-427F-A672-20951CFCEC7E")]
    public interface _iPoint
    {
        /// <summary>
        /// Variable object value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x40030004)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_PointValue();
        /// <summary>
        /// Let and set both use the getter's DispId. COM tells them apart by invoke kind: property
        /// put for let and put-by-reference for set. All three accessors must keep this same id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x40030004)]
        void let_PointValue([In, MarshalAs(UnmanagedType.Struct)] ref object PointValue);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x40030004)]
        void set_PointValue([In, MarshalAs(UnmanagedType.Struct)] ref object PointValue);
    }
}
