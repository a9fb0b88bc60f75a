using System;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Windows.Host;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Formulaire de saisie des écritures modèles
    /// </summary>
    public partial class SaisieEcritureModeleForm : UIForm
    {
        public override bool IsScrollableDefault { get { return false; } }

        /// <summary>
        /// Indique si le formulaire est abonné au changement de formulaire courant
        /// </summary>
        bool _estAbonneCurrentFormChanged;

        /// <summary>
        /// Initialise le module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieEcritureModeleModule>();
        }


        /// <summary>
        /// Obtient ou définit le module.
        /// </summary>
        /// <value>Le module.</value>
        public new SaisieEcritureModeleModule Module
        {
            get
            {
                return (SaisieEcritureModeleModule)(object)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        /// <summary>
        /// Initialise les parametres du form 
        /// </summary> 
        public SaisieEcritureModeleForm()
        {
            InitializeComponent();

            InitializeModule();

            // The list is loaded in the constructor, before Loaded runs.
            Module.Manager.LoadExecutedDefault(this);

            this.Loaded += SaisieEcritureModeleForm_Loaded;
            this.Closed += SaisieEcritureModeleForm_Closed;
        }
        /// <summary>
        /// Gestion du CurrentFormChanged lors de la fermeture de la fenêtre
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SaisieEcritureModeleForm_Closed(object sender, EventArgs e)
        {
            // The handler is removed on close only if it was added. Otherwise the global UIManager
            // would keep this form alive and keep calling it.
            if (_estAbonneCurrentFormChanged)
            {
                UIManager.Instance.CurrentFormChanged -= Instance_CurrentFormChanged;
            }
        }
        /// <summary>
        /// Gestion du CurrentFormChanged lors du loaded de la fenêtre
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SaisieEcritureModeleForm_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag stops a second subscription when Loaded fires again, for example after the
            // window is re-parented.
            if (!_estAbonneCurrentFormChanged)
            {
                UIManager.Instance.CurrentFormChanged += Instance_CurrentFormChanged;
                _estAbonneCurrentFormChanged = true;
            }
        }

        /// <summary>
        /// Dans les deux formulaires de gestion modèles ecritures on doit pouvoir recevoir les plans comptable modifiés.
        /// Le CurrentFormChanged permet de gérer la maj des plans comptables et des octroi selon la form active.
        /// </summary>
        void Instance_CurrentFormChanged(object sender, ValueChangedEventArgs e)
        {
            // Pending messages, such as changed charts of accounts or grants, are handled only
            // when this form becomes the active one.
            if (this == e.NewValue)
            {
                Module.TraiterMessagesRecus();
            }


        }
        /// <summary>
        /// Affiche la saisie
        /// </summary>
        public void ShowSaisie(Guid modeleEcritureId)
        {
            // Without a current accounting folder the window is not shown and no line is
            // positioned.
            if (!GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId))
            {
                Show();
                // Positioning happens after Show so the target line exists in the displayed list.
                Module.PositionnerLigneOuverture(modeleEcritureId);
            }
        }
    }
}
