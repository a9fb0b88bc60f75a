using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse
{

    /// <summary>
    /// Interface d'initialisation du paramétrage et du contexte
    /// </summary>
    public partial class ChangementMotDePasseForm : UIForm
    {
        #region Propriétés

        /// <summary>
        /// Référence au module
        /// </summary>
        public ChangementMotDePasseModule Module
        {
            // This cast is valid only once InitializeModule has stored a
            // ChangementMotDePasseModule in InternalModule.
            get { return (ChangementMotDePasseModule)InternalModule; }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de la fenêtre
        /// </summary>
        public ChangementMotDePasseForm()
        {
            this.InitializeComponent();
            // The module must exist before any parameter arrives, because the handler hooked next
            // reaches it through Module.
            this.InitializeModule();
            this.PrepareParamChanged += new System.EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(ParamChanged_AfficherPage);
        }

        /// <summary>
        /// Evénement déclenché lors de la réception d'un paramètre
        /// </summary>
        /// <param name="sender">Expéditeur de l'événement</param>
        /// <param name="e">Arguments asscoiés</param>
        private void ParamChanged_AfficherPage(object sender, ParamChangeEventArgs e)
        {
            // Only a MotPasseParam configures the module; other parameter types are ignored.
            if (e.Param is MotPasseParam)
            {
                Module.MiseEnPlaceParametrageEtContexte(e.Param as MotPasseParam);
            }
        }
        #endregion

        #region Méthodes privées

        private void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<ChangementMotDePasseModule>();
        }
        #endregion
    }
}
