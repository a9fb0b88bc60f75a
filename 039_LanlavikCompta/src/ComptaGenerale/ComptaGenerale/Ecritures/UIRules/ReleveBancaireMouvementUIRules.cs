#region Using Directives 

using System.Windows;
using System.Windows.Controls;

using CO.Common.Entities;
using CO.ComptaGenerale.Entities;
using CO.ComptaGenerale.Contracts;
using CO.ComptaGenerale.UIContracts;

using IW.Windows;
using IW.Common.Service;
using IW.Common.Type;
using IW.Errors;
using IW.Windows.PF;
using CO.ComptaGenerale.UIEntities;
using CO.Common.UIContracts;
using ZALNETRO.Data;
using IW.Reporting.Windows.Common;
using IW.Reporting.Windows;
using IW.Windows.UIEntities;
using IW.Entities;
using GI.ExternalContracts;
using GI.ExternalEntities;
using IW.Windows.Converters;
using IW.Controls;
using IW.Internationalization.Windows;
using IW.Type;
using IP.Windows;
using IW.Entrypoint.Windows;
using IW.Reporting;
using ZALNETRO.Data.Common;
using IW.External;
using IW.Entrypoint;
using CO.Common.UI;
using CO.Resources.Unlocalized;

using IPReporting = IW.Reporting; 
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
