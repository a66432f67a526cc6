// Stand-in for the VISA COM types (Ivi.Visa.Interop). 001 only declares fields of them, so they
// are empty here.
namespace Ivi.Visa.Interop
{
    public interface ResourceManager
    {
    }

    public interface FormattedIO488
    {
    }

    public interface IVisaSession
    {
    }
}
