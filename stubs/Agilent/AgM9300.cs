// Stand-in for the M9300 reference driver (Agilent.AgM9300.Interop): the driver types that the
// interop files in 003_Agilent don't declare, and AgM9300Class, a plain reference in memory that
// keeps its output trigger line, prints it on Apply and prints each trigger it fires.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Agilent.Stubs;

namespace Agilent.AgM9300.Interop
{
    public interface IAgM9300
    {
    }

    public interface IAgM9300ReferenceBase2
    {
        IAgM9300ReferenceBaseProgrammableOutputTrigger2 ProgrammableOutputTrigger2 { get; }
    }

    public interface IAgM9300ReferenceBaseProgrammableOutputTrigger
    {
    }

    [ComImport, Guid("7a78b24f-934b-4ea4-bb92-b4017ee2f110"), CoClass(typeof(AgM9300Class))]
    public interface AgM9300 : IAgM9300Ex
    {
    }

    public class AgM9300Class : Instrument, AgM9300, IAgM9300ReferenceBase2, IAgM9300ReferenceBaseProgrammableOutputTrigger2
    {
        public AgM9300TriggerEnum DestinationSetting;
        /// <summary>
        /// The line of each trigger fired, in order.
        /// </summary>
        public List<AgM9300TriggerEnum> Fired = new List<AgM9300TriggerEnum>();

        public AgM9300Class() : base("M9300A")
        {
        }

        public IAgM9300ReferenceBase2 ReferenceBase2 { get { return this; } }
        public IAgM9300ReferenceBaseProgrammableOutputTrigger2 ProgrammableOutputTrigger2 { get { return this; } }

        public AgM9300TriggerEnum Destination
        {
            get { return DestinationSetting; }
            set { DestinationSetting = value; }
        }

        public void Apply()
        {
            RequireSession();
            Print("Apply: output trigger on {0}", DestinationSetting);
        }

        public void GenerateTrigger()
        {
            RequireSession();
            Fired.Add(DestinationSetting);
            Print("trigger fired on {0}", DestinationSetting);
        }
    }
}
