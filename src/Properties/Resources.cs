using System.Drawing;

namespace RPGQuest.Properties
{
    /// <summary>
    /// The program's pictures, read from the files copied next to the exe.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap money => new Bitmap("money.png");
    }
}
