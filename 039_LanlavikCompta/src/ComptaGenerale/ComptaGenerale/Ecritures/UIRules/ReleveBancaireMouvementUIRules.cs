#region Using Directives 

using System.Windows;
using System.Windows.Controls;

using Lanlavik.Compta.Common.Entities;

using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Reporting;

using IPReporting = Lanlavik.Reporting; 
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Classe qui gère le module de la saisie des écritures branchée sur les relevés bancaires.
    /// </summary>
    public class ReleveBancaireMouvementUIRules : SaisieEcrituresMvtUIRulesBase
    {
        #region Constructor 

        /// <summary>
        /// Parameterless constructor with an empty body: the class adds no members, so every
        /// entry-input rule comes unchanged from SaisieEcrituresMvtUIRulesBase. The base class's
        /// own parameterless constructor still runs first, so any setup it does applies here too.
        /// </summary>
        public ReleveBancaireMouvementUIRules()
        {
        }
        #endregion
    }
}
