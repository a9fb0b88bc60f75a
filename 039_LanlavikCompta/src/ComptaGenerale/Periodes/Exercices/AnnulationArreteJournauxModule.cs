/*
 * Drives the cancellation of journal closings for the dossier of the default
 * EntreeComptaUIContext. The constructor hooks the manager's first-record and save events and
 * marks new entities as recordable. OnInitialized then calls Manager.Add, so a record exists as
 * soon as the screen opens. On FirstExecuted, the entity is filled from the dossier's first open
 * exercise, or given only the dossier id when none is found. On save, the selected journals and
 * the entity's dates go to the journal service, and the journal cache is invalidated only if that
 * call succeeded.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux;
using Lanlavik.Data;
using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    ///<summary>
    ///Class <see cref="AnnulationArreteJournauxModule"/> file
    ///</summary>
    public class AnnulationArreteJournauxModule : UIItemModule<AnnulationArreteJournauxUI, AnnulationArreteJournauxUIView>
    {
        #region Constructors
        public AnnulationArreteJournauxModule()
        {
            this.Manager.FirstExecuted += Manager_FirstExecuted;

            this.Manager.SaveExecuted += Manager_SaveExecuted;

            // Subscribes through a static view instance rather than through this module. The
            // handler therefore applies to entities created from that view.
            AnnulationArreteJournauxUIView.AnnulationArreteJournauxUIViewInstance.SetDefaultValues += AnnulationArreteJournauxUIViewInstance_SetDefaultValues;
        }
        #endregion
        #region Methods

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Creates the record at initialization. The new entity passes through the
            // SetDefaultValues handler, which only sets IsRecordable.
            Manager.Add();
        }


        private void AnnulationArreteJournauxUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<AnnulationArreteJournauxUI, AnnulationArreteJournauxUIView> e)
        {
            e.IsRecordable = true;
        }

        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            ChargerEntite();
        }

        private void ChargerEntite()
        {
            // Loads the first open exercise for the dossier held in the default context. Both
            // branches below read DossierId from that same context.
            BusinessResult<Exercice> result = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);

            // A successful call that finds no exercise falls to the else branch. There, ExerciceId
            // and the dates are not set.
            if (CheckBusinessResult(result) && result.Value != null)
            {
                // The journal list starts empty in both branches. The user's choice is read later
                // from CurrentItem.ListeParametresJournauxUI.SelectedItems.
                this.CurrentEntity = new AnnulationArreteJournauxUI
                {
                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    ExerciceId = result.Value.Id,
                    DateDebut = result.Value.DtDeb,
                    DateFin = result.Value.DtFin,
                    ListeParametresJournauxUI = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI>()
                };
            }
            else
            {
                this.CurrentEntity = new AnnulationArreteJournauxUI
                {
                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    ListeParametresJournauxUI = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI>()
                };
            }
        }


        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Journal ids come only from the selected rows. The dates come from UpdatingEntity, so
            // the values edited on screen are the ones sent. DossierId and ExerciceId come from
            // CurrentEntity as it was loaded.
            BusinessResult result = ServiceProviderHelper<IJournalService>.Instance.AnnulerArreterListeJournaux(this.CurrentEntity.DossierId, this.CurrentEntity.ExerciceId, this.CurrentItem.ListeParametresJournauxUI.SelectedItems.Select(x => x.JournalId).ToList(), this.CurrentItem.UpdatingEntity.DateDebut, this.CurrentItem.UpdatingEntity.DateFin);

            e.Success = CheckBusinessResult(result);
            if (e.Success)
            {
                // The cached journal data for this dossier and exercise is dropped only after a
                // successful cancellation, so later reads do not use the cached copy.
                InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description).InvaliderCache(this.CurrentEntity.DossierId, this.CurrentEntity.ExerciceId);
            }
        }

        #endregion
    }
}
