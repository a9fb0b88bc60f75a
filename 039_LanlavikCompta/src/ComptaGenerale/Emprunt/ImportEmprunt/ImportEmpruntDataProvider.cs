/*
 * Gives loan import code two other providers, one for loan accounts and one for general accounts.
 * Each is requested from InstanceFor on every property read, keyed by that provider's Description.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt
{
    public class ImportEmpruntDataProvider : BusinessDataProviderBase
    {
        public CompteEmpruntDataProvider CompteEmpruntDataProvider
        {
            get { return InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description); }
        }

        public CompteDataProvider CptGeneDataProvider
        {
            get { return InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }
    }
}
