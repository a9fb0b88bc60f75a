using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Interaction logic for SaisieChoixConflitEmplacementForm.xaml
    /// </summary>
    public partial class SaisieChoixConflitEmplacementForm
    {
        /// <summary>
        /// Initialise le module de la vue.
        /// </summary>
        private void InitializeModule()
        {
            // The form reads its data only through Module, so the constructor must set it before
            // ShowSaisie is used.
            this.Module = new SaisieChoixConflitEmplacementModule();
        }

        /// <summary>
        /// Module de la vue.
        /// </summary>
        public SaisieChoixConflitEmplacementModule Module
        {
            get { return (SaisieChoixConflitEmplacementModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public SaisieChoixConflitEmplacementForm()
        {
            // InitializeComponent runs first, so the XAML controls exist before the module is
            // attached.
            this.InitializeComponent();
            this.InitializeModule();
        }

        /// <summary>
        /// Permet d'afficher la modale pourque l'utilisateur fasse son choix pour la résolution de conflit d'un transfert
        /// </summary>
        /// <param name="nomPoste">Nom du poste de travail</param>
        /// <param name="nomServeur">Nom du serveur</param>
        /// <param name="nomDossier">Nom du dossier</param>
        /// <returns>Le choix de l'utilisateur</returns>
        public ModeResolutionConflit ShowSaisie(string nomPoste, string nomServeur, string nomDossier, TypePoste typePosteCourant)
        {
            this.Module.Initialiser(nomPoste, nomServeur, nomDossier, typePosteCourant);
            // The module is filled before the dialog opens, so the bound labels show the current
            // folder, server and workstation.
            if (ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OKCancel) == DialogResult.OK)
            {
                return this.Module.ModeResolution;
            }
            else
            {
                // Cancel, or any result other than OK, counts as leaving the location unchanged,
                // whatever radio button was selected.
                return ModeResolutionConflit.AnnulerModifEmplacement;
            }
        }
    }
}
