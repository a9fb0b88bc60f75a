/*
 * Builds the user-level preferences screen for journal entry, which is much simpler than the
 * folder-level form. The constructor builds the visual tree and then creates the module through
 * the factory. It then forwards the prepare and change parameter events to the module, with a
 * layout refresh before the change is handled. It also turns off the base form's default
 * scrolling.
 */
using System.Windows.Controls;

using Lanlavik.Compta.Common.Enumerations;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Windows.Lookups.LookupKinds;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    public partial class SaisieEcrituresPrefUtilisateurForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region initialisation
        private void InitializeModule()
        {
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieEcrituresPrefUtilisateurModule>();
        }
        #endregion

        #region accesseurs
        /// <summary>
        /// super type de module
        /// </summary>
        public SaisieEcrituresPrefUtilisateurModule Module
        {
            get
            {
                // A direct cast: if InternalModule holds another module type this throws
                // InvalidCastException, and a null module returns null.
                return (SaisieEcrituresPrefUtilisateurModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }
        #endregion
        #region constructeurs
        public SaisieEcrituresPrefUtilisateurForm()
        {
            InitializeComponent();
            // The module must exist before the handlers below can forward events through Module.
            InitializeModule();
            this.PrepareParamChanged += new EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged);
            this.ParamChanged += new EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_ParamChanged);
        }
        #endregion

        #region --Preparation/Modification Rubrique
        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            // The layout is refreshed first so the module handles the change against the updated
            // visual state.
            this.UpdateLayout(); Module.RubriqueChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// Always false, which overrides the base form's default scrolling for this screen.
        /// </summary>
        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }


    }
}
