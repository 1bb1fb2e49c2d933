/*
 * Stands in for the generated resources class of the program. The eSocial logo is not in the
 * repository, so Logo_eSocial is a blank placeholder of the size its picture box shows.
 */
using System.Drawing;

namespace SRHeSocial.Properties
{
    internal static class Resources
    {
        internal static Image Logo_eSocial
        {
            get { return new Bitmap(71, 21); }
        }
    }
}
