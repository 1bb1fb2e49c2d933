/*
 * Stands in for the generated resources class of the program. The logo is not in the repository,
 * so logo is a blank placeholder of the size its picture box shows.
 */
using System.Drawing;

namespace SRHWeb.Properties
{
    internal static class Resources
    {
        internal static Image logo
        {
            get { return new Bitmap(105, 74); }
        }
    }
}
