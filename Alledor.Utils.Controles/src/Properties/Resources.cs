/*
 * Images of the controls. The folder icon of the Preferencias browse button is not in the
 * repository; a blank 16x16 image (transparent) stands in its place.
 */
using System.Drawing;

namespace Alledor.Utils.Controles.Properties
{
    internal static class Resources
    {
        internal static Bitmap icone_pasta
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
