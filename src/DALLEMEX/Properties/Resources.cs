/*
 * Loads the program's button images by name from the assembly's embedded
 * DALLEMEX.Properties.Resources resource set. One ResourceManager, created on first use and then
 * reused, serves every image property, and each property getter asks it again on every access.
 */
using System.Drawing;
using System.Resources;

namespace DALLEMEX.Properties
{
    /// <summary>
    /// The toolbar's button images, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded .resources name (namespace plus file
                    // name), or GetObject throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("DALLEMEX.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static Bitmap GetBitmap(string name)
        {
            // GetObject returns null for an unknown name, and the cast then yields null instead of
            // throwing; an entry of another type makes the cast throw InvalidCastException.
            return (Bitmap)ResourceManager.GetObject(name);
        }

        /// <summary>
        /// No image is kept in a field here; every read of a property goes back to GetObject.
        /// </summary>
        internal static Bitmap exit_button64 { get { return GetBitmap("exit_button64"); } }
        internal static Bitmap file_button64 { get { return GetBitmap("file_button64"); } }
        internal static Bitmap rightarrow_button64 { get { return GetBitmap("rightarrow_button64"); } }
        internal static Bitmap pause_button64 { get { return GetBitmap("pause_button64"); } }
        internal static Bitmap fftstart_button64 { get { return GetBitmap("fftstart_button64"); } }
        internal static Bitmap fftpause_button64 { get { return GetBitmap("fftpause_button64"); } }
        internal static Bitmap datastart_button64 { get { return GetBitmap("datastart_button64"); } }
        internal static Bitmap datapause_button64 { get { return GetBitmap("datapause_button64"); } }
        internal static Bitmap fitbutton64 { get { return GetBitmap("fitbutton64"); } }
        internal static Bitmap uparrowbutton64 { get { return GetBitmap("uparrowbutton64"); } }
        internal static Bitmap settings_button64 { get { return GetBitmap("settings_button64"); } }
        internal static Bitmap log_button64 { get { return GetBitmap("log_button64"); } }
        internal static Bitmap rs232_button64 { get { return GetBitmap("rs232_button64"); } }
        internal static Bitmap r2start_button { get { return GetBitmap("r2start_button"); } }
    }
}
