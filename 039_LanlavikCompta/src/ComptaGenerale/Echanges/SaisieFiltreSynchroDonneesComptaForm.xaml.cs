/*
 * Shows a modal form for entering the filter used by an accounting data synchronisation,
 * delegating state and the final choice to a module created through the module factory. The
 * constructor builds the UI, creates the module and subscribes to ParamChanged, whose handler may
 * show an advisory message when a synchronisation is being launched. ShowModal first hands the
 * synchronisation type and message kind to the module, then opens the dialog and returns the
 * module's filter only when the user confirms.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
#pragma warning disable 1591
    public partial class SaisieFiltreSynchroDonneesComptaForm : Lanlavik.Progiciel.Windows.UIForm
    {
        public SaisieFiltreSynchroDonneesComptaModule Module
        {
            get
            {
                // The cast holds because InitializeModule stores a module created for exactly this
                // type; reading Module before the constructor has run InitializeModule would give
                // no usable module.
                return (SaisieFiltreSynchroDonneesComptaModule)InternalModule;
            }
        }

        public SaisieFiltreSynchroDonneesComptaForm()
        {
            this.InitializeComponent();
            // Must run before the ParamChanged subscription and before ShowModal, since both the
            // handler and ShowModal read Module.
            InitializeModule();

            ParamChanged += new System.EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(SaisieFiltreSynchroDonneesComptaForm_ParamChanged);
        }

        /// <summary>
        /// Crée le module associé au formulaire
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieFiltreSynchroDonneesComptaModule>();
        }

        /// <summary>
        /// Permet d'afficher le message au conseillant
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Paramètres</param>
        private void SaisieFiltreSynchroDonneesComptaForm_ParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            // Si on est en lancement de synchro et que la synchronisation est mauvaise
            if (Equals(Module.TypeSynchronisation, TypeSynchro.LancementSynchro) && Module.TypeMessageConseilSynchro != TypeMessageConseilSynchro.PasDeMessage)
            {
                // Only two message kinds lead to a dialog; any other value leaves the switch
                // without showing anything.
                switch (Module.TypeMessageConseilSynchro)
                {
                    case TypeMessageConseilSynchro.SynchroCouranteMauvaise:
                        Lanlavik.Windows.DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.MessageConseillantFaireSynchro"), MessageBoxButton.OK);
                        break;
                    case TypeMessageConseilSynchro.SynchroExerciceClosMauvaise:
                        // Message informant que la synchro de l'exercice clos précédent l'exercice courant est mauvaise
                        BusinessResult<Exercice> businessExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerDernierExerciceClos(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                        // The exercise's CodeAlpha is passed as the formatting argument of the
                        // resource message.
                        Lanlavik.Windows.DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.MessageConseillantFaireSynchroExerciceClosEntreeDossier", businessExercice.Value.CodeAlpha), MessageBoxButton.OK);
                        break;
                }
            }
        }

        /// <summary>
        /// Displays the form as modal.
        /// </summary>
        /// <param name="typeSynchro">Type de synchronisation souhaitée</param>
        /// <param name="typeMessageConseilSynchro">Type message conseil synchronisation</param>
        /// <returns>Filtre choisi, ou null si la saisie est annulée</returns>
        public ParamFiltreSynchroDonneesCompta ShowModal(TypeSynchro typeSynchro, TypeMessageConseilSynchro typeMessageConseilSynchro)
        {
            // The synchronisation type and message kind reach the module before the dialog opens.
            this.Module.Initialiser(typeSynchro, typeMessageConseilSynchro);

            ParamFiltreSynchroDonneesCompta result;
            // Cancel, or any result other than OK, skips RecupererChoixFiltre and makes the method
            // return null.
            if (this.ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK)
            {
                result = this.Module.RecupererChoixFiltre();
            }
            else
            {
                result = null;
            }

            return result;
        }
    }
}
