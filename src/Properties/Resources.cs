using System.Drawing;

namespace WindowsFormsApplication1.Properties
{
    /// <summary>
    /// The status strip's images, embedded in the exe from src/Resources.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap connect => Load("connect.png");

        internal static Bitmap noconnect => Load("noconnect.png");

        static Bitmap Load(string name) =>
            new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(name));
    }
}
