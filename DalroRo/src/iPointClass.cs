namespace DalroRo;

/// <summary>
/// COM coclass wrapper; instances are created through COM, and ClassInterfaceType.None means the runtime
/// generates no class interface, so callers reach members only through _iPoint or iPoint.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ComImport()]
[System.Runtime.InteropServices.Guid("3A5B4F07-8171-4A04-A459-6AD28C05A936")]
public class iPointClass : DalroRo._iPoint, DalroRo.iPoint {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1073938436)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    public virtual extern object get_PointValue();

    /// <summary>
    /// Shares DispId with get_PointValue and set_PointValue, so late-bound callers see one
    /// PointValue property; let assigns a value and set assigns an object reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1073938436)]
    public virtual extern void let_PointValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object PointValue);

    /// <summary>
    /// The value is passed by ref but marked In, so changes made by the component are not copied
    /// back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1073938436)]
    public virtual extern void set_PointValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object PointValue);
}
