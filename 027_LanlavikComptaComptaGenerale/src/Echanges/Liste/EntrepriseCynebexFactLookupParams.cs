using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Liste
{
    /// <summary>
    /// Paramètre de l'exécution d'un lookup sur les entreprises
    /// </summary>
    public class EntrepriseCynebexFactLookupParams
    {
        #region Proprietes
        #region ListeEntreprise
        /// <summary>
        /// Liste des <see cref="EntrepriseCynebexFact"/>
        /// </summary>
		public List<EntrepriseCynebexFact> ListeEntreprise { get; } = new List<EntrepriseCynebexFact>();
        #endregion
        #endregion
    }
}
