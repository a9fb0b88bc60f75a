using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe contenant les paramètres à renseigner pour utiliser une lookup de ParamBranche
    /// </summary>
    public class ParamLookupParamBranchePourDeplacement
    {
        #region Propriétés

        /// <summary>
        /// Liste des branches à afficher
        /// </summary>
        public List<ParamBranche> ListeParamBrancheAAfficher { get; set; }

        #endregion Propriétés
    }
}
