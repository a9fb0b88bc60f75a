/*
 * Single flag read by TypePosteLookupModule to hide ServeurCentral from its choices.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class TypePosteLookupParams
    {
        #region Properties

        public bool MasquerServeurCentral { get; set; }

        #endregion // Properties
    }
}
