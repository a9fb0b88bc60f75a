using System.ComponentModel;
using System.IO;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme
{
    using Lanlavik.Compta.Plateforme.Accesseurs;

    /// <summary>
    /// Interaction logic for UIForm.
    /// </summary>
    public partial class PublicationEtalonsPlateformeForm
    {
        /// <summary>
        /// Initialisation de l'interne module
        /// </summary>
        void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<PublicationEtalonsPlateformeModule>();
        }

        #region Propriétés

        /// <summary>
        /// Obtient le Module UI.
        /// </summary>
        public new PublicationEtalonsPlateformeModule Module
        {
            get { return (PublicationEtalonsPlateformeModule)base.InternalModule; }
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public PublicationEtalonsPlateformeForm()
        {
            InitializeComponent();
            // The module is created after InitializeComponent and before the Closing handler is
            // hooked, because that handler reads Module.
            InitializeModule();
            Closing += PublicationEtalonsPlateformeForm_Closing;
        }

        /// <summary>
        /// Méthode d'affichage de la modale uniquement si les droits d'envoi sont ok
        /// </summary>
        /// <returns></returns>
        public DialogResult AfficheModaleSiDroitsOk()
        {
            // When rights are refused the dialog is never shown and Cancel is returned.
            DialogResult resultatModale = DialogResult.Cancel;
            if (TesterDroits())
            {
                resultatModale = ShowDialog();
            }
            else
            {
                DialogBox.ShowInformation("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.DroitsBellatro");
            }
            return resultatModale;
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Evènement de fermeture de la fenêtre.
        /// </summary>
        /// <param name="sender">L'objet ayant émis la fermeture.</param>
        /// <param name="e">Le paramètre d'annulation de l'évènement.</param>
        private void PublicationEtalonsPlateformeForm_Closing(object sender, CancelEventArgs e)
        {
            // Sending happens while the window closes with OK; an empty selection or a refused
            // confirmation cancels the close so the user can fix the choice.
            if (DialogResult == DialogResult.OK)
            {
                if (Module.VerifierEtValiderSaisie())
                {
                    // Sending errors are reported, but the window still closes.
                    Module.CheckBusinessResult(Module.EnvoyerDossiersVersPlateforme());
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Méthode pour tester les droits d'envoi des étalons à la plateforme
        /// </summary>
        /// <returns></returns>
        private static bool TesterDroits()
        {
            bool envoiAutorise = true;
            ContexteAccesseur contexte = FabriqueContexteAccesseur.ObtenirContexteAccesseur();
            string fichierTest = Path.Combine(ApplicationHelper.ProgramPath, "EnvoiEtalons.test");

            // Sending is refused only when all four hold: employee machine, production platform
            // address, domain not recognised by EstDomaineLanlavik, and no EnvoiEtalons.test file
            // next to the program.
            if (ApplicationHelper.TryIsEmployeeMachine()
                && contexte.FournisseurAdressePlateforme.EstAdresseProd()
                && !DomaineRules.EstDomaineLanlavik(ClientContext.Current.DomainId)
                && !File.Exists(fichierTest))
            {
                envoiAutorise = false;
            }

            return envoiAutorise;
        }
        #endregion
    }
}
