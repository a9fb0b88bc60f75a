using System;
using System.Windows;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Logique d'interaction pour ClotureExercice.
    /// </summary>
    public partial class ClotureExerciceForm : UIForm
    {
        #region Initialization - Constructors

        /// <summary>
        /// Initialiser le module.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ClotureExerciceModule>();
        }

        /// <summary>
        /// Obtenir le module de l'écran des clôtures comptables.
        /// </summary>
        public new ClotureExerciceModule Module
        {
            get
            {
                // The cast throws if InternalModule was replaced by another module type.
                return (ClotureExerciceModule) InternalModule;
            }

            set
            {
                InternalModule = value;
            }
        }

        /// <summary>
        /// Initialiser une nouvelle instance de la classe <see cref="ClotureExerciceForm"/>.
        /// </summary>
        public ClotureExerciceForm()
        {
            InitializeComponent();
            InitializeModule();
            ParamChanged += ClotureExerciceForm_ParamChanged;
            // The help address is fixed once, in the constructor; a later change of operating mode
            // does not update the button.
            x_ToolBarButtonActionAideEnLigne_1.Url = ObtenirAideSelonLicence();
        }

        /// <summary>
        /// Afficher une clôture dans l'écran des clôtures
        /// </summary>
        public void ShowClotureExercice(TypeCloture typeCloture)
        {
            // Reference (template) files cannot be closed: the form warns and closes itself before
            // any closing check runs. .Value is read without a check, so this assumes the current
            // file always loads.
            if (Module.InstanceFor<DossierDataProvider>().ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId).Value.EstEtalon)
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Erreurs.EstNonCloturableDossierEtalon"));
                Close();
                return;
            }

            // The screen is only shown when this check passes; otherwise the call returns without
            // feedback from this form and the form stays hidden.
            if(Module.VerifierProcessusEnCours())
            {
                // Pending edits are dropped, not saved, so that moving the current item below does
                // not carry them onto another year.
                if (Module.IsEditing)
                {
                    Module.CancelEdit();
                }

                // Repartir sur l'exercice le plus ancien
                Module.Manager.MoveCurrentToFirst();

                // Recharger les périodes de l'exercice
                Module.Refresh();

                // Show receives the closing type as its parameter; ParamChanged then hands it to
                // Module.Initialiser.
                Show(typeCloture);
            }
        }

        #endregion


        #region Events handler

        /// <summary>
        /// Action à effectuer lors du chargement d'un nouveau paramètre
        /// </summary>
        private void ClotureExerciceForm_ParamChanged(object sender, ParamChangeEventArgs e)
        { 
             // A null parameter leaves the module with its previous closing type. A non-null value
             // must be a TypeCloture, or the cast throws.
             if (e.Param != null)
             {
                 Module.Initialiser((TypeCloture)e.Param);
             }
        }

        /// <summary>
        /// Construire l'adresse de la page WEB dûe au bouton Aide en ligne, en fonction des
        /// caractéristiques de la licence - gestion ouverte ou pas.
        /// </summary>
        /// <returns>Adresse de la page WEB contenant l'aide sur le processus de clôture en général.</returns>
        private static string ObtenirAideSelonLicence()
        {
            string url = "";

            // On choisit l'aide d'après le mode utilisateur
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
            {
                // Mode ouvert
                url = AideEnLigneRules.ConstruireAdresseVersionnee("Cloture_Url");
            }
            else
            {
                // Mode individuel
                url = AideEnLigneRules.ConstruireAdresseVersionnee("Cloture_Url_Indiv");
            }
            return url;
        }

        #endregion
    }
}
