/*
 * Starts the background preloading of communes through the CFGIP address provider. The provider is
 * resolved through an ObjectContext, which this class creates on first use with itself as owner
 * and then keeps for its lifetime.
 */
using Newtonsoft.Json;

using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Prechargements
{
    public class LanceurPrechargement
    {
	    private ObjectContext _context;
	    /// <summary>
	    /// Created lazily so that an instance never used for resolution never builds a context;
	    /// every later InstanceFor call goes through this same context.
	    /// </summary>
	    protected ObjectContext Context => _context ?? (_context = new ObjectContext(this));
	    protected T InstanceFor<T>(IObjectDescription<T> description) where T : class
	    {
		    return Context.InstanceFor(description);
	    }

		public void LancerPrechargementCommunes()
        {
            var lanceur = InstanceFor(CFGIPAdresseDataProvider.AppDescription);
            lanceur.DemarrerPrechargementCommunes();
        }
    }
}
