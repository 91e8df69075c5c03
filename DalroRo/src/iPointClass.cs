using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DalroRo;

/// <summary>
/// COM coclass wrapper; instances are created through COM, and ClassInterfaceType.None means the
/// runtime generates no class interface, so callers reach members only through _iPoint or iPoint.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("3A5B4F07-8171-4A04-A459-6AD28C05A936")]
public class iPointClass : _iPoint, iPoint {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(0x40030004)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object get_PointValue();

    /// <summary>
    /// Shares DispId with get_PointValue and set_PointValue, so late-bound callers see one
    /// PointValue property; let assigns a value and set assigns an object reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(0x40030004)]
    public virtual extern void let_PointValue([In] [MarshalAs(UnmanagedType.Struct)] ref object PointValue);

    /// <summary>
    /// The value is passed by ref but marked In, so changes made by the component are not copied
    /// back.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(0x40030004)]
    public virtual extern void set_PointValue([In] [MarshalAs(UnmanagedType.Struct)] ref object PointValue);
}
