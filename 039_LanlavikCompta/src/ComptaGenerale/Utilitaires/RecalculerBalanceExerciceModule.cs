/*
 * Module behind the recalculation dialog. On initialization it adds an item and then pre-selects
 * an exercice. ExerciceParDefault keeps the context's default exercice unless that one is Clos, in
 * which case it tries to load the first open exercice of the current dossier.
 * RecalculerBalanceExercice sends the selected exercice and the default context's entreprise to
 * the balance service's monthly recompute, then reports the outcome in a message box.
 */
using System;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.RecalculerBalanceExercice;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// The Module attached to the form 'RecalculerBalanceExerciceForm'. 
    /// </summary>
    public class RecalculerBalanceExerciceModule : UIItemModule<RecalculerBalanceExerciceUI, Lanlavik.Compta.ComptaGenerale.Utilitaires.RecalculerBalanceExercice.RecalculerBalanceExerciceUIView>
    {
        /// <summary>
        /// Inittializes the <see cref="RecalculerBalanceExerciceModule"/> class.
        /// </summary>
        static RecalculerBalanceExerciceModule()
        {
        }
      
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Add runs before ExerciceParDefault, which writes the chosen exercice into
            // CurrentItem.
            this.Manager.Add();
            this.ExerciceParDefault();
        }

        public void ExerciceParDefault()
        {
            // When no lookup runs, this empty result is what the check below sees, and the default
            // exercice's Id is used.
            BusinessResult<Exercice> exo = new BusinessResult<Exercice>();
            Exercice exoCourant = this.InstanceFor<ContextDossierCourant>().ExerciceParDefaut;
            // Only a Clos default exercice triggers the search for another one; any other state
            // keeps it.
            if (exoCourant.EtatExerciceId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Clos)
            {
                Guid dossierid = this.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
                // With an empty dossier id no lookup is made, so the closed default exercice is
                // kept.
                if (!dossierid.IsNullOrEmpty())
                {
                    exo = this.InstanceFor<ExerciceDataProvider>()
                        .ChargerPremierExerciceOuvert(dossierid);
                }
            }

            // Example: the default exercice is Clos and the provider returns an open one, so that
            // one's Id is stored; if the provider fails or returns no Value, the closed default's
            // Id is stored instead.
            if (this.CheckBusinessResult(exo) && exo.Value != null)
            {
                this.CurrentItem.ExerciceID = exo.Value.Id;
            }
            else
            {
                this.CurrentItem.ExerciceID = exoCourant.Id;
            }
        }

        public void RecalculerBalanceExercice()
        {
            // When no exercice is selected, nothing is sent and no message is shown.
            if (!GuidHelper.IsNullOrEmpty(this.CurrentItem.ExerciceID))
            {
                // The entreprise comes from the static default context, not from this module's
                // ContextDossierCourant.
                Guid idEntreprise = EntreeComptaUIContext.DefaultContext.IdEntreprise;
                Guid? exeId = this.CurrentItem.ExerciceID ;
                BusinessResult result = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceService>.
                            Instance.RecalculerBalanceMensuelle(idEntreprise, exeId);
                // Either way, only a localized message is shown; the current item is left as it
                // was.
                if (this.CheckBusinessResult(result))
                {
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RecalculerBalanceExerciceForm.OperationTerminer"),
                        System.Windows.MessageBoxButton.OK);
                }
                else
                {
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.RecalculerBalanceExerciceForm.ErreurOperation"),
                                          System.Windows.MessageBoxButton.OK);
                }
            }
        }

    }
}
