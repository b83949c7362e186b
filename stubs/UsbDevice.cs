// Stand-in for the USB device manager's COM server and its devices, which need Windows and the
// hardware: one object serves as the device manager, a microphone or a foot pedal, by its type.
namespace UsbDeviceServer
{
    public sealed class UsbDevice : System.Runtime.InteropServices.ComTypes.IConnectionPointContainer, USBMGRLib.IUSBDevice, USBMGRLib.IPowerMicII, USBMGRLib.IVecFootPedal
    {
        private readonly System.Collections.Generic.Dictionary<System.Guid, UsbDeviceServer.ConnectionPoint> m_ConnectionPoints = new System.Collections.Generic.Dictionary<System.Guid, UsbDeviceServer.ConnectionPoint>();

        public UsbDevice(USBMGRLib.USBDevicesType type, string productString, string manufacturer, ushort vendorID, ushort productID, ushort versionNumber)
        {
            this.USBDeviceType = type;
            this.ProductString = productString;
            this.Manufacturer = manufacturer;
            this.VendorID = vendorID;
            this.ProductID = productID;
            this.VersionNumber = versionNumber;
        }

        public string ProductString { get; }

        public ushort VendorID { get; }

        public ushort VersionNumber { get; }

        public ushort ProductID { get; }

        public string Manufacturer { get; }

        public object USBDeviceObject
        {
            get { return this; }
        }

        public USBMGRLib.USBDevicesType USBDeviceType { get; }

        /// <summary>
        /// Whether the device is plugged in.
        /// </summary>
        public bool Plugged { get; set; }

        /// <summary>
        /// The barcode in front of the scanner, or null where there is none.
        /// </summary>
        public string Barcode { get; set; }

        public USBMGRLib.MicLedStateType LedState { get; private set; }

        public ushort IsConnected()
        {
            return this.Plugged ? (ushort) 1 : (ushort) 0;
        }

        public void SetLedState(USBMGRLib.MicLedStateType state)
        {
            this.LedState = state;
        }

        public void Scan()
        {
            string text = this.Barcode ?? "";
            this.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ScanStarted());
            this.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ScanFinished(text, text.Length > 0 ? 1 : 0));
        }

        public void FindConnectionPoint(ref System.Guid riid, out System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP)
        {
            ppCP = this.ConnectionPointOf(riid);
        }

        public void EnumConnectionPoints(out System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints ppEnum)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The one connection point for the event interface with this IID, made on the first ask.
        /// </summary>
        private UsbDeviceServer.ConnectionPoint ConnectionPointOf(System.Guid iid)
        {
            UsbDeviceServer.ConnectionPoint connectionPoint;
            if (!this.m_ConnectionPoints.TryGetValue(iid, out connectionPoint))
            {
                connectionPoint = new UsbDeviceServer.ConnectionPoint();
                this.m_ConnectionPoints.Add(iid, connectionPoint);
            }
            return connectionPoint;
        }

        /// <summary>
        /// The sinks advised for the event interface TEvents.
        /// </summary>
        public System.Collections.Generic.SortedDictionary<int, object> Sinks<TEvents>()
        {
            return this.ConnectionPointOf(typeof(TEvents).GUID).Sinks;
        }

        /// <summary>
        /// What the hardware does: calls an event method on every sink advised for the event
        /// interface TEvents.
        /// </summary>
        public void Fire<TEvents>(System.Action<TEvents> call)
        {
            foreach (object sink in new System.Collections.Generic.List<object>(this.Sinks<TEvents>().Values))
                call((TEvents) sink);
        }
    }
}
