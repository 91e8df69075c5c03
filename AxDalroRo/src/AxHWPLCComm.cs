/*
 * Hosts a COM ActiveX control, identified by its class id, as a Windows Forms control through
 * AxHost. AttachInterfaces casts the object from GetOcx to a typed interface kept in ocx, and
 * every property and Run forward to it, throwing InvalidActiveXStateException while ocx is null.
 * CreateSink connects an event multicaster to the control's event interface through a connection
 * point cookie, and DetachSink disconnects it.
 */
namespace AxDalroRo
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    ///This class contains the methods to host an ActiveX Control.
    ///</summary>
    [
     DesignTimeVisible(true) ]
    [System.Windows.Forms.AxHost.ClsidAttribute("{dc7d4109-11e8-494e-8600-b02afc572c51}")]
    public class AxHWPLCComm : AxHost
    {
        
        /// <summary>
        /// Typed view of the hosted control. It is null until AttachInterfaces succeeds, so each
        /// member below checks it before forwarding.
        /// </summary>
        private DalroRo.HWPLCComm___v0  ocx;
        
        /// <summary>
        /// Object handed to the connection point as the event sink for the control's events;
        /// created in CreateSink.
        /// </summary>
        private AxHWPLCCommEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the event connection made in CreateSink; DetachSink disconnects through it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The base constructor takes the same class id as ClsidAttribute, written without braces.
        /// </summary>
        public AxHWPLCComm() : 
                base("dc7d4109-11e8-494e-8600-b02afc572c51")
        {
        }
        
        /// <summary>
        /// Hidden from the property grid and, through the Hidden serialization setting, never
        /// written into designer code, so the value is only read from the live control.
        /// </summary>
        [Browsable(false)]
        [DispId(0x68030005)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DalroRo.HWPLCs HWPLCs
        {
            get
            {
                // The exception names the member and the kind of access, here a property read, so
                // the failure can be traced to this property.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HWPLCs", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HWPLCs;
            }
        }
        
        /// <summary>
        /// The DispId attributes give each member's dispatch id on the control's automation
        /// interface.
        /// </summary>
        [DispId(0x68030004)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CommPort
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CommPort;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CommPort = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x68030003)]
        public virtual int SampleTime
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SampleTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SampleTime;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SampleTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SampleTime = value;
            }
        }
        
        /// <summary>
        /// There is no setter, so callers can only read this flag.
        /// </summary>
        [DispId(0x68030002)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool RunFlag
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RunFlag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RunFlag;
            }
        }
        
        [DispId(0x68030001)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DalroRo.fBaudRate BaudRate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BaudRate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BaudRate = value;
            }
        }
        
        [DispId(0x68030000)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DalroRo.fProtrol CommProtrol
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CommProtrol", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CommProtrol;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CommProtrol", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CommProtrol = value;
            }
        }
        
        /// <summary>
        /// There is no setter, so callers can only read this code.
        /// </summary>
        [DispId(0x68030007)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ErrCode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ErrCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ErrCode;
            }
        }
        
        /// <summary>
        /// Forwards vRun unchanged, with the same null guard reported as a method call.
        /// </summary>
        public virtual void Run(bool vRun)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Run", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Run(vRun);
        }
        
        /// <summary>
        /// Any exception is swallowed, so a control whose event connection fails is still hosted
        /// but raises no events here, and cookie keeps its earlier value.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {

				// Create a new instance of our event multicaster class...
				//
                this.eventMulticaster = new AxHWPLCCommEventMulticaster(this);

                // Create a connection point, hooking up our event delegate class...
                //
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DalroRo.__HWPLCComm));

            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Exceptions from Disconnect, including a NullReferenceException when no cookie was ever
        /// created, are caught and ignored.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// If the object from GetOcx does not implement HWPLCComm___v0, the cast throws, the catch
        /// ignores it and ocx stays null, so later member calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((DalroRo.HWPLCComm___v0)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
