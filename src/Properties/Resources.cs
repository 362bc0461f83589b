/*
 * Loads embedded resources through one ResourceManager, created on first use and then reused. Its
 * one property returns the logo bitmap looked up by name.
 */
using System.Drawing;
using System.Resources;

namespace EvtaNex.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EvtaNex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap cropped_MIDARIX_LOGO_480X282
        {
            // If no resource has that name, GetObject returns null and this property returns null
            // too.
            get { return ((Bitmap)(ResourceManager.GetObject("cropped_MIDARIX_LOGO_480X282"))); }
        }
    }
}
