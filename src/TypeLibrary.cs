/*
 * Declares COM interop types through which managed code drives two kinds of USB device and
 * receives their events. Calls go out through dual interfaces whose members run in native code,
 * and notifications come back through source interfaces keyed by DispId. PowerMic2Obj and
 * VecFootPedal each join a call interface with an _Event interface, so new creates the ComImport
 * class and += reaches an event provider. Each provider forwards add and remove to its own add_
 * and remove_ methods and keeps a connection point and sink helpers with advise cookies, which
 * Finalize unadvises under a lock. Each tag-prefixed enum repeats the values of its untagged twin.
 */
namespace USBMGRLib
{
    /// <summary>
    /// Call interface of the microphone device. As a dual ComImport interface, its members are
    /// reached early-bound through vtable slots in declaration order, after the IDispatch slots,
    /// and late-bound through IDispatch by DispId. Reordering these members breaks early-bound
    /// calls, and changing a DispId breaks late-bound ones.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("08A32A07-3FAB-43FE-915C-312C5E066DBA")]
    public interface IPowerMicII : USBMGRLib.IUSBDeviceAttr
    {
        /// <summary>
        /// There is no managed body. The runtime forwards the call to the COM object, and a failing
        /// HRESULT from the native side surfaces as an exception rather than as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ushort IsConnected();
        /// <summary>
        /// The state crosses as the enum's underlying int. Any MicLedStateType value, including a
        /// cast number outside the four names, reaches the native side unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLedState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.MicLedStateType")] USBMGRLib.MicLedStateType state);
        /// <summary>
        /// Takes no arguments and returns nothing. Among these types, the only scan data handed
        /// back is what the ScanFinished event delivers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Scan();
    }

