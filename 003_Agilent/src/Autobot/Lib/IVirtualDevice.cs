/*
 * Contract for a device that subscribes to events, logs setup and error checks through a
 * ResponseLogger, closes, and returns two strings.
 */
namespace Agilent.Autobot.Lib
{
    public interface IVirtualDevice
    {
        void subscribeToEvents(VirtualDeviceDelegates virtualDeviceDelegates);
        void SetupDevice(ResponseLogger drl);
        void ErrorQuery(ResponseLogger drl);        
        void CloseDevice();
        string GetVisaAddress();
        string getSetupCode();
    }
}
