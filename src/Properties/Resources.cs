using System.Drawing;

namespace CaltaTor.MicomTool.Properties
{
    /// <summary>
    /// Tree view icons. The art is missing: each icon is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap IconWorkspace { get { return new Bitmap(16, 16); } }
        internal static Bitmap IconProject { get { return new Bitmap(16, 16); } }
        internal static Bitmap IconFolderClose { get { return new Bitmap(16, 16); } }
        internal static Bitmap IconFolderOpen { get { return new Bitmap(16, 16); } }
        internal static Bitmap IconFile { get { return new Bitmap(16, 16); } }
    }
}
