/*
 * Clears caches when the native side asks. INVALIDATE_ALL_CACHES empties every cache through
 * CacheHelper, and INVALIDATE_CACHE empties only the cache named in the arguments. Only EXERCICES
 * is handled, through the exercice data provider taken from a lazily created ObjectContext.
 * Commands and the cache name are compared case-sensitively, and any other value does nothing.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    public class InvalidationCacheInteropService: CONativeObjectBase
    {
        private ObjectContext _context;

        private ObjectContext Context
        {
            get
            {
                if (_context == null) _context = new ObjectContext();
                return _context;
            }
        }

        private const string CST_COMMAND_INVALIDATE_CACHE = "INVALIDATE_CACHE";
        private const string CST_COMMAND_INVALIDATE_ALL_CACHES = "INVALIDATE_ALL_CACHES";
        private const string CST_CACHE_EXERCICES = "EXERCICES";

        /// <summary>
        /// No BusinessResult is set on the event arguments here.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, BusinessResultCallBackEventArgs e)
        {
            if (string.Equals(e.Command, CST_COMMAND_INVALIDATE_ALL_CACHES))
            {
                CacheHelper.ClearAllCache();
            }
            else if (string.Equals(e.Command, CST_COMMAND_INVALIDATE_CACHE))
            {
                if (e.Arguments == CST_CACHE_EXERCICES)
                {
                    ExerciceDataProvider reader = Context.InstanceFor(ExerciceDataProvider.Description);
                    reader.InvaliderCache();
                }
            }
        }
    }
}
