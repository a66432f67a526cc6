/*
 * Holds setup, self-test and close events that devices subscribe to, so a caller can run one step
 * across every subscribed device with a single call.
 */
using System;

namespace Agilent.Autobot.Lib
{
    public class VirtualDeviceDelegates
    {
        public delegate void ResponseLoggerDelegate(ResponseLogger drg);
        public event ResponseLoggerDelegate SetupDevice;
        public event ResponseLoggerDelegate RunSelfTest;
        public event Action CloseDevice;

        /// <summary>
        /// An event with no subscribers is null, hence the checks; every subscriber receives the
        /// same logger.
        /// </summary>
        public void callSetupDevice(ResponseLogger drg) { if (this.SetupDevice != null) this.SetupDevice(drg); }
        public void callRunSelfTest(ResponseLogger drg) { if (this.RunSelfTest != null) this.RunSelfTest(drg); }
        public void callCloseDevice() { if (this.CloseDevice != null) this.CloseDevice(); }

        public bool isSetupDeviceNotNull { get { return this.SetupDevice != null; } }
        public bool isRunSelfTestNotNull { get { return this.RunSelfTest != null; } }
        public bool isCloseDeivceNotNull { get { return this.CloseDevice != null; } }
    }
}
