/*
 * Wires an accounting entry's edit view to the events of its line view, its lookups and its line
 * list, then answers those events. Changing handlers take the entry state from
 * EcritureStrategieBase, pass the proposed edit to a strategy check and report the result through
 * CheckBusinessResult. Changed handlers for the VAT code, VAT rate and recap amount let the
 * strategy update the entry and line objects first, then push those objects back into the views
 * with SetValues. The entry is this.UpdatingEntity and the line is e.EntityView.UpdatingEntity;
 * every handler reads both through those two paths.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    partial class EcritureUIView
    {

        #region Constructeur

        /// <summary>
        /// The line events and properties are reached through the MouvementUIView type rather than
        /// through one line instance. Handlers therefore find the line that raised the event
        /// through e.EntityView and its UpdatingEntity, never through a stored field.
        /// </summary>
        public EcritureUIView()
        {
            MouvementUIView.MouvementUIViewInstance.Delete += MouvementUIViewInstance_Delete;
            MouvementUIView.MouvementUIViewInstance.Validating += MouvementUIViewInstance_Validating;
            MouvementUIView.MouvementUIViewInstance.Initialized += MouvementUIViewInstance_Initialized;

            // The journal, VAT code and VAT rate lookups share the EcritureUIView_Initialize
            // handler, while the counterpart account lookup uses its own handler. Each lookup's
            // events are indexed by the property it fills.
            UILookupModuleBase<JournalSaisieEcritureLookupModule, Journal, JournalView, Guid, JournalLookupParams, EntityViewBase<JournalLookupParams>>
                .LookupEvents[JournalIdProperty].Initialize += EcritureUIView_Initialize;
            UILookupModuleBase<CompteLookupModule, Compte, CompteView, Guid, CompteLookupParams, EntityViewBase<CompteLookupParams>>
                .LookupEvents[CompteContrepartieIdProperty].Initialize += EcritureUIView_CptInitialize;
            UILookupModuleBase<CodeTVALookupModule, TVALookup, TVALookupView, Guid, CodeTVALookupParams, CodeTVALookupParamsView>
                .LookupEvents[MouvementUIView.TVAIdProperty].Initialize += EcritureUIView_Initialize;
            UILookupModuleBase<TauxTVALookupModule, ValeurTauxTVA, EntityViewBase<ValeurTauxTVA>, decimal?, TauxTVALookupParams, EntityViewBase<TauxTVALookupParams>>
                .LookupEvents[MouvementUIView.TauxTVAProperty].Initialize += EcritureUIView_Initialize;

            // Changing handlers run before a line value is committed, so a strategy check can act
            // on the proposed value while the line still holds the old one.
            MouvementUIView.CompteIdProperty.Changing += CompteIdProperty_Changing;
            MouvementUIView.MontantCreditProperty.Changing += this.MontantCreditProperty_Changing;
            MouvementUIView.MontantDebitProperty.Changing += this.MontantDebitProperty_Changing;
            MouvementUIView.TVAIdProperty.Changing += TVAIdProperty_Changing;
            MouvementUIView.TauxTVAProperty.Changing += TauxTVAProperty_Changing;
            MouvementUIView.JourProperty.Changing += JourProperty_Changing;
            MouvementUIView.NoPieceProperty.Changing += this.NoPieceProperty_Changing;
            MouvementUIView.Date1Property.Changing += Date1Property_Changing;
            MouvementUIView.Date2Property.Changing += Date2Property_Changing;
            MouvementUIView.ClasseEcritureProperty.Changing += ClasseEcritureProperty_Changing;
            MouvementUIView.NumeroProperty.Changing += NumeroProperty_Changing;
            MouvementUIView.QualifiantMouvementProperty.Changing += QualifiantMouvementProperty_Changing;
            MouvementUIView.LibelleProperty.Changing += this.LibelleProperty_Changing;
            MouvementUIView.Quantite1Property.Changing += Quantite1Property_Changing;
            MouvementUIView.Quantite2Property.Changing += Quantite2Property_Changing;

            // Changed handlers run after commit and can recompute derived values, such as the VAT
            // figures that follow from a new code or rate.
            MouvementUIView.CompteIdProperty.Changed += CompteIdProperty_Changed;
            MouvementUIView.TauxTVAProperty.Changed += TauxTVAProperty_Changed;
            MouvementUIView.TVAIdProperty.Changed += TVAIdProperty_Changed;
            EcritureRecapTVAView.MontantRecapTVAProperty.Changed += MontantRecapTVAProperty_Changed;

            ListeMouvementProperty.AddItem += ListeMouvementProperty_AddItem;
            ListeMouvementProperty.DeleteItems += ListeMouvementProperty_DeleteItems;
            ListeMouvementProperty.InsertItem += ListeMouvementProperty_InsertItem;

            MouvementUIView.NoOrdreProperty.Changed += MouvementNoOrdrePropertyChanged;

            // Starts empty. It is keyed by TypeAutreDonneeCpt with one bool per key, so each key
            // has at most one entry.
            affichageColonneExtraCompta = new Dictionary<TypeAutreDonneeCpt, bool>();

            EcritureUIViewInstance.SetDefaultValues += EcritureUIViewInstance_SetDefaultValues;
        }

        #endregion

        /// <summary>
        /// Reapplies the amount-field format to a line view from the entry's amount format,
        /// currency precision, currency id, and whether ProvenanceEcriture is AutoPointage.
        /// </summary>
        private void MouvementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MouvementUI, MouvementUIView> e)
        {
            // Initialisations raised by SetValues leave the format alone. This covers the
            // SetValues calls at the end of the VAT handlers below, so a push-back does not
            // reformat the line.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            e.EntityView.MettreAJourFormatZoneMontantMvt(FormatMontant, PrecisionDevise, DeviseId, ProvenanceEcriture == ProvenanceEcriture.AutoPointage);
        }

        /// <summary>
        /// Gives every new entry empty document and recap VAT lists rather than null ones. Code
        /// such as the VAT handlers can then read ecritureOperation.ListeEcritureRecapTVA on a
        /// fresh entry.
        /// </summary>
        private void EcritureUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EcritureUI, EcritureUIView> e)
        {
            e.NewEntity.ListeDocumentEcriture = new List<Document>();
            e.NewEntity.ListeEcritureRecapTVA = new List<EcritureRecapTVA>();
        }

        /// <summary>
        /// Number and qualifier edits share one extra-accounting check. Here the entry state is
        /// taken from the line view (e.EntityView), unlike the class, amount and VAT handlers,
        /// which take it from this entry view.
        /// </summary>
        private void NumeroProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, string> e)
        {
            EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);

            var result = EcritureStrategieBase.ControlerModificationExtraComptaMvt(this.UpdatingEntity, e.EntityView.UpdatingEntity, etatEcriture);
            e.EntityView.CheckBusinessResult(result);
        }

        private void QualifiantMouvementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, QualifiantMouvement?> e)
        {
            var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);

            var result = EcritureStrategieBase.ControlerModificationExtraComptaMvt(this.UpdatingEntity, e.EntityView.UpdatingEntity, etatEcriture);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>
        /// The proposed class goes to the strategy together with the line and the entry, so the
        /// rule judges the new class before it is committed. The entry state here comes from this
        /// entry view.
        /// </summary>
        private void ClasseEcritureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, ClasseEcriture> e)
        {
            EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);

            var result = EcritureStrategieBase.ControlerModifClasseEcriMouvement(
                e.EntityView.UpdatingEntity,
                this.UpdatingEntity,
                etatEcriture,
                e.ProposedValue);

            e.EntityView.CheckBusinessResult(result);
        }

        private void TVAIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, Guid?> e)
        {
            var mvntOperation = e.EntityView.UpdatingEntity;
            EcritureUI ecritureOperation = this.UpdatingEntity;
            EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);

            // True when the current list item is not in adding mode. Example: changing the VAT
            // code on a line already in the list gives true and allows the recap refresh; typing a
            // brand-new line gives false and skips it.
            bool isMouvementAjoute = !(this.ListeMouvement.CurrentItem.IsAdding);

            // The strategy gets the previous VAT id from e.OldValue and the line's current rate.
            // Currency precision is narrowed with Convert.ToInt16, which throws OverflowException
            // for values outside the short range.
            var resultat = EcritureStrategieBase.MajChangementTvaId(etatEcriture,
                          isMouvementAjoute,
                          SupprimerColMtTVA,
                          this.UpdatingEntity,
                          mvntOperation,
                          Convert.ToInt16(PrecisionDevise),
                          e.OldValue,
                          mvntOperation.TauxTVA);

            // All follow-up work, including the push-back of the line, happens only when
            // CheckBusinessResult returns true for the strategy result.
            if (e.EntityView.CheckBusinessResult(resultat))
            {
                //RG_E124_T01 IW_FA301
                //Recalcul totalisation 
                if (isMouvementAjoute)
                {
                    BusinessResult<bool> businessAfficherEcritureRecapTva = null;
                    // Whether recap VAT is shown depends on the entry and on whether the entry is
                    // in modification. That result must itself pass CheckBusinessResult and also
                    // be true.
                    businessAfficherEcritureRecapTva = EcritureStrategieBase.EstRecapTvaAAfficherSelonParamEtEcriture(ecritureOperation,
                               etatEcriture == EtatEcriture.EnModification);
                    if (e.EntityView.CheckBusinessResult(businessAfficherEcritureRecapTva) &&
                         businessAfficherEcritureRecapTva.Value)
                    {
                        // The view's recap list is first set to an empty list and then filled from
                        // the entry's recap list, as the strategy call above left it.
                        this.ListeEcritureRecapTVA.SetValues(new List<EcritureRecapTVA>(), false);
                        this.ListeEcritureRecapTVA.SetValues(ecritureOperation.ListeEcritureRecapTVA, false);

                        // Totals are rebuilt only after the recap list is refreshed, so they take
                        // in the new recap values.
                        this.InitialisationDataTotal(false);
                    }
                }

                // Returns the line object the strategy changed to its view. The Initialized
                // handler ignores this SetValues trigger, so the amount format stays as it was.
                e.EntityView.SetValues(mvntOperation, true);
            }
        }

        /// <summary>
        /// Gestion du taux TVA modifié
        /// </summary>
        private void TauxTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e)
        {
            EcritureUI ecritureOperation = this.UpdatingEntity;
            MouvementUI mouvementOperation = e.EntityView.UpdatingEntity;
            EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);

            // Same as in the VAT code handler: true only when the current item is not being added.
            bool isMouvementAjoute = !(this.ListeMouvement.CurrentItem.IsAdding);
            // Unlike the code handler, this one also passes the entry's input mask, and it sends
            // the current VAT id with the previous rate taken from e.OldValue.
            var result = EcritureStrategieBase.MajChangementTauxTVA(etatEcriture,
                                                                  isMouvementAjoute,
                                                                  SupprimerColMtTVA,
                                                                  ecritureOperation,
                                                                  mouvementOperation,
                                                                  Convert.ToInt16(PrecisionDevise),
                                                                  MasqueSaisieEcriture,
                                                                  mouvementOperation.TVAId,
                                                                  e.OldValue);

            if (e.EntityView.CheckBusinessResult(result))
            {
                //RG_E124_T01 IW_FA301
                //Recalcul totalisation 
                if (isMouvementAjoute)
                {
                    BusinessResult<bool> businessAfficherEcritureRecapTva = null;
                    businessAfficherEcritureRecapTva = EcritureStrategieBase.EstRecapTvaAAfficherSelonParamEtEcriture(ecritureOperation,
                                                                                               etatEcriture == EtatEcriture.EnModification);
                    // The recap list is refreshed and totals are rebuilt only when the display
                    // check passes and its value is true.
                    if (e.EntityView.CheckBusinessResult(businessAfficherEcritureRecapTva) &&
                         businessAfficherEcritureRecapTva.Value)
                    {
                        this.ListeEcritureRecapTVA.SetValues(new List<EcritureRecapTVA>(), false);
                        this.ListeEcritureRecapTVA.SetValues(ecritureOperation.ListeEcritureRecapTVA, false);

                        this.InitialisationDataTotal(false);
                    }
                }

                e.EntityView.SetValues(mouvementOperation, true);
            }
        }

        /// <summary>
        /// Static, so it reads the entry and the strategy through e.EntityView. SetValues and
        /// MettreAJourDroitTauxChange run after CheckBusinessResult whatever its return value, with
        /// SetValues called with false, unlike the true used for lines.
        /// </summary>
        private static void DateFactureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, DateTime?> e)
        {
            EcritureUI ecritureOperation = e.EntityView.UpdatingEntity;
            BusinessResult<bool> businessMajChangementDate =
                                       e.EntityView.EcritureStrategieBase.MajChangementDateFacture(ecritureOperation);

            e.EntityView.CheckBusinessResult(businessMajChangementDate);
            e.EntityView.SetValues(ecritureOperation, false);
            e.EntityView.MettreAJourDroitTauxChange();
        }

        #region Controle de l'ensemble des montants (et règles associées)

        /// <summary>
        /// Debit and credit checks share ControlerModifMontantMvt and differ only in the
        /// SensMontant argument. The proposed value is nullable and goes in as is, so clearing the
        /// field is checked too.
        /// </summary>
        private void MontantDebitProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, decimal?> e)
        {
            EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
            var resultat = EcritureStrategieBase.ControlerModifMontantMvt(e.EntityView.UpdatingEntity, this.UpdatingEntity, etatEcriture, ProvenanceEcriture, e.ProposedValue, SensMontant.Debit);
            e.EntityView.CheckBusinessResult(resultat);
        }

        /// <summary>
        /// Mirrors the debit check with SensMontant.Credit. The entry state is taken from this
        /// entry view and ProvenanceEcriture is passed in.
        /// </summary>
        private void MontantCreditProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, decimal?> e)
        {
            EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
            var resultat = EcritureStrategieBase.ControlerModifMontantMvt(e.EntityView.UpdatingEntity, this.UpdatingEntity, etatEcriture, ProvenanceEcriture, e.ProposedValue, SensMontant.Credit);
            e.EntityView.CheckBusinessResult(resultat);
        }

        /// <summary>
        /// Editing one recap VAT line lets the strategy update the entry's recap data from the new
        /// value, e.CurrentValue.
        /// </summary>
        private void MontantRecapTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureRecapTVA, EcritureRecapTVAView, decimal?> e)
        {
            EcritureRecapTVA lineConcernedByValueChanged = e.EntityView.UpdatingEntity;
            EcritureUI ecri = this.UpdatingEntity;
            var result2 = EcritureStrategieBase.MettreAJourMontantsRecapTVA(ecri, lineConcernedByValueChanged, e.CurrentValue);

            // Only when the check passes is the whole recap list from the entry pushed back into
            // the view, with true, so lines other than the edited one show their recomputed values
            // too.
            if (e.EntityView.CheckBusinessResult(result2))
            {
                this.ListeEcritureRecapTVA.SetValues(ecri.ListeEcritureRecapTVA, true);
            }
        }

        #endregion
    }
}
