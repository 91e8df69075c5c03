namespace AxDalroRo
{
    /// <summary>
    /// COM clients see only the implemented interface, not a generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxHWPLCCommEventMulticaster : DalroRo.__HWPLCComm
    {
        private AxHWPLCComm parent;
        public AxHWPLCCommEventMulticaster(AxHWPLCComm parent)
        {
            // Stores the given control; nothing else in this class assigns it.
            this.parent = parent;
        }
    }
}
