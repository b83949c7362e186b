// Stand-in for the USB device manager's COM server and its devices, which need Windows: here, the
// runtime's part, which on Windows builds the provider that an event interface names when a caller
// subscribes to an event of a COM object.
namespace UsbDeviceServer
{
    public static class ComEvents
    {
        /// <summary>
        /// Creates, on the device, the provider that the ComEventInterface attribute of TEvent names,
        /// and returns it as TEvent.
        /// </summary>
        public static TEvent Of<TEvent>(object device)
        {
            System.Runtime.InteropServices.ComEventInterfaceAttribute attribute = (System.Runtime.InteropServices.ComEventInterfaceAttribute) System.Attribute.GetCustomAttribute(typeof(TEvent), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute));
            return (TEvent) System.Activator.CreateInstance(attribute.EventProvider, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { device }, null);
        }
    }
}
