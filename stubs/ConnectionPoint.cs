// Stand-in for the USB device manager's COM server, which needs Windows and the devices: one
// connection point of a device, keeping the sinks advised on it.
namespace UsbDeviceServer
{
    public sealed class ConnectionPoint : System.Runtime.InteropServices.ComTypes.IConnectionPoint
    {
        /// <summary>
        /// The advised sinks by cookie, in the order they were advised.
        /// </summary>
        public readonly System.Collections.Generic.SortedDictionary<int, object> Sinks = new System.Collections.Generic.SortedDictionary<int, object>();

        private int m_LastCookie;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.m_LastCookie;
            this.Sinks.Add(pdwCookie, pUnkSink);
        }

        /// <summary>
        /// A cookie that is not advised fails with CONNECT_E_NOCONNECTION, as a server would.
        /// </summary>
        public void Unadvise(int dwCookie)
        {
            if (!this.Sinks.Remove(dwCookie))
                throw new System.Runtime.InteropServices.COMException("No connection for this cookie.", unchecked((int) 0x80040200));
        }

        public void GetConnectionInterface(out System.Guid pIID)
        {
            throw new System.NotImplementedException();
        }

        public void GetConnectionPointContainer(out System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ppCPC)
        {
            throw new System.NotImplementedException();
        }

        public void EnumConnections(out System.Runtime.InteropServices.ComTypes.IEnumConnections ppEnum)
        {
            throw new System.NotImplementedException();
        }
    }
}
