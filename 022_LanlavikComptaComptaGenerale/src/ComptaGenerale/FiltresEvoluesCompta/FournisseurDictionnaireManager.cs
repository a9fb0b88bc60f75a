/*
 * Looks up a dictionary entity by its code through a data provider, which it gets from the object
 * provider passed to the constructor.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    public class FournisseurDictionnaireManager : IFournisseurDictionnaire
    {
        public FournisseurDictionnaireManager(IObjectProvider provider)
        {
            Provider = provider;
        }

        private IObjectProvider Provider { get; set; }

        public BusinessResult<Dictionnaire> DonnerDictionnaireParCode(string code)
        {
            // The data provider is requested from the object provider on each call, using its
            // Description, and KeyToEntity then does the lookup.
            return Provider.InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity(code);
        }
    }
}
