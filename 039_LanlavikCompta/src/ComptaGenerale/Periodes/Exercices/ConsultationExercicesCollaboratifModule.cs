/*
 * Loads the collaborative exercises of the current dossier into a list and selects the row already
 * flagged as the working year. When the screen is validated, it saves the current row as the
 * working year. The load handler fills the list and then moves the current row. The current-item
 * handler moves the EstExoTravailCollaboratif flag between rows when the user changes the
 * selection. AfterValidate sends the current row to the dossier service.
 * EstChangementApresChargement is shared between loading and the current-item handler, so the
 * selection made by loading is not taken as a user choice.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesCollaboratif;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ConsultationExercicesCollaboratifModule : UIListModule<ConsultationExerciceCollaboratif, ConsultationExerciceCollaboratifView>
    {
        #region Constructeur

        /// <summary>Initializes a new instance of the <see cref="ConsultationExercicesCollaboratifModule"/> class.</summary>
        public ConsultationExercicesCollaboratifModule()
        {
            // Both handlers are attached before LoadExecutedDefault is called, so they are in
            // place for whatever that call sets off.
            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_LoadExecuted);
            CurrentItemsProperty.CurrentItemChange += new EventHandler<CurrentItemChangeEventArgs<ConsultationExerciceCollaboratifView>>(CurrentItemsProperty_CurrentItemChange);
            this.Manager.LoadExecutedDefault(this);
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Set by SelectionnerExerciceParDefaut just before it moves the current row. It is cleared
        /// by the next current-item change that does not swap flags.
        /// </summary>
        public bool EstChangementApresChargement { get; set; }

        public bool EstModificationExerciceCollaboratifAutorise
        {
            get
            {
                // Returns the EstUtilisateurExterne flag of this module's EntreeComptaUIContext.
                // Both the flag swap below and the form's double-click depend on it.
                return UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this)
                    .EstUtilisateurExterne;
            }
        }
        #endregion
        #region Evenements

        /// <summary>
        /// Moves the working-year flag from the old row to the new one. It does so only when there
        /// are both a previous and a new row and the change did not come from loading. Otherwise it just clears
        /// the load flag, so the next change counts as a user choice.
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ConsultationExerciceCollaboratifView> e)
        {
            // When this flag is unset, the handler does nothing at all, not even clear
            // EstChangementApresChargement.
            if(EstModificationExerciceCollaboratifAutorise)
            {
                if(e.OldCurrentItem != null && e.NewCurrentItem != null && !EstChangementApresChargement)
                {
                    e.OldCurrentItem.BeginEdit();
                    e.OldCurrentItem.EstExoTravailCollaboratif = false;
                    e.OldCurrentItem.EndEdit();

                    e.NewCurrentItem.BeginEdit();
                    e.NewCurrentItem.EstExoTravailCollaboratif = true;
                    e.NewCurrentItem.EndEdit();
                }
                else
                {
                    EstChangementApresChargement = false;
                }
            }
         }

        //chargement du module
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The dossier id comes from the default context, not from this module's context.
            // Nothing is loaded when CheckBusinessResult fails or the value is null.
            BusinessResult<List<ConsultationExerciceCollaboratif>> result = ServiceProviderHelper<IExerciceService>.Instance.ChargerConsultationExerciceCollaboratif(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
            if (CheckBusinessResult(result) && result.Value != null)
            {
                CurrentEntities.LoadFrom(result.Value);

                SelectionnerExerciceParDefaut();
            }
        }

        private void SelectionnerExerciceParDefaut()
        {
            // Every view is checked and there is no break, so if several rows carry the flag, the
            // last one ends up current. A null flag counts as false.
            foreach (ConsultationExerciceCollaboratifView view in CurrentItems)
            {
                if(view.EstExoTravailCollaboratif != null &&
                    view.EstExoTravailCollaboratif.Value)
                {
                    EstChangementApresChargement = true;
                    CurrentItems.MoveCurrentTo(view);
                }
            }
        }
        #endregion

        protected override void AfterValidate()
        {
            base.AfterValidate();

            // Reads CurrentItems.CurrentItem without a null check, so a row must be current when
            // validation runs. The form's double-click checks this before it executes Ok.
            if (CheckBusinessResult(ServiceProviderHelper<IDossierService>.Instance.EnregistrerExerciceTravail(
                    ClientContext.Current.DomainId,
                    CurrentItems.CurrentItem.Exercice.DossierId,
                    CurrentItems.CurrentItem.Exercice.Id)))
            {
                // Only after a successful save is the cached default exercise invalidated and the
                // default-exercise information refreshed.
                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderExerciceParDefaut();
                Lanlavik.Compta.Common.ChoixEntreeDossierHelper.MettreAjourInfosExerciceDefaut();
            }
        }
    }
}
