// Stand-in for the M9018 chassis driver (Agilent.AgM9018.Interop): the driver type that the
// interop files in 003_Agilent don't declare, and AgM9018Class, a plain chassis in memory that
// keeps the routing of its eight trigger lines and prints each connection.
using System;
using System.Runtime.InteropServices;
using Agilent.Stubs;

namespace Agilent.AgM9018.Interop
{
    public interface IAgM9018System
    {
        int SelfTestErrorCount { get; }
        void SelfTestErrorQuery(ref int ErrorCode, ref string ErrorMessage);
    }

    [ComImport, Guid("a6b573bf-3263-48c2-beab-914e541f2768"), CoClass(typeof(AgM9018Class))]
    public interface AgM9018 : IAgM9018
    {
    }

    public class AgM9018Class : Instrument, AgM9018, IAgM9018System, IAgM9018TriggerBus
    {
        /// <summary>
        /// The configuration of each trigger line 0 to 7, null where none was connected.
        /// </summary>
        public AgM9018TrigBusEnum?[] Routing = new AgM9018TrigBusEnum?[8];

        public AgM9018Class() : base("M9018A")
        {
        }

        public IAgM9018System System { get { return this; } }
        public IAgM9018TriggerBus TriggerBus { get { return this; } }

        /// <summary>
        /// No self test step fails, so nothing is queued.
        /// </summary>
        public int SelfTestErrorCount
        {
            get { return 0; }
        }

        public void SelfTestErrorQuery(ref int ErrorCode, ref string ErrorMessage)
        {
            ErrorCode = 0;
            ErrorMessage = "No error";
        }

        public void Connect(int Trig, AgM9018TrigBusEnum BusConfiguration)
        {
            RequireSession();
            if (Trig < 0 || Trig >= Routing.Length)
            {
                throw new ArgumentOutOfRangeException("Trig", Trig, "M9018A: trigger lines are 0 to 7");
            }
            Routing[Trig] = BusConfiguration;
            Print("trigger {0} routed {1}", Trig, BusConfiguration);
        }
    }
}