    /// <summary>
    /// Read-only description of one device, handed to the DeviceConnected and DeviceRemoved
    /// handlers. Unlike the other interfaces it is also FNonExtensible, which declares that its
    /// dispatch members are fixed to the ones listed. Every member is a getter, so nothing here
    /// changes the device.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("B065065B-46B7-4600-9432-2250F97B2304")]
    public interface IUSBDevice : USBMGRLib.IUSBDeviceAttr
    {
        /// <summary>
        /// The marshaller copies the returned BSTR into a managed string and frees the native one,
        /// so the caller owns only the managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ProductString
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The three IDs are 16-bit unsigned values, from 0 to 65535. DispIds 1 to 5 here and 10 to
        /// 11 below need not be contiguous, but each must stay as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ushort VendorID
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ushort VersionNumber
        {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ushort ProductID
        {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string Manufacturer
        {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Marshalled as IDispatch and typed as object, so using it needs a cast to a known
        /// interface or late binding. A cast to an interface the object does not support throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        object USBDeviceObject
        {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The value maps onto USBDevicesType by number, so 3 reads as usbdevVecPedal. A number
        /// with no name still fits in the enum and prints as that number.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.USBDevicesType")]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        USBMGRLib.USBDevicesType USBDeviceType
        {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.USBDevicesType")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Declares no members and works only as a common base type. IPowerMicII, IUSBDevice and
    /// IVecFootPedal all derive from it, and it adds nothing to them.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("CC5FF232-8908-4CCE-9D22-4BDAB0240E0A")]
    public interface IUSBDeviceAttr
    {
    }

    /// <summary>
    /// Call interface of the pedal device, with IsConnected as its only member, at DispId 10 like
    /// the microphone's. VecFootPedal shares this GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("EBFF9F40-0B92-4A0F-B2B7-36D7DFD24382")]
    public interface IVecFootPedal : USBMGRLib.IUSBDeviceAttr
    {
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ushort IsConnected();
    }

    /// <summary>
    /// Two states: 0 means released and 1 means pressed, so a test against zero tells them apart.
    /// </summary>
    public enum MicButtonStateType
    {
        micbtnReleased = 0,
        micbtnPressed = 1,
    }

    /// <summary>
    /// Every value is a multiple of 256. micLedGreenRed, 768, is the sum of micLedGreen, 512, and
    /// micLedRed, 256, so it has both of their bits set.
    /// </summary>
    public enum MicLedStateType
    {
        micLedGreenRed = 768,
        micLedGreen = 512,
        micLedRed = 256,
        micLedOff = 0,
    }

    /// <summary>
    /// Each button is a different power of two from 1 to 1024, which is bits 0 through 10. A code
    /// can therefore be tested with a bitwise AND: (code &amp; BTN_SCAN) != 0 holds for 1024 but
    /// not for 4. The enum has no Flags attribute, so ToString on a combined value such as 1028
    /// prints the number, not the names.
    /// </summary>
    public enum PMII_MICBUTTONS
    {
        BTN_TRANSCRIBE = 1,
        BTN_TABBACKWARD = 2,
        BTN_DICTATE = 4,
        BTN_TABFORWARD = 8,
        BTN_REWIND = 16,
        BTN_FASTFORWARD = 32,
        BTN_STOPPLAY = 64,
        BTN_CUSTOMLEFT = 128,
        BTN_ENTERSELECT = 256,
        BTN_CUSTOMRIGHT = 512,
        BTN_SCAN = 1024,
    }

    /// <summary>
    /// Four consecutive numbers, 36608 through 36611, one each for button, scanner, connected and
    /// disconnected.
    /// </summary>
    public enum PMII_WINMSGS
    {
        WINMSG_POWERMICII_BUTTON = 36608,
        WINMSG_POWERMICII_SCANNER = 36609,
        WINMSG_POWERMICII_CONNECTED = 36610,
        WINMSG_POWERMICII_DISCONNECTED = 36611,
    }

    /// <summary>
    /// Shares IPowerMicII's GUID. The CoClass attribute lets new PowerMic2Obj() create a
    /// PowerMic2ObjClass, and one reference then offers both the call methods and the six events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("08A32A07-3FAB-43FE-915C-312C5E066DBA")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(USBMGRLib.PowerMic2ObjClass))]
    public interface PowerMic2Obj : USBMGRLib.IPowerMicII, USBMGRLib._IPowerMicIIEvents_Event
    {
    }

    /// <summary>
    /// The creatable class. Its GUID is the class ID used to create the COM object, and
    /// ClassInterfaceType.None gives it no class interface of its own. ComSourceInterfaces names
    /// _IPowerMicIIEvents as the event source, and the name list ends with two nulls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("51B57AD3-CB44-43B9-B62A-DEE9707F65BF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("USBMGRLib._IPowerMicIIEvents\0\0")]
    public class PowerMic2ObjClass : IPowerMicII, USBMGRLib.PowerMic2Obj, USBMGRLib._IPowerMicIIEvents_Event
    {
        /// <summary>
        /// extern with InternalCall: no managed body, and the runtime routes each call to the
        /// wrapped COM object through the matching interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ushort IsConnected();

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetLedState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.MicLedStateType")] USBMGRLib.MicLedStateType state);

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Scan();

        /// <summary>
        /// The events are extern as well. Adding a handler goes through the runtime to
        /// _IPowerMicIIEvents_EventProvider, so handlers must be attached before notifications can
        /// reach managed code.
        /// </summary>
        public virtual extern event USBMGRLib._IPowerMicIIEvents_ConnectedEventHandler Connected;

        public virtual extern event USBMGRLib._IPowerMicIIEvents_RemovedEventHandler Removed;

        public virtual extern event USBMGRLib._IPowerMicIIEvents_ButtonPressEventHandler ButtonPress;

        public virtual extern event USBMGRLib._IPowerMicIIEvents_ButtonReleaseEventHandler ButtonRelease;

        public virtual extern event USBMGRLib._IPowerMicIIEvents_ScanStartedEventHandler ScanStarted;

        public virtual extern event USBMGRLib._IPowerMicIIEvents_ScanFinishedEventHandler ScanFinished;
    }

    /// <summary>
    /// Two codes, 1 for started and 2 for complete. Zero has no name, so default(SCAN_EVENTS)
    /// prints as 0.
    /// </summary>
    public enum SCAN_EVENTS
    {
        SCAN_STARTED = 1,
        SCAN_COMPLETE = 2,
    }

    /// <summary>
    /// Numbered 0 to 3 with usbdevUnknown at 0, so default(USBDevicesType), and any field not yet
    /// set, reads as unknown.
    /// </summary>
    public enum USBDevicesType
    {
        usbdevUnknown = 0,
        usbdevPowerMic2 = 1,
        usbdevPowerMic2Scanner = 2,
        usbdevVecPedal = 3,
    }

    /// <summary>
    /// Distinct bits declared out of numeric order: in value order they run left 1, middle 2, right
    /// 4. Code that switches on them should go by name, not by position.
    /// </summary>
    public enum VECPEDAL
    {
        PEDAL_LEFT = 1,
        PEDAL_RIGHT = 4,
        PEDAL_MIDDLE = 2,
    }

    /// <summary>
    /// Same pattern as PowerMic2Obj: new VecFootPedal() creates a VecFootPedalClass, and the
    /// reference offers IsConnected plus four events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EBFF9F40-0B92-4A0F-B2B7-36D7DFD24382")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(USBMGRLib.VecFootPedalClass))]
    public interface VecFootPedal : USBMGRLib.IVecFootPedal, USBMGRLib._IVecFootPedalEvents_Event
    {
    }

    /// <summary>
    /// Its GUID is the pedal's class ID. ComSourceInterfaces names _IVecFootPedalEvents as the only
    /// event source.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8C88F1A8-2DB8-46A1-8B5E-1FA1857D29B3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("USBMGRLib._IVecFootPedalEvents\0\0")]
    public class VecFootPedalClass : IVecFootPedal, USBMGRLib.VecFootPedal, USBMGRLib._IVecFootPedalEvents_Event
    {
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ushort IsConnected();

        /// <summary>
        /// Adding a handler to any of these four events is routed through
        /// _IVecFootPedalEvents_EventProvider.
        /// </summary>
        public virtual extern event USBMGRLib._IVecFootPedalEvents_ConnectedEventHandler Connected;

        public virtual extern event USBMGRLib._IVecFootPedalEvents_RemovedEventHandler Removed;

        public virtual extern event USBMGRLib._IVecFootPedalEvents_PedalPressEventHandler PedalPress;

        public virtual extern event USBMGRLib._IVecFootPedalEvents_PedalReleaseEventHandler PedalRelease;
    }

    /// <summary>
    /// Source interface: the COM object calls these members on a sink, and DispIds 1 to 6 tell the
    /// events apart, so they must not change. Managed code subscribes through
    /// _IPowerMicIIEvents_Event instead of implementing this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("B7F8E63C-B0A2-435A-82DB-39DE23E0C306")]
    public interface _IPowerMicIIEvents
    {
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connected();

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Removed();

        /// <summary>
        /// btncode arrives as one PMII_MICBUTTONS value. ButtonRelease below carries the same type,
        /// so a handler can pair a press with its release by comparing codes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ButtonPress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.PMII_MICBUTTONS")] USBMGRLib.PMII_MICBUTTONS btncode);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ButtonRelease([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.PMII_MICBUTTONS")] USBMGRLib.PMII_MICBUTTONS btncode);

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScanStarted();

        /// <summary>
        /// pbstrData arrives as a BSTR and is converted to a managed string. pbSuccess is a plain
        /// int passed by value despite its prefix, so a handler cannot write back through it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScanFinished([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pbstrData, [System.Runtime.InteropServices.InAttribute()] int pbSuccess);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of COM. Each parameter list matches its
    /// source method one for one, so a handler receives the same arguments the source method is
    /// given.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPowerMicIIEvents_ButtonPressEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.PMII_MICBUTTONS")] USBMGRLib.PMII_MICBUTTONS btncode);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPowerMicIIEvents_ButtonReleaseEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.PMII_MICBUTTONS")] USBMGRLib.PMII_MICBUTTONS btncode);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPowerMicIIEvents_ConnectedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPowerMicIIEvents_RemovedEventHandler();

    /// <summary>
    /// Same parameters as ScanFinished on _IPowerMicIIEvents: a converted string followed by an
    /// int.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPowerMicIIEvents_ScanFinishedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pbstrData, [System.Runtime.InteropServices.InAttribute()] int pbSuccess);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPowerMicIIEvents_ScanStartedEventHandler();

    /// <summary>
    /// ComEventInterface ties this interface to the source interface _IPowerMicIIEvents and to its
    /// provider class. When a handler is added through it on a COM object, the runtime creates that
    /// provider and calls its add accessor.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(USBMGRLib._IPowerMicIIEvents), typeof(USBMGRLib._IPowerMicIIEvents_EventProvider))]
    public interface _IPowerMicIIEvents_Event
    {
        event USBMGRLib._IPowerMicIIEvents_ConnectedEventHandler Connected;

        event USBMGRLib._IPowerMicIIEvents_RemovedEventHandler Removed;

        event USBMGRLib._IPowerMicIIEvents_ButtonPressEventHandler ButtonPress;

        event USBMGRLib._IPowerMicIIEvents_ButtonReleaseEventHandler ButtonRelease;

        event USBMGRLib._IPowerMicIIEvents_ScanStartedEventHandler ScanStarted;

        event USBMGRLib._IPowerMicIIEvents_ScanFinishedEventHandler ScanFinished;
    }

    internal sealed partial class _IPowerMicIIEvents_EventProvider
    {
        /// <summary>
        /// Explicit implementation: the accessor only passes value on to add_Connected or
        /// remove_Connected. The event is therefore reachable only through
        /// _IPowerMicIIEvents_Event, and the connection work happens in those methods.
        /// </summary>
        event USBMGRLib._IPowerMicIIEvents_ConnectedEventHandler USBMGRLib._IPowerMicIIEvents_Event.Connected
        {
            add { this.add_Connected(value); }
            remove { this.remove_Connected(value); }
        }

        event USBMGRLib._IPowerMicIIEvents_RemovedEventHandler USBMGRLib._IPowerMicIIEvents_Event.Removed
        {
            add { this.add_Removed(value); }
            remove { this.remove_Removed(value); }
        }

        event USBMGRLib._IPowerMicIIEvents_ButtonPressEventHandler USBMGRLib._IPowerMicIIEvents_Event.ButtonPress
        {
            add { this.add_ButtonPress(value); }
            remove { this.remove_ButtonPress(value); }
        }

        event USBMGRLib._IPowerMicIIEvents_ButtonReleaseEventHandler USBMGRLib._IPowerMicIIEvents_Event.ButtonRelease
        {
            add { this.add_ButtonRelease(value); }
            remove { this.remove_ButtonRelease(value); }
        }

        event USBMGRLib._IPowerMicIIEvents_ScanStartedEventHandler USBMGRLib._IPowerMicIIEvents_Event.ScanStarted
        {
            add { this.add_ScanStarted(value); }
            remove { this.remove_ScanStarted(value); }
        }

        event USBMGRLib._IPowerMicIIEvents_ScanFinishedEventHandler USBMGRLib._IPowerMicIIEvents_Event.ScanFinished
        {
            add { this.add_ScanFinished(value); }
            remove { this.remove_ScanFinished(value); }
        }

        /// <summary>
        /// Unadvises every helper and releases the connection point, so that the next add starts
        /// over with Init. The fields are cleared first, and nothing thrown here leaves it.
        /// </summary>
        public void Finalize()
        {
            // Locks on the provider itself. Two Finalize calls on the same instance run one after
            // the other, and the second finds m_ConnectionPoint null and does nothing.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Both references are copied into locals before the fields are nulled, so the
                    // loop and the release below still reach them.
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = this.m_ConnectionPoint;
                    System.Collections.ArrayList sinkHelpers = this.m_aEventSinkHelpers;
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                    // Each helper's m_dwCookie identifies its subscription at the connection
                    // point. An exception from any Unadvise ends the loop and skips the release
                    // below, and the catch then discards it.
                    foreach (USBMGRLib._IPowerMicIIEvents_SinkHelper sinkHelper in sinkHelpers)
                        connectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Drops the runtime wrapper's reference to the connection point. The local is
                    // not touched after this call.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Paired with the Enter placed before try, this releases the lock on every path,
                // including a swallowed exception.
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Source interface for device arrival and removal. Each event passes the device as IUSBDevice,
    /// at DispIds 1 and 2.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("DA96B575-8D7F-4180-8B3F-FABB6A8D9F62")]
    public interface _IUSBDeviceMgrEvents
    {
        /// <summary>
        /// The device is marshalled as an interface pointer, so the handler gets a wrapper from
        /// which it can read ProductString, the IDs and USBDeviceType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeviceConnected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] USBMGRLib.IUSBDevice pDevice);

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeviceRemoved([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] USBMGRLib.IUSBDevice pDevice);
    }

    /// <summary>
    /// Parameter lists match DeviceConnected and DeviceRemoved, so a handler receives the
    /// IUSBDevice wrapper directly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUSBDeviceMgrEvents_DeviceConnectedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] USBMGRLib.IUSBDevice pDevice);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUSBDeviceMgrEvents_DeviceRemovedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] USBMGRLib.IUSBDevice pDevice);

    /// <summary>
    /// Links these two events to _IUSBDeviceMgrEvents and to _IUSBDeviceMgrEvents_EventProvider,
    /// which the runtime uses when a handler is added.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(USBMGRLib._IUSBDeviceMgrEvents), typeof(USBMGRLib._IUSBDeviceMgrEvents_EventProvider))]
    public interface _IUSBDeviceMgrEvents_Event
    {
        event USBMGRLib._IUSBDeviceMgrEvents_DeviceConnectedEventHandler DeviceConnected;

        event USBMGRLib._IUSBDeviceMgrEvents_DeviceRemovedEventHandler DeviceRemoved;
    }

    internal sealed partial class _IUSBDeviceMgrEvents_EventProvider
    {
        /// <summary>
        /// Forwards to add_DeviceConnected and remove_DeviceConnected; the accessor itself holds no
        /// state.
        /// </summary>
        event USBMGRLib._IUSBDeviceMgrEvents_DeviceConnectedEventHandler USBMGRLib._IUSBDeviceMgrEvents_Event.DeviceConnected
        {
            add { this.add_DeviceConnected(value); }
            remove { this.remove_DeviceConnected(value); }
        }

        event USBMGRLib._IUSBDeviceMgrEvents_DeviceRemovedEventHandler USBMGRLib._IUSBDeviceMgrEvents_Event.DeviceRemoved
        {
            add { this.add_DeviceRemoved(value); }
            remove { this.remove_DeviceRemoved(value); }
        }

        /// <summary>
        /// Unadvises every helper and releases the connection point, so that the next add starts
        /// over with Init. The fields are cleared first, and nothing thrown here leaves it.
        /// </summary>
        public void Finalize()
        {
            // Serialises this teardown on the provider instance. A repeat call sees the null
            // connection point and returns.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The locals keep the connection point and helper list alive for the loop
                    // after the fields read null.
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = this.m_ConnectionPoint;
                    System.Collections.ArrayList sinkHelpers = this.m_aEventSinkHelpers;
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                    // An Unadvise that throws stops the loop before the release, and the exception
                    // is dropped by the empty catch.
                    foreach (USBMGRLib._IUSBDeviceMgrEvents_SinkHelper sinkHelper in sinkHelpers)
                        connectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releases the wrapper's reference to the connection point once every helper
                    // has been unadvised.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Four events at DispIds 1 to 4. Connected and Removed take no arguments and have the same
    /// names and DispIds as in _IPowerMicIIEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("D6ECE5ED-5255-4F7A-B9D9-FB38DB6DF339")]
    public interface _IVecFootPedalEvents
    {
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connected();

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Removed();

        /// <summary>
        /// pedalcode is one VECPEDAL value. PedalRelease below carries the same type, so a press
        /// and its release can be matched by code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PedalPress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.VECPEDAL")] USBMGRLib.VECPEDAL pedalcode);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PedalRelease([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.VECPEDAL")] USBMGRLib.VECPEDAL pedalcode);
    }

    /// <summary>
    /// ComVisible(false) keeps the pedal delegates out of COM. Each one mirrors its source method's
    /// parameters.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVecFootPedalEvents_ConnectedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVecFootPedalEvents_PedalPressEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.VECPEDAL")] USBMGRLib.VECPEDAL pedalcode);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVecFootPedalEvents_PedalReleaseEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("USBMGRLib.VECPEDAL")] USBMGRLib.VECPEDAL pedalcode);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVecFootPedalEvents_RemovedEventHandler();

    /// <summary>
    /// Links the pedal events to _IVecFootPedalEvents and to _IVecFootPedalEvents_EventProvider for
    /// the runtime's add and remove.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(USBMGRLib._IVecFootPedalEvents), typeof(USBMGRLib._IVecFootPedalEvents_EventProvider))]
    public interface _IVecFootPedalEvents_Event
    {
        event USBMGRLib._IVecFootPedalEvents_ConnectedEventHandler Connected;

        event USBMGRLib._IVecFootPedalEvents_RemovedEventHandler Removed;

        event USBMGRLib._IVecFootPedalEvents_PedalPressEventHandler PedalPress;

        event USBMGRLib._IVecFootPedalEvents_PedalReleaseEventHandler PedalRelease;
    }

    internal sealed partial class _IVecFootPedalEvents_EventProvider
    {
        /// <summary>
        /// Forwards to add_Connected and remove_Connected of this provider, separate from the
        /// microphone provider's methods of the same name.
        /// </summary>
        event USBMGRLib._IVecFootPedalEvents_ConnectedEventHandler USBMGRLib._IVecFootPedalEvents_Event.Connected
        {
            add { this.add_Connected(value); }
            remove { this.remove_Connected(value); }
        }

        event USBMGRLib._IVecFootPedalEvents_RemovedEventHandler USBMGRLib._IVecFootPedalEvents_Event.Removed
        {
            add { this.add_Removed(value); }
            remove { this.remove_Removed(value); }
        }

        event USBMGRLib._IVecFootPedalEvents_PedalPressEventHandler USBMGRLib._IVecFootPedalEvents_Event.PedalPress
        {
            add { this.add_PedalPress(value); }
            remove { this.remove_PedalPress(value); }
        }

        event USBMGRLib._IVecFootPedalEvents_PedalReleaseEventHandler USBMGRLib._IVecFootPedalEvents_Event.PedalRelease
        {
            add { this.add_PedalRelease(value); }
            remove { this.remove_PedalRelease(value); }
        }

        /// <summary>
        /// Unadvises every helper and releases the connection point, so that the next add starts
        /// over with Init. The fields are cleared first, and nothing thrown here leaves it.
        /// </summary>
        public void Finalize()
        {
            // Same lock-then-clear sequence as the other providers: one teardown at a time, and
            // later calls find nothing to do.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = this.m_ConnectionPoint;
                    System.Collections.ArrayList sinkHelpers = this.m_aEventSinkHelpers;
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                    // Each cookie is unadvised in list order. A failure stops the remaining ones
                    // and the release, and is swallowed.
                    foreach (USBMGRLib._IVecFootPedalEvents_SinkHelper sinkHelper in sinkHelpers)
                        connectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Lets go of the connection point, so a later add has to obtain a new one.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Same members and values as MicButtonStateType, so a cast between the two keeps the number:
    /// micbtnPressed stays 1.
    /// </summary>
    public enum tagMicButtonStateType
    {
        micbtnReleased = 0,
        micbtnPressed = 1,
    }

    /// <summary>
    /// Same values as MicLedStateType, including 768 for the combined state with both the 512 and
    /// 256 bits.
    /// </summary>
    public enum tagMicLedStateType
    {
        micLedGreenRed = 768,
        micLedGreen = 512,
        micLedRed = 256,
        micLedOff = 0,
    }

    /// <summary>
    /// Same single-bit values as PMII_MICBUTTONS, from 1 to 1024, so a cast maps each button to its
    /// twin.
    /// </summary>
    public enum tagPMII_MICBUTTONS
    {
        BTN_TRANSCRIBE = 1,
        BTN_TABBACKWARD = 2,
        BTN_DICTATE = 4,
        BTN_TABFORWARD = 8,
        BTN_REWIND = 16,
        BTN_FASTFORWARD = 32,
        BTN_STOPPLAY = 64,
        BTN_CUSTOMLEFT = 128,
        BTN_ENTERSELECT = 256,
        BTN_CUSTOMRIGHT = 512,
        BTN_SCAN = 1024,
    }

    /// <summary>
    /// Same four consecutive numbers as PMII_WINMSGS, from 36608 to 36611.
    /// </summary>
    public enum tagPMII_WINMSGS
    {
        WINMSG_POWERMICII_BUTTON = 36608,
        WINMSG_POWERMICII_SCANNER = 36609,
        WINMSG_POWERMICII_CONNECTED = 36610,
        WINMSG_POWERMICII_DISCONNECTED = 36611,
    }

    /// <summary>
    /// Same codes as SCAN_EVENTS: 1 and 2, with no name for 0.
    /// </summary>
    public enum tagSCAN_EVENTS
    {
        SCAN_STARTED = 1,
        SCAN_COMPLETE = 2,
    }

    /// <summary>
    /// Same numbering as USBDevicesType, 0 to 3, with 0 as unknown.
    /// </summary>
    public enum tagUSBDevicesType
    {
        usbdevUnknown = 0,
        usbdevPowerMic2 = 1,
        usbdevPowerMic2Scanner = 2,
        usbdevVecPedal = 3,
    }

    /// <summary>
    /// Same bits as VECPEDAL, declared in the same non-numeric order.
    /// </summary>
    public enum tagVECPEDAL
    {
        PEDAL_LEFT = 1,
        PEDAL_RIGHT = 4,
        PEDAL_MIDDLE = 2,
    }
}
