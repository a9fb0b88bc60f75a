using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Form de gestion de la sauvegarde des Générateurs d'Etats
    /// </summary>
    public partial class SauvegardeGEForm
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SauvegardeGEForm()
        {
            InitializeComponent();
            InitializeModule();
            // The base setup runs after the module exists, since COSaisieAvecFiltreModule returns
            // Module.
            BaseInitialize();
        }

        #region Méthodes privées

        /// <summary>
        /// Initialisation du module associé au formulaire
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SauvegardeGEModule>();
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Récupère le module associé
        /// </summary>
        public SauvegardeGEModule Module { get { return (SauvegardeGEModule)InternalModule; } }

        /// <summary>
        /// Module de saisie avec filtre (MAJ)
        /// </summary>
        protected override ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
        {
            // Gives the filter base class the same module instance this form uses.
            get { return Module; }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Méthode permettant d'afficher la fenêtre de sauvegarde avec l'historique en entrée (dans le cas d'une restauration).
        /// </summary>
        /// <param name="historique">Historique de sauvegarde utilisé.</param>
        public void AfficherFenetreSauvegardeGE(HistoSvgGE historique)
        {
            // A null history does nothing: no message, and the window is not shown.
            if (historique != null)
            {
                bool autorisationInit = true;
                // The user is asked before a basket holding states or forms is replaced by the
                // history.
                if (Module.Panier.ListeEtatForme.ListeEtat.HasElement() || Module.Panier.ListeEtatForme.ListeForme.HasElement())
                {
                    MessageBoxResult resultMessage = DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SauvegardeGEForm.MessageRemplacementPanier"), MessageBoxButton.YesNo);
                    if (resultMessage == MessageBoxResult.No)
                    {
                        autorisationInit = false;
                    }
                }

                if (autorisationInit)
                {
                    // The basket is filled before the window is shown, so the first display
                    // already holds the history.
                    this.Module.InitialiserPanierAvecHistorique(historique);
                    this.Show();
                    // The backup window opens only after this form is on screen, with this form
                    // passed as the command parameter.
                    Module.OuvrirFenetreSauvegardeCommand.Execute(this);
                }
            }
        }

        #endregion

    }
}
