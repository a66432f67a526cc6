/*
 * Declares a public class with no members, state or behavior.
 */
namespace Agilent.Autobot.Lib
{
    public class VsaSoftwareConfigure
    {
    }
}
