// Stand-in for the IVI driver interfaces (Ivi.Driver.Interop) that the instrument drivers
// inherit. The IVI shared components are not available here; only the members the code calls
// are declared.
namespace Ivi.Driver.Interop
{
    /// <summary>
    /// Base of every driver interface; nothing is called through it.
    /// </summary>
    public interface IIviDriver
    {
    }

    /// <summary>
    /// Error queue and self test of a driver session.
    /// </summary>
    public interface IIviDriverUtility
    {
        void ErrorQuery(ref int ErrorCode, ref string ErrorMessage);
        void SelfTest(ref int TestResult, ref string TestMessage);
    }
}
