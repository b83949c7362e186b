namespace USBMGRLib.Example
{
    /// <summary>
    /// Subscribes to the events of a device manager, a microphone and a foot pedal of the stand-in
    /// server, then plays the devices and prints each event that reaches a handler.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // The manager is a plain UsbDevice with zero IDs; only its manager events are used, so
            // its type and IDs never matter to Fire.
            UsbDeviceServer.UsbDevice manager = new UsbDeviceServer.UsbDevice(USBMGRLib.USBDevicesType.usbdevUnknown, "USB device manager", "Maker", 0, 0, 0);
            UsbDeviceServer.UsbDevice mic = new UsbDeviceServer.UsbDevice(USBMGRLib.USBDevicesType.usbdevPowerMic2Scanner, "Dictation microphone", "Maker", 0x554, 0x1001, 0x200);
            UsbDeviceServer.UsbDevice pedal = new UsbDeviceServer.UsbDevice(USBMGRLib.USBDevicesType.usbdevVecPedal, "Foot pedal", "Maker", 0x5f3, 0xff, 0x100);

            // ComEvents.Of reads the ComEventInterface attribute of the event interface and
            // creates the provider it names over this device; the handlers below are added through
            // that provider.
            USBMGRLib._IUSBDeviceMgrEvents_Event managerEvents = UsbDeviceServer.ComEvents.Of<USBMGRLib._IUSBDeviceMgrEvents_Event>(manager);
            managerEvents.DeviceConnected += device => System.Console.WriteLine("manager: DeviceConnected " + device.ProductString + " " + device.USBDeviceType);
            managerEvents.DeviceRemoved += device => System.Console.WriteLine("manager: DeviceRemoved " + device.ProductString + " " + device.USBDeviceType);

            USBMGRLib._IPowerMicIIEvents_Event micEvents = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(mic);
            // Kept in a variable because a later -= needs an equal delegate; a fresh lambda
            // written there would be a different method and remove nothing.
            USBMGRLib._IPowerMicIIEvents_ButtonPressEventHandler buttonPress = button => System.Console.WriteLine("microphone: ButtonPress " + button);
            micEvents.Connected += () => System.Console.WriteLine("microphone: Connected");
            micEvents.Removed += () => System.Console.WriteLine("microphone: Removed");
            micEvents.ButtonPress += buttonPress;
            micEvents.ButtonRelease += button => System.Console.WriteLine("microphone: ButtonRelease " + button);
            micEvents.ScanStarted += () => System.Console.WriteLine("microphone: ScanStarted");
            micEvents.ScanFinished += (text, success) => System.Console.WriteLine("microphone: ScanFinished \"" + text + "\" " + success);

            USBMGRLib._IVecFootPedalEvents_Event pedalEvents = UsbDeviceServer.ComEvents.Of<USBMGRLib._IVecFootPedalEvents_Event>(pedal);
            pedalEvents.Connected += () => System.Console.WriteLine("pedal: Connected");
            pedalEvents.Removed += () => System.Console.WriteLine("pedal: Removed");
            pedalEvents.PedalPress += code => System.Console.WriteLine("pedal: PedalPress " + code);
            pedalEvents.PedalRelease += code => System.Console.WriteLine("pedal: PedalRelease " + code);

            // Plug fires the manager event before the device fires its own Connected, so the
            // manager line prints first.
            Program.Plug(manager, mic, true);
            mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.Connected());
            Program.Plug(manager, pedal, true);
            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.Connected());
            // IsConnected maps Plugged to 1 or 0, so after both Plug calls this prints 1 for each
            // device.
            System.Console.WriteLine("IsConnected: microphone " + ((USBMGRLib.IPowerMicII) mic).IsConnected() + ", pedal " + ((USBMGRLib.IVecFootPedal) pedal).IsConnected());

            ((USBMGRLib.IPowerMicII) mic).SetLedState(USBMGRLib.MicLedStateType.micLedGreen);
            // SetLedState only stores the value, so this prints micLedGreen and fires no event.
            System.Console.WriteLine("LED: " + mic.LedState);

            mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ButtonPress(USBMGRLib.PMII_MICBUTTONS.BTN_DICTATE));
            mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ButtonRelease(USBMGRLib.PMII_MICBUTTONS.BTN_DICTATE));
            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.PedalPress(USBMGRLib.VECPEDAL.PEDAL_LEFT));
            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.PedalRelease(USBMGRLib.VECPEDAL.PEDAL_LEFT));

            // With no argument Barcode is null and Scan reports empty text and success 0; with an
            // argument such as abc it reports abc and 1.
            mic.Barcode = args.Length > 0 ? args[0] : null;
            ((USBMGRLib.IPowerMicII) mic).Scan();

            // After this removal the next dictate press prints nothing, while the other microphone
            // handlers stay attached.
            micEvents.ButtonPress -= buttonPress;
            mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ButtonPress(USBMGRLib.PMII_MICBUTTONS.BTN_DICTATE));

            Program.Plug(manager, pedal, false);
            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.Removed());

            ((System.IDisposable) managerEvents).Dispose();
            ((System.IDisposable) micEvents).Dispose();
            ((System.IDisposable) pedalEvents).Dispose();
            // The tests expect Dispose to unadvise every sink, so this unplug and Removed find no
            // sinks and print nothing; only Plugged changes.
            Program.Plug(manager, mic, false);
            mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.Removed());
        }

        /// <summary>
        /// Plugs the device in or unplugs it, and the manager reports it.
        /// </summary>
        private static void Plug(UsbDeviceServer.UsbDevice manager, UsbDeviceServer.UsbDevice device, bool plugged)
        {
            // Plugged is set before the event fires, so a handler that calls IsConnected already
            // sees the new state.
            device.Plugged = plugged;
            if (plugged)
                manager.Fire<USBMGRLib._IUSBDeviceMgrEvents>(sink => sink.DeviceConnected(device));
            else
                manager.Fire<USBMGRLib._IUSBDeviceMgrEvents>(sink => sink.DeviceRemoved(device));
        }
    }
}
