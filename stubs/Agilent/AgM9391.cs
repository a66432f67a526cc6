// Stand-in for the M9391 analyzer driver (Agilent.AgM9391.Interop): AgM9391Class opens and
// closes a session and does nothing more, as the code asks nothing more of it.
using System.Runtime.InteropServices;
using Agilent.Stubs;

namespace Agilent.AgM9391.Interop
{
    [ComImport, Guid("fb05d78e-6fa1-46f4-bdb6-587896949ce9"), CoClass(typeof(AgM9391Class))]
    public interface AgM9391 : IAgM9391
    {
    }

    public class AgM9391Class : Instrument, AgM9391
    {
        public AgM9391Class() : base("M9391A")
        {
        }
    }
}
