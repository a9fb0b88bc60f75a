/*
 * Hands out one shared ResourceHelper, built on the first read of Instance and returned again on
 * later reads.
 */
using Lanlavik.Resources;

namespace Lanlavik
{
    public class FrameworkResources
    {
        static ResourceHelper _instance;

        /// <summary>
        /// Private, so callers reach the helper only through Instance.
        /// </summary>
        FrameworkResources() { }

        public static ResourceHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ResourceHelper();
                }

                return _instance;
            }
        }
    }
}
