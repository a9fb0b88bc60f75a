/*
 * Item module for the criteria-entry window, opened with the read-only base option and relying
 * entirely on inherited behavior.
 */
using System.ComponentModel;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Editions.SaisieCriteresEdition;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Module métier de la fenêtre de saisie des critères
    /// </summary>
    public class SaisieCriteresEditionModule : UIItemModule<SaisieCriteresEditionUI, SaisieCriteresEditionUIView, UICritereModuleManager>
    {
        #region ---------------------------------------------------- Constructeurs ---
        /// <summary>
        /// UIModuleBaseOptions.ReadOnly is the only setting this module adds over its base class.
        /// </summary>
        public SaisieCriteresEditionModule() 
			:base(UIModuleBaseOptions.ReadOnly)
		{
		}
		#endregion

	}
}
