/*
 * Two flags read by TypeServeurLookupModule, each hiding one server type from the choice list.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class TypeServeurLookupParams
    {
        #region Properties

        public bool MasquerServeurAvecRattach { get; set; }

        public bool MasquerServeurSite { get; set; }

        #endregion // Properties
    }
}
