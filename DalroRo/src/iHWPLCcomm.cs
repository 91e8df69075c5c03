/*
 * Declares the COM interop surface of a PLC communication component. It covers a communication
 * object with port, baud rate, protocol, sample time and run control, a collection of PLCs, and
 * each PLC's list of variable objects. Apart from the sink helper, every method and accessor is an
 * extern InternalCall stub, so each call is forwarded to the COM object and matched by its DispId.
 * Data flows from HWPLCComm___v0.HWPLCs to a PLC made by AddPLC, then to points made by AddPoint,
 * which are read by index or written with SetPointValue and SetMulPointValue. Run starts or stops
 * communication, while RunFlag and ErrCode report its state.
 */
namespace DalroRo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Welmerix PLC Communication Object
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("69E4DF3D-ABA8-433F-858C-D018741E673E")]
    public interface HWPLCComm___v0
    {
        /// <summary>
        /// All PLC(s)
        /// </summary>
        [DispId(0x68030005)]
        HWPLCs HWPLCs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Run Communication
        /// </summary>
        /// <param name="vRun">True,Communication , False ,Stop</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void Run([In] bool vRun);

        /// <summary>
        /// Communication Port
        /// </summary>
        [DispId(0x68030004)]
        int CommPort { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In] set; }

        /// <summary>
        /// Communication Sample time
        /// </summary>
        [DispId(0x68030003)]
        int SampleTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [param: In] set; }

        /// <summary>
        /// Communication run flag
        /// </summary>
        [DispId(0x68030002)]
        bool RunFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; }

        /// <summary>
        /// Communication baud rate
        /// </summary>
        [DispId(0x68030001)]
        fBaudRate BaudRate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [param: In] set; }

        /// <summary>
        /// Communication Protrol 
        /// </summary>
        [DispId(0x68030000)]
        fProtrol CommProtrol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In] set; }

        /// <summary>
        /// Communication run err code
        /// </summary>
        [DispId(0x68030007)]
        int ErrCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get; }
    }

    /// <summary>
    /// Hidden interface for one PLC, covering its address, name and list of variable objects, plus
    /// writes of point values and of the clock. HWPLC___v1 declares the same members with the same
    /// DispIds under another GUID.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("4F41BF91-2E75-4195-BD43-5C8DBEFC83F2")]
    public interface HWPLC___v0
    {
        /// <summary>
        /// PLCAddress and PLCName use 0x4003 DispIds, the prefix also used by the variable object's
        /// PointValue, unlike the 0x6803 ids of PointCount and the indexer.
        /// </summary>
        [DispId(0x40030000)]
        int PLCAddress { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)] [param: In] set; }
        /// <summary>
        /// Both accessors marshal the name as a BSTR.
        /// </summary>
        [DispId(0x40030001)]
        string PLCName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030001)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030001)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Set Point Value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void SetPointValue([In] int PointIndex, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);

        /// <summary>
        /// Add a new variable
        /// </summary>
        /// <param name="PointAddress">Variable address;same as Monitor studio</param>
        /// <param name="PointName">Variable name</param>
        /// <param name="PointNote">Variable Note</param>
        /// <param name="PointType">Varuable Type,same as 'VarType'</param>
        /// <returns>A new  varuable object</returns>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        iPoint AddPoint([In, MarshalAs(UnmanagedType.BStr)] string PointAddress, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointName, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointNote, [In, Out, Optional] ref VarType PointType, [In, Out, Optional, DefaultParameterValue(0)] ref int Decimaldigits);

        /// <summary>
        /// Get Variable Object 
        /// </summary>
        /// <param name="PointIndex">varuable object Index,start vith 1</param>
        /// <returns>iPoint Variable Object</returns>
        [IndexerName("iPoints")]
        [DispId(0x68030002)]
        iPoint this[[In] int PointIndex] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Count of Variable  Object
        /// </summary>
        [DispId(0x68030001)]
        int PointCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; }

        /// <summary>
        /// Remove a Variable 
        /// </summary>
        /// <param name="PointIndex">varuable object Index,start vith 1</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        void RemovePoint([In] int PointIndex);

        /// <summary>
        /// The enumerator comes back as a bare IUnknown rather than an IEnumerator, so a caller
        /// must query it for an enumeration interface itself. The collection types below use the
        /// DispId -4 marshaller instead.
        /// </summary>
        [DispId(0x68030000)]
        object NewEnum
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// set data value to plc directly
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000C)]
        void SetMulPointValue([In, Out] ref Array PointIndex, [In, Out] ref Array Value);

        /// <summary>
        /// Set Current system Clock To PLC
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        void SetPLCClock();
    }

    /// <summary>
    /// Member for member the same as HWPLC___v0, including every DispId and marshalling attribute;
    /// only the GUID differs.
    /// </summary>
    [ComImport, Guid("A4B0FE6C-7BDC-4356-9C50-799F5CDBAC0E"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface HWPLC___v1
    {
        [DispId(0x40030000)]
        int PLCAddress { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)] [param: In] set; }
        [DispId(0x40030001)]
        string PLCName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030001)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030001)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void SetPointValue([In] int PointIndex, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
        /// <summary>
        /// The four trailing ref parameters are Optional, so COM-aware callers may omit them, and
        /// only Decimaldigits has an explicit default of 0. Because they are In/Out, any of them
        /// may come back changed by the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        iPoint AddPoint([In, MarshalAs(UnmanagedType.BStr)] string PointAddress, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointName, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointNote, [In, Out, Optional] ref VarType PointType, [In, Out, Optional, DefaultParameterValue(0)] ref int Decimaldigits);
        [IndexerName("iPoints"), DispId(0x68030002)]
        iPoint this[[In] int PointIndex] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030001)]
        int PointCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        void RemovePoint([In] int PointIndex);

        [DispId(0x68030000)]
        object NewEnum
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        /// <summary>
        /// Both arrays are passed by reference as SAFEARRAYs and marked In/Out, so the component
        /// may replace either one during the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000C)]
        void SetMulPointValue([In, Out] ref Array PointIndex, [In, Out] ref Array Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        void SetPLCClock();
    }

    /// <summary>
    /// Dual dispatch interface of the communication object. Only Run is declared here, so the other
    /// settings are reached through HWPLCComm___v0.
    /// </summary>
    [ComImport, Guid("2066A165-4B69-4394-8BCC-E0F182FD8635"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _HWPLCComm
    {
        /// <summary>
        /// Shares DispId 0x60030006 with HWPLCComm___v0.Run and HWPLCCommClass.Run.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void Run([In] bool vRun);
    }

    /// <summary>
    /// Dual interface of the PLC collection. It redeclares GetEnumerator with new so that foreach
    /// over it goes through the COM enumerator at DispId -4.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C5E7D7CE-AD8B-4EFB-B75B-8C000B6E00B2")]
    public interface _HWPLCs : System.Collections.IEnumerable
    {
        /// <summary>
        /// PLCName is an optional In/Out BSTR, so callers may omit it. The returned HWPLC is the
        /// way in to that PLC's points.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HWPLC AddPLC([In] int PLCAddress, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PLCName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void PLCRemove([In] int PLCIndex);

        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaller wraps the returned
        /// IEnumVARIANT as a managed IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Members are the codes transferred through CommProtrol. They run in sequence from 0 to 5, so
    /// any other int names no member here.
    /// </summary>
    [Guid("432A9C59-EAF5-4248-903C-51FE4FC1D275")]
    public enum fProtrol
    {
        /// <summary>
        /// The numbers, not the names, are what the component receives, so changing a member's
        /// value changes the protocol it selects.
        /// </summary>
        ModbusRtu = 0,
        ModbusAscii = 1,
        ModbusTcp = 2,
        Hostlink = 3,
        Fins = 4,
        Profibus = 5,
    }

    /// <summary>
    /// Members are ordinal codes, not bit rates. Baud9600 is 3, so casting 9600 to fBaudRate gives
    /// an unnamed value rather than 9600 baud.
    /// </summary>
    [Guid("471150EB-E6F0-42D9-AAFA-E1A07967FBE2")]
    public enum fBaudRate
    {
        Baud1200 = 0,
        Baud2400 = 1,
        Baud4800 = 2,
        Baud9600 = 3,
        Baud19200 = 4,
        Baud38400 = 5,
        Baud57600 = 6,
        Baud115200 = 7,
    }

    /// <summary>
    /// Event sink helper for the __HWPLCComm source interface. It has no class interface of its own
    /// and holds only a cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __HWPLCComm_SinkHelper : __HWPLCComm
    {
        /// <summary>
        /// In the COM connection point pattern, the cookie is the value Advise returns and Unadvise
        /// needs. This class only stores it, in a public field.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink.
        /// </summary>
        internal __HWPLCComm_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Coclass of the communication object. ComSourceInterfaces names __HWPLCComm as its event
    /// source in the null-delimited list form, which is why the string ends in two null characters.
    /// Only Run is declared in the class body.
    /// </summary>
    [ComImport, Guid("DC7D4109-11E8-494E-8600-B02AFC572C51"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DalroRo.__HWPLCComm\0\0"), TypeLibType(TypeLibTypeFlags.FControl)]
    public class HWPLCCommClass : _HWPLCComm, HWPLCComm, __HWPLCComm_Event
    {
        /// <summary>
        /// Extern with InternalCall, so the runtime routes the call to the COM object, matched by
        /// DispId 0x60030006.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void Run([In] bool vRun);
    }

    /// <summary>
    /// Coclass of a single PLC. It exposes the five dispatch methods of _HWPLC as extern stubs with
    /// the same DispIds.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1A820105-A5CD-4168-88FB-278AD44C9563")]
    public class HWPLCClass : _HWPLC, HWPLC
    {
        /// <summary>
        /// Value is an In/Out VARIANT, so the component may write back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void SetPointValue([In] int PointIndex, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern iPoint AddPoint([In, MarshalAs(UnmanagedType.BStr)] string PointAddress, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointName, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointNote, [In, Out, Optional] ref VarType PointType, [In, Out, Optional, DefaultParameterValue(0)] ref int Decimaldigits);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern void RemovePoint([In] int PointIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000C)]
        public virtual extern void SetMulPointValue([In, Out] ref Array PointIndex, [In, Out] ref Array Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern void SetPLCClock();
    }

    /// <summary>
    /// Coclass of the PLC collection. It lists IEnumerable directly as well as through _HWPLCs, so
    /// it can be used in foreach.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E98157A6-99DA-4808-A5CD-65C59AE11D8B")]
    public class HWPLCsClass : _HWPLCs, HWPLCs, System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HWPLC AddPLC([In] int PLCAddress, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PLCName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern void PLCRemove([In] int PLCIndex);
        /// <summary>
        /// Uses the same DispId -4 and marshaller as _HWPLCs.GetEnumerator, so enumeration yields
        /// whatever the COM enumerator returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Dual dispatch interface of a PLC that holds only the five methods. PLCAddress, PLCName, the
    /// indexer, PointCount and NewEnum are declared on HWPLC___v0 and HWPLC___v1.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("480ADCC6-AA9E-4E9F-8837-EE4F7D134221")]
    public interface _HWPLC
    {
        /// <summary>
        /// DispIds match HWPLC___v0 and HWPLCClass one for one, from 0x60030006 to 0x60030010.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void SetPointValue([In] int PointIndex, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        iPoint AddPoint([In, MarshalAs(UnmanagedType.BStr)] string PointAddress, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointName, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string PointNote, [In, Out, Optional] ref VarType PointType, [In, Out, Optional, DefaultParameterValue(0)] ref int Decimaldigits);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        void RemovePoint([In] int PointIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000C)]
        void SetMulPointValue([In, Out] ref Array PointIndex, [In, Out] ref Array Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        void SetPLCClock();
    }

    /// <summary>
    /// Data type of Devices
    /// </summary>
    [Guid("D4CE511D-0729-4131-B8E1-B73DF42FF4D5")]
    public enum VarType
    {
        /// <summary>
        /// Codes from 0 to 5 passed as AddPoint's optional PointType. Since Bit is 0,
        /// default(VarType) is Bit.
        /// </summary>
        Bit = 0,
        Byte = 1,
        Word = 2,
        Integer = 3,
        Real = 4,
        Text = 5,
    }
}
