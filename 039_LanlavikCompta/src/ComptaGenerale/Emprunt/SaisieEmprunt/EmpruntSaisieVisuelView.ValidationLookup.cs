/*
 * Handlers for the loan entry view: property-changing handlers pass the proposed value to
 * EmpruntRulesVisuel, which records problems in the event's BusinessResult, and property-changed
 * handlers copy the new value to related fields. The borrowed amount exists twice, the main field
 * and a copy on the characteristics tab, and each one's handlers keep the other equal. A change to
 * it also flows into a single release line or a single tier. Changes that affect the schedule set
 * RecalculEcheancierNecessaire. All handlers are static and work only through the view carried by
 * the event.
 */
#pragma warning disable CS0105
using System;
using System.Linq;
using System.Reflection;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using System.Linq.Expressions;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    //---------------------------------------------------------------------
    public partial class EmpruntSaisieVisuelView : Lanlavik.Windows.Data.EntityViewBase<EmpruntSaisieVisuel>
        , IGedInterop
        , IEmpruntVisaExercice
    {
        #region Validation

        private static void CompteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?> e)
        {
            EmpruntRulesVisuel.VerifierCompteEmprunt(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        private static void SimulationProperty_Changing(object sender,
            UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            // The simulation check also needs the current realisation date, so both go to the rule
            // along with the proposed flag.
            EmpruntRulesVisuel.VerifierDateRealisation(e.EntityView.DateRealisation, e.ProposedValue, e.EntityView, e.BusinessResult);
        }
        #endregion

        #region Init Lookup
        private static void EmpruntSaisieVisuelView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteEmpruntLookupParams> e)
        {
            EmpruntSaisieVisuelView empView = sender as EmpruntSaisieVisuelView;
            // The account lookup is scoped to the default financial year of the current dossier,
            // read from the module's ContextDossierCourant instance.
            e.Params.CodeExercice = empView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeExerciceParDefaut;
            e.Params.GererCreationCompteEmprunt = true;
            e.Params.EntreeComptaUIContext = EntreeComptaUIContext.DefaultContext;
            e.Params.ExclureComptesNonControle = true;
        }
        #endregion

        #region Property Changed
        private static void NumeroOrdreProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> e)
        {
            EmpruntRulesVisuel.VerifierNumeroOrdre(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        private static void InteretsNonDeductiblesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            if (e.CurrentValue)
            {
                // Checked gives 100.00 and unchecked gives 0.00, overwriting any percentage
                // entered before.
                e.EntityView.PourcentageDeductibilite = 100.00M;
            }
            else
            {
                e.EntityView.PourcentageDeductibilite = 0.00M;
            }
        }

        private static void MontantEmpruntePropertyChanging(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            EmpruntRulesVisuel.VerifierMontantEmprunte(e.ProposedValue, e.EntityView, e.BusinessResult);
        }
        private static void MontantEmprunteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            // Violations left on the tab copy by an earlier attempt are cleared first, so only the
            // new validation result shows on this amount.
            MontantEmprunteOngletCaracteristiquesProperty.ClearViolations(e.EntityView);
            MontantEmpruntePropertyChanging(sender, e);
        }
        private static void MontantEmprunteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            e.EntityView.RecalculEcheancierNecessaire = true;
            // Writing the tab copy can raise its own Changed handler, but that handler finds
            // MontantEmprunte already equal and does not write it back, which ends the round trip.
            e.EntityView.MontantEmprunteOngletCaracteristiques = e.CurrentValue;

            // mis a jour du montant dans la 1ere ligne de deblocage
            if (e.EntityView.DeblocagesCapital != null)
            {
                // The amount is copied only when there is exactly one release line and its amount
                // differs. When there are several lines, their amounts are left as they are.
                if (e.EntityView.DeblocagesCapital.Count == 1 && e.EntityView.DeblocagesCapital[0].Montant != e.CurrentValue)
                {
                    // The line's edit state is noted first, so that only an edit opened here is
                    // closed. The finally block runs EndEdit even if the setter throws.
                    bool dejaEnEdition = e.EntityView.DeblocagesCapital[0].IsEditing;
                    if (!dejaEnEdition)
                    {
                        e.EntityView.DeblocagesCapital[0].BeginEdit();
                    }
                    try
                    {
                        e.EntityView.DeblocagesCapital[0].Montant = e.CurrentValue;
                    }
                    finally
                    {
                        if (!dejaEnEdition)
                        {
                            e.EntityView.DeblocagesCapital[0].EndEdit();
                        }
                    }
                }

                // The sum on the Montant column is registered only the first time, and the totals
                // are then recomputed for every change.
                if (!e.EntityView.DeblocagesCapital.DataTotal.IsInitialized)
                {
                    e.EntityView.DeblocagesCapital.DataTotal.AddSum(DeblocageCapitalSaisieVisuelView.MontantProperty.Name);
                }
                e.EntityView.DeblocagesCapital.InitTotals();
            }


            // mis a jour du montant dans la 1ere ligne de palier
            if (e.EntityView.Paliers != null && e.EntityView.Paliers.Count == 1 && e.EntityView.Paliers[0].Montant != e.CurrentValue)
            {
                // This is the same single-line rule as for releases: one tier whose amount differs
                // takes the new amount, and only an edit opened here is ended.
                bool palierDejaEnEdition = e.EntityView.Paliers[0].IsEditing;
                if (!palierDejaEnEdition)
                {
                    e.EntityView.Paliers[0].BeginEdit();
                }
                try
                {
                    e.EntityView.Paliers[0].Montant = e.CurrentValue;
                }
                finally
                {
                    if (!palierDejaEnEdition)
                    {
                        e.EntityView.Paliers[0].EndEdit();
                    }
                }
            }
        }

        private static void MontantEmprunteOngletCaracteristiquesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                MontantEmprunteProperty.ClearViolations(e.EntityView);
                MontantEmpruntePropertyChanging(sender, e);
            }
        }
        private static void MontantEmprunteOngletCaracteristiquesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            // The equality test ends the round trip with MontantEmprunte_Changed. The view is put
            // into edit mode before the main amount is set, and no EndEdit follows here.
            if (e.EntityView.MontantEmprunte != e.CurrentValue)
            {
                e.EntityView.BeginEdit();
                e.EntityView.MontantEmprunte = e.CurrentValue;
            }
        }
		
        private static void FraisDossierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            // Fees affect the repayment schedule, so a change only marks it as needing a new
            // calculation.
            e.EntityView.RecalculEcheancierNecessaire = true;
        }
		
        private static void TypeTauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeTauxEmprunt> e)
        {
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        private static void EntiteObjetProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, ObjetEmprunt> e)
        {
            // The view stores only the Id of the chosen loan purpose. Clearing the selection sets
            // Objet to null.
            e.EntityView.BeginEdit();
            if (e.CurrentValue != null)
            {
                e.EntityView.Objet = e.CurrentValue.Id;
            }
            else
            {
                e.EntityView.Objet = null;
            }
        }
        private static void TauxInitialProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            if (e.EntityView.TauxInterets.Count <= 0)//La liste d'intérêt peut être vide dans le cas d'une copie d'emprunt
            {
                // The new rate line gets a fresh Guid. Refresh makes the view's TauxInterets see
                // the line added to the entity, so index 0 can be used below.
                e.EntityView.Entity.TauxInterets.Add(new TauxSaisieVisuel());
                e.EntityView.Entity.TauxInterets[0].Id = Guid.NewGuid();
                e.EntityView.TauxInterets.Refresh();
            }
            if (e.EntityView.Periodicite.HasValue)
            {
                // When a periodicity is set, the rules fill in the first rate line's defaults from
                // the realisation date and the new rate. Without one, only Taux is copied, after
                // opening an edit if none is open.
                EmpruntRulesVisuel.ObtenirValeursParDefaut1ereLigneInterets(e.EntityView.TauxInterets[0], e.EntityView.DateRealisation, e.CurrentValue);
            }
            else
            {
                if (!e.EntityView.TauxInterets[0].IsEditing)
                {
                    e.EntityView.TauxInterets[0].BeginEdit();
                }
                e.EntityView.TauxInterets[0].Taux = e.CurrentValue;
            }
        }
        #endregion
    }
}
