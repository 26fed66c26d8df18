// Stand-in for Microsoft.VisualBasic.Devices.Computer, which .NET ships only in its
// Windows desktop runtime. It holds just what this program calls: the base constructor of My.MyComputer.
namespace Microsoft.VisualBasic.Devices
{
    /// <summary>
    /// Unlike the real class, this stub has no Audio, Clipboard, Keyboard or Mouse properties.
    /// </summary>
    public class Computer
    {
        public Computer()
        {
        }
    }
}
