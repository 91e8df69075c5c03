namespace DalroRo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Welmerix PLC Communication Object. Created through HWPLCCommClass; the settings are reached
    /// through HWPLCComm___v0.
    /// </summary>
    [ComImport, Guid("2066A165-4B69-4394-8BCC-E0F182FD8635"), CoClass(typeof(HWPLCCommClass))]
    public interface HWPLCComm : _HWPLCComm, __HWPLCComm_Event
    {
    }

    /// <summary>
    /// A controller, created through HWPLCClass.
    /// </summary>
    [ComImport, Guid("480ADCC6-AA9E-4E9F-8837-EE4F7D134221"), CoClass(typeof(HWPLCClass))]
    public interface HWPLC : _HWPLC
    {
    }

    /// <summary>
    /// The controller collection, created through HWPLCsClass.
    /// </summary>
    [ComImport, Guid("C5E7D7CE-AD8B-4EFB-B75B-8C000B6E00B2"), CoClass(typeof(HWPLCsClass))]
    public interface HWPLCs : _HWPLCs
    {
    }

    /// <summary>
    /// Variable Object, created through iPointClass.
    /// </summary>
    [ComImport, Guid("02170D7A-8DDE-427F-A672-20951CFCEC7E"), CoClass(typeof(iPointClass))]
    public interface iPoint : _iPoint
    {
    }

    /// <summary>
    /// Event source of the communication object. It declares no events; its IID is the one that
    /// __HWPLCComm_EventProvider.Init looks up.
    /// </summary>
    [ComImport, Guid("285E69F1-675C-46A8-8F75-3FD12DEDA541"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __HWPLCComm
    {
    }

    /// <summary>
    /// Managed event interface of __HWPLCComm, served by __HWPLCComm_EventProvider.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(__HWPLCComm), typeof(__HWPLCComm_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __HWPLCComm_Event
    {
    }
}
