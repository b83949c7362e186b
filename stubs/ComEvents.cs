// Stand-in for the runtime's part of COM events, which needs Windows: subscribing to an event of
// a COM object makes the runtime build the provider that the event interface names.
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
