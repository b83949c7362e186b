namespace USBMGRLib.Tests
{
    /// <summary>
    /// Each job of the library, and the rules the providers keep, against the stand-in server.
    /// </summary>
    public class EventTests
    {
        /// <summary>
        /// Each handler appends one entry, so the list order is the order in which Fire reached the
        /// handlers.
        /// </summary>
        private readonly System.Collections.Generic.List<string> calls = new System.Collections.Generic.List<string>();

        /// <summary>
        /// A new microphone per test instance keeps sinks advised in one test out of the others.
        /// </summary>
        private readonly UsbDeviceServer.UsbDevice mic = new UsbDeviceServer.UsbDevice(USBMGRLib.USBDevicesType.usbdevPowerMic2Scanner, "Microphone", "Maker", 0x554, 0x1001, 0x200);

        /// <summary>
        /// Press and Other are methods, so each this.Press conversion gives an equal delegate; this
        /// is what lets a later -= this.Press remove an earlier += this.Press.
        /// </summary>
        private void Press(USBMGRLib.PMII_MICBUTTONS button)
        {
            this.calls.Add("press " + button);
        }

        private void Other(USBMGRLib.PMII_MICBUTTONS button)
        {
            this.calls.Add("other " + button);
        }

        /// <summary>
        /// Fires ButtonPress with BTN_DICTATE on every sink currently advised for the microphone
        /// event interface.
        /// </summary>
        private void PressDictate()
        {
            this.mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ButtonPress(USBMGRLib.PMII_MICBUTTONS.BTN_DICTATE));
        }

        [Xunit.Fact]
        public void ButtonPressAndReleaseReachTheirHandlersWithTheCode()
        {
            USBMGRLib._IPowerMicIIEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(this.mic);
            events.ButtonPress += this.Press;
            events.ButtonRelease += button => this.calls.Add("release " + button);

            this.PressDictate();
            this.mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ButtonRelease(USBMGRLib.PMII_MICBUTTONS.BTN_DICTATE));

            // Enum values concatenate as their member names, which gives entries such as press
            // BTN_DICTATE.
            Xunit.Assert.Equal(new[] { "press BTN_DICTATE", "release BTN_DICTATE" }, this.calls);
        }

        [Xunit.Fact]
        public void ConnectedAndRemovedReachTheirHandlers()
        {
            USBMGRLib._IPowerMicIIEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(this.mic);
            events.Connected += () => this.calls.Add("connected");
            events.Removed += () => this.calls.Add("removed");

            this.mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.Connected());
            this.mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.Removed());

            Xunit.Assert.Equal(new[] { "connected", "removed" }, this.calls);
        }

        [Xunit.Fact]
        public void ScanLedAndIsConnectedCommandTheMicrophone()
        {
            USBMGRLib._IPowerMicIIEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(this.mic);
            events.ScanStarted += () => this.calls.Add("started");
            // The barcode below is non-empty, so Scan reports success 1 with the same text.
            events.ScanFinished += (text, success) => this.calls.Add("finished " + text + " " + success);
            USBMGRLib.IPowerMicII device = this.mic;
            this.mic.Barcode = "4006381333931";
            // Plugged is set so IsConnected returns 1; SetLedState fires nothing, so calls holds
            // only the two scan events.
            this.mic.Plugged = true;

            device.Scan();
            device.SetLedState(USBMGRLib.MicLedStateType.micLedRed);

            Xunit.Assert.Equal(new[] { "started", "finished 4006381333931 1" }, this.calls);
            Xunit.Assert.Equal(USBMGRLib.MicLedStateType.micLedRed, this.mic.LedState);
            Xunit.Assert.Equal(1, device.IsConnected());
        }

        [Xunit.Fact]
        public void FootPedalEventsReachTheirHandlers()
        {
            UsbDeviceServer.UsbDevice pedal = new UsbDeviceServer.UsbDevice(USBMGRLib.USBDevicesType.usbdevVecPedal, "Pedal", "Maker", 0x5f3, 0xff, 0x100);
            USBMGRLib._IVecFootPedalEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IVecFootPedalEvents_Event>(pedal);
            events.Connected += () => this.calls.Add("connected");
            events.Removed += () => this.calls.Add("removed");
            events.PedalPress += code => this.calls.Add("press " + code);
            events.PedalRelease += code => this.calls.Add("release " + code);

            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.Connected());
            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.PedalPress(USBMGRLib.VECPEDAL.PEDAL_MIDDLE));
            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.PedalRelease(USBMGRLib.VECPEDAL.PEDAL_MIDDLE));
            pedal.Fire<USBMGRLib._IVecFootPedalEvents>(sink => sink.Removed());

            Xunit.Assert.Equal(new[] { "connected", "press PEDAL_MIDDLE", "release PEDAL_MIDDLE", "removed" }, this.calls);
            // The pedal was never plugged, so IsConnected is 0 even after Connected fired; events
            // and Plugged are independent.
            Xunit.Assert.Equal(0, ((USBMGRLib.IVecFootPedal) pedal).IsConnected());
            ((System.IDisposable) events).Dispose();
            // Dispose is expected to unadvise the provider's sink and leave the connection point
            // empty.
            Xunit.Assert.Empty(pedal.Sinks<USBMGRLib._IVecFootPedalEvents>());
        }

        [Xunit.Fact]
        public void DeviceManagerReportsEachDevice()
        {
            UsbDeviceServer.UsbDevice manager = new UsbDeviceServer.UsbDevice(USBMGRLib.USBDevicesType.usbdevUnknown, "Manager", "Maker", 0, 0, 0);
            USBMGRLib._IUSBDeviceMgrEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IUSBDeviceMgrEvents_Event>(manager);
            events.DeviceConnected += device => this.calls.Add("connected " + device.ProductString + " " + device.Manufacturer + " " + device.VendorID + " " + device.ProductID + " " + device.VersionNumber + " " + device.USBDeviceType);
            events.DeviceRemoved += device => this.calls.Add("removed " + object.ReferenceEquals(this.mic, device.USBDeviceObject));

            manager.Fire<USBMGRLib._IUSBDeviceMgrEvents>(sink => sink.DeviceConnected(this.mic));
            manager.Fire<USBMGRLib._IUSBDeviceMgrEvents>(sink => sink.DeviceRemoved(this.mic));

            // The IDs print in decimal: 0x554 is 1364, 0x1001 is 4097, 0x200 is 512. removed True
            // holds because USBDeviceObject returns the device itself.
            Xunit.Assert.Equal(new[] { "connected Microphone Maker 1364 4097 512 usbdevPowerMic2Scanner", "removed True" }, this.calls);
            ((System.IDisposable) events).Dispose();
            Xunit.Assert.Empty(manager.Sinks<USBMGRLib._IUSBDeviceMgrEvents>());
        }

        [Xunit.Fact]
        public void RemovalDropsOneHelperAndDisposeUnadvisesAll()
        {
            USBMGRLib._IPowerMicIIEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(this.mic);
            USBMGRLib._IPowerMicIIEvents_ConnectedEventHandler connected = () => this.calls.Add("connected");
            events.ButtonPress += this.Press;
            events.Connected += connected;

            // Only ButtonPress loses its handler: the press records nothing, Connected still
            // records, and one sink stays advised while Connected has a handler.
            events.ButtonPress -= this.Press;
            this.PressDictate();
            this.mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.Connected());
            Xunit.Assert.Equal(new[] { "connected" }, this.calls);
            Xunit.Assert.Single(this.mic.Sinks<USBMGRLib._IPowerMicIIEvents>());

            ((System.IDisposable) events).Dispose();
            // Dispose empties the sinks even though Connected still has a handler attached.
            Xunit.Assert.Empty(this.mic.Sinks<USBMGRLib._IPowerMicIIEvents>());

            // After Dispose, adding a handler is expected to advise again and deliver the press,
            // and removing connected must not fail.
            events.ButtonPress += this.Press;
            events.Connected -= connected;
            this.PressDictate();
            Xunit.Assert.Equal(new[] { "connected", "press BTN_DICTATE" }, this.calls);
        }

        [Xunit.Fact]
        public void HandlerAddedTwiceRunsTwiceAndNeedsTwoRemovals()
        {
            USBMGRLib._IPowerMicIIEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(this.mic);
            events.ButtonPress += this.Other;
            events.ButtonPress += this.Press;
            events.ButtonPress += this.Press;

            // The three presses record Other, Press, Press, then Other, Press, then Other, because
            // each -= removes only one copy of Press.
            this.PressDictate();
            events.ButtonPress -= this.Press;
            this.PressDictate();
            events.ButtonPress -= this.Press;
            this.PressDictate();

            Xunit.Assert.Equal(new[] { "other BTN_DICTATE", "press BTN_DICTATE", "press BTN_DICTATE", "other BTN_DICTATE", "press BTN_DICTATE", "other BTN_DICTATE" }, this.calls);
        }

        [Xunit.Fact]
        public void RemovingAHandlerNotAddedChangesNothingAndOtherEventsAreIgnored()
        {
            USBMGRLib._IPowerMicIIEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(this.mic);
            // Removing handlers that were never added changes nothing. ButtonRelease -= this.Press
            // compiles because Press matches that handler signature.
            events.ButtonPress -= this.Press;
            events.ButtonPress += this.Press;
            events.ButtonPress -= this.Other;
            events.ButtonRelease -= this.Press;

            // ButtonRelease and ScanFinished have no handlers here, so only the dictate press
            // records; a single sink stays advised.
            this.mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ButtonRelease(USBMGRLib.PMII_MICBUTTONS.BTN_SCAN));
            this.mic.Fire<USBMGRLib._IPowerMicIIEvents>(sink => sink.ScanFinished("x", 1));
            this.PressDictate();

            Xunit.Assert.Equal(new[] { "press BTN_DICTATE" }, this.calls);
            Xunit.Assert.Single(this.mic.Sinks<USBMGRLib._IPowerMicIIEvents>());
        }

        [Xunit.Fact]
        public void RemovingOneOfTwoHandlersLeavesTheOther()
        {
            USBMGRLib._IPowerMicIIEvents_Event events = UsbDeviceServer.ComEvents.Of<USBMGRLib._IPowerMicIIEvents_Event>(this.mic);
            events.ButtonPress += this.Press;
            events.ButtonPress += this.Other;

            // Removing Press leaves Other in place, so removal affects only the matching delegate.
            events.ButtonPress -= this.Press;
            this.PressDictate();

            Xunit.Assert.Equal(new[] { "other BTN_DICTATE" }, this.calls);
        }
    }
}
