using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques.ParametrageMesBanquesUI;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques
{
    /// <summary>
    /// Module du formulaire de paramétrage des comptes Mes banques dans les dossiers
    /// </summary>
    public class ParametrageMesBanquesUIModule : UIListModule<ParametrageCptReleveBancaire, ParametrageCptReleveBancaireView>
    {
        #region Constructeur
        /// <summary>
        /// The constructor only subscribes to events; the first load happens in OnInitialized.
        /// </summary>
        public ParametrageMesBanquesUIModule()
        {
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Chargement du paramétrage des comptes Mes banques dans les dossiers
        /// </summary>
        private void ChargerCptReleveBancaire()
        {
            // The list is scoped to the session domain and the current file of the entry context.
            var result = ServiceProviderHelper<IReleveBancaireService>.Instance.DonneListeParametrageCptReleveBancaire(ClientContext.Current.DomainId, EntreeComptaUIContext.DefaultContext.DossierId);
            // On a business error, the entities already loaded are kept unchanged.
            if (CheckBusinessResult(result))
                CurrentEntities.LoadFrom(result.Value);
        }

        /// <summary>
        /// Saving only sends deletions: this form has no path to send added or edited rows to the
        /// service.
        /// </summary>
        private void SauvegardeCptReleveBancaire()
        {
            var result = ServiceProviderHelper<IReleveBancaireService>.Instance.SupprimeParametrageCptReleveBancaire(
                DeletedEntities.Select(o => o.Id).ToList());
            CheckBusinessResult(result);
        }
        #endregion

        #region Évènements
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            if (IsEditing)
            {
                // Yes saves, No drops the edits, and any other answer cancels the refresh without
                // reloading.
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        Manager.SaveExecutedDefault(this);
                        break;
                    case MessageBoxResult.No:
                        CancelEdit();
                        break;
                    default:
                        return;
                }
            }

            // Reloading after the save or cancel makes the list show what the service now holds.
            ChargerCptReleveBancaire();
        }

        /// <summary>
        /// Méthode appelée lorsqu'on demande le chargement du paramétrage des comptes Mes banques dans les dossiers
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            ChargerCptReleveBancaire();
        }

        /// <summary>
        /// Méthode appelée lorsqu'on demande la sauvegarde du paramétrage des comptes Mes banques dans les dossiers
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            SauvegardeCptReleveBancaire();
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // Triggers the first load once the module is initialised, through the same handler
            // used by the Load command.
            Manager.LoadExecutedDefault(this);
        }
        #endregion
    }
}
