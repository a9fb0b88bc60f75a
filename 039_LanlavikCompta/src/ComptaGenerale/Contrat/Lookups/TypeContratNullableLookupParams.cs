/*
 * Holds the contract account number that TypeContratNullableLookupModule passes to
 * ObtenirTypesContrat when listing types.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    public class TypeContratNullableLookupParams
    {
        private string _numeroCompteContrat;

        public string NumeroCompteContrat
        {
            get { return _numeroCompteContrat; }
            set { _numeroCompteContrat = value; }
        }
    }
}
