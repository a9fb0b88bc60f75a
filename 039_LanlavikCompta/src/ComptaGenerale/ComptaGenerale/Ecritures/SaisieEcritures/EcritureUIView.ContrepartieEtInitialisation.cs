using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Vue de la saisie des écritures
    /// </summary>
    public partial class EcritureUIView : EntityViewBase<EcritureUI>
    {
        /// <summary>
        /// évènement de modification de la DateEcheanceProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void DateEcheanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, DateTime?> e)
        {
            // Lorsque la date d'échéance est modifiée, l'échéance du mvt de la grille sélectionné doit être recalculé
            e.EntityView.InitialiserEcheanceMvt(e.EntityView.UpdatingEntity, e.EntityView.DeterminerMvtUIPourInitialisationEcheance());
        }

        /// <summary>
        /// Picks the movement whose due date is recomputed after a due-date change. It returns null
        /// when the grid is empty, when the strategy gives no movement id, or when no grid row
        /// carries that id.
        /// </summary>
        private MouvementUI DeterminerMvtUIPourInitialisationEcheance()
        {
            MouvementUI mvtUI = null;
            if (!ListeMouvement.IsNullOrEmpty())
            {
                MouvementUIView mouvementUIView = null;
                EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);

                // While an entry is being typed with several movements, the strategy decides which
                // movement holds the due date. Otherwise, and also in modification, the selected
                // grid row is used.
                if (ListeMouvement.HasMoreOneElement() && etatEcriture == EtatEcriture.EnSaisie)
                {
                    BusinessResult<Guid?> brMvtId = EcritureStrategieBase.DeterminerMvtIdPourInitialisationEcheance(UpdatingEntity);
                    // A failed result is reported by CheckBusinessResult, and a null or empty id
                    // leaves mouvementUIView null, so nothing is recalculated.
                    if (this.CheckBusinessResult(brMvtId) && !brMvtId.Value.IsNullOrEmpty())
                    {
                        mouvementUIView = ListeMouvement.FirstOrDefault(muv => muv.Id.IsEqual(brMvtId.Value.Value));
                    }
                }
                else
                {
                    mouvementUIView = ListeMouvement.CurrentItem;
                }

                if (mouvementUIView != null)
                {
                    mvtUI = mouvementUIView.UpdatingEntity;
                }
            }

            return mvtUI;
        }

        private void InitialiserEcheanceMvt(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            // NoOrdre is used as a 1-based index into the grid, so a value of zero or less would
            // point before the first row. Such movements are skipped.
            if (ecritureUI != null && mouvementUI != null && mouvementUI.NoOrdre > 0)
            {
                BusinessResult brInitEcheMvt = EcritureStrategieBase.InitialiserEcheanceMouvement(ecritureUI, mouvementUI);

                if (this.CheckBusinessResult(brInitEcheMvt))
                {
                    // The entry is pushed back first without the final flag, and the movement row
                    // is pushed last with true. The same order is used in the other handlers
                    // below.
                    this.SetValues(ecritureUI, false);

                    // NoOrdre 1 maps to grid index 0. The row at NoOrdre - 1 is assumed to be the
                    // view of this movement.
                    this.ListeMouvement[mouvementUI.NoOrdre - 1].SetValues(mouvementUI, true);
                }
            }
        }

        /// <summary>
        /// Evènement sur la propriété ModeReglementIdProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void ModeReglementIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, Guid?> e)
        {
            EcritureUI ecritureUI = e.EntityView.UpdatingEntity;
            MouvementUI mouvement = null;
            // The state is read before the update because the strategy and the refresh below both
            // depend on it.
            EtatEcriture etatEcriture = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);

            // Without a selected movement the payment method change is not propagated at all, so
            // the entry keeps its previous derived values.
            if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null)
            {
                mouvement = e.EntityView.ListeMouvement.CurrentItem.UpdatingEntity;

                BusinessResult brMAJAffecteCptBanqueMouvement =
                    e.EntityView.EcritureStrategieBase.MAJModeReglementEcriture(ecritureUI, mouvement, etatEcriture);

                if (e.EntityView.CheckBusinessResult(brMAJAffecteCptBanqueMouvement))
                {
                    // In entry mode the strategy also changes the selected movement, so both the
                    // entry and the current row are refreshed. In modification only the entry is
                    // refreshed.
                    if (etatEcriture == EtatEcriture.EnSaisie)
                    {
                        e.EntityView.SetValues(ecritureUI, false);
                        e.EntityView.ListeMouvement.CurrentItem.SetValues(mouvement, true);
                    }
                    else
                    {
                        e.EntityView.SetValues(ecritureUI, true);
                    }
                }
            }
        }

        /// <summary>
        /// Evènement sur la propriété CompteContrepartieIdProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void CompteContrepartieIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, Guid?> e)
        {
            EcritureUI ecritureUI = e.EntityView.UpdatingEntity;
            MouvementUI mouvement = null;
            // The movement may stay null here, and the strategy is still called with a null
            // movement.
            if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null)
            {
                mouvement = e.EntityView.ListeMouvement.CurrentItem.UpdatingEntity;
            }

            if (ecritureUI != null)
            {
                SaisieEcrituresModuleBase saisieEcrituresModule = e.EntityView.Module as SaisieEcrituresModuleBase;
                if (saisieEcrituresModule != null)
                {
                    ContexteLibelleAuto contexteLibelleAuto = saisieEcrituresModule.ContexteLibelleAuto;

                    // The boolean result tells whether the exchange rate was determined
                    // automatically from the counter-account. It is kept in _estTauxDetermine even
                    // when the check fails.
                    BusinessResult<bool> brMajChgmtCptContrepartieId = e.EntityView.EcritureStrategieBase.MajChangementCptContrepartieId(ecritureUI, mouvement, contexteLibelleAuto);
                    if (e.EntityView.CheckBusinessResult(brMajChgmtCptContrepartieId))
                    {
                        e.EntityView.SetValues(ecritureUI, false);
                        if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null)
                        {
                            e.EntityView.ListeMouvement.CurrentItem.SetValues(mouvement, true);
                        }

                        // The counter-account can change the currency, so the amount zone format
                        // is refreshed after the values are copied back.
                        e.EntityView.MettreAJourFormatZoneMontantEcriture();
                    }
                    else if (!brMajChgmtCptContrepartieId.Value)
                    {
                        // Il faut quand même re-synchroniser devise/taux
                        e.EntityView.SetValue<string>(DeviseIdProperty, ecritureUI.DeviseId);
                        // On failure the entry object may already hold a currency and rate that
                        // the view does not show yet. Both are copied back so the displayed fields
                        // match the entity.
                        e.EntityView.SetValue<decimal?>(TauxChangeProperty, ecritureUI.TauxChange);
                    }

                    // Sauvegarde l'info si le taux a été déterminé automatiquement
                    e.EntityView._estTauxDetermine = brMajChgmtCptContrepartieId.Value;

                    // This runs in every branch, so the right to edit the rate always follows the
                    // latest _estTauxDetermine value.
                    e.EntityView.MettreAJourDroitTauxChange();
                }
            }
        }

        /// <summary>
        /// Evènement sur le Contrôle MontantDebitProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void MontantDebitProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, decimal?> e)
        {
            // Controle d'interdiction de la saisie du montant d'une contrepatie suite du sens préféré ou du compte de contrepartie intégré
            ControlerMontantContrepartie(e.EntityView);
        }

        /// <summary>
        /// Evènement sur le Contrôle MontantCreditProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void MontantCreditProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, decimal?> e )
        {
            // Controle d'interdiction de la saisie du montant d'une contrepatie suite du sens préféré ou du compte de contrepartie intégré
            ControlerMontantContrepartie(e.EntityView);
        }

        /// <summary>
        /// Evènement sur le Contrôle MontantDebitProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void MontantDebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, decimal?> e)
        {
            EcritureUI ecritureUI = e.EntityView.UpdatingEntity;
            // The strategy updates the entry in place from the debit amount, and SetValues then
            // copies the result back to the view.
            e.EntityView.EcritureStrategieBase.MajMontantContrepartie(ecritureUI, TypeMontant.Debit);
            e.EntityView.SetValues(ecritureUI, false);

            // The direction is recomputed from both amounts after the copy-back, because the
            // strategy may have changed the credit side too. Setting it raises
            // SensContrepartieProperty_Changed.
            e.EntityView.SensContrepartie = EcritureStrategieBase.DeterminerSensMontant(e.EntityView.MontantDebit, e.EntityView.MontantCredit);
        }

        /// <summary>
        /// Evènement sur le Contrôle MontantCreditProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void MontantCreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, decimal?> e)
        {
            EcritureUI ecritureUI = e.EntityView.UpdatingEntity;
            // This mirrors the debit handler, with the credit amount as the source.
            e.EntityView.EcritureStrategieBase.MajMontantContrepartie(ecritureUI, TypeMontant.Credit);
            e.EntityView.SetValues(ecritureUI, false);

            // The direction is derived from the refreshed debit and credit values, so the recap
            // VAT lines are re-signed as well.
            e.EntityView.SensContrepartie = EcritureStrategieBase.DeterminerSensMontant(e.EntityView.MontantDebit, e.EntityView.MontantCredit);
        }

        /// <summary>
        /// Evènement sur la propriété SensCptContrepartieProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void SensContrepartieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, SensMontant?> e)
        {
            // Le sens et les montants des lignes de récapiutilé de TVA doivent être recalculés quand le sens du compte récapitulatif est modifié (principalement par le bandeau "DS / DD" de la saisie)
            if (e.EntityView.SensContrepartie.HasValue && !e.EntityView.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                EcritureUI ecritureUI = e.EntityView.UpdatingEntity;

                // The loop walks the entity list, while the guard above tests the view list. Both
                // are expected to hold the same lines.
                foreach (EcritureRecapTVA ecritureRecapTVA in ecritureUI.ListeEcritureRecapTVA)
                {
                    // Lines without an amount are left untouched, and their direction is not
                    // recomputed either.
                    if (ecritureRecapTVA.MontantRecapTVA.HasValue)
                    {
                        if (e.EntityView.SensContrepartie.Value == SensMontant.Debit)
                        {
                            // With a debit counter-account the recap amount is credit minus debit
                            // of the linked movement. For example, debit 0 and credit 120 give
                            // 120.
                            ecritureRecapTVA.MontantRecapTVA = ecritureRecapTVA.MvtUI.MontantCredit.Subtract(ecritureRecapTVA.MvtUI.MontantDebit);
                        }
                        else
                        {
                            // With a credit counter-account the sign is reversed. For example,
                            // debit 120 and credit 0 give 120.
                            ecritureRecapTVA.MontantRecapTVA = ecritureRecapTVA.MvtUI.MontantDebit.Subtract(ecritureRecapTVA.MvtUI.MontantCredit);
                        }

                        // The direction depends on the new amount and on reverse-charge VAT, so it
                        // has to be computed after the amount.
                        ecritureRecapTVA.SensMontantTVA = e.EntityView.EcritureStrategieBase.DeterminerSensEcritureRecapTVA(
                            e.EntityView.SensContrepartie.Value,
                            ecritureRecapTVA.MontantRecapTVA.Value,
                            ecritureRecapTVA.EstTVAAutoliquidation);
                    }
                }

                // The view is refreshed only once, after every line has been updated.
                e.EntityView.SetValues(ecritureUI, true);
            }
        }

        /// <summary>
        /// Evenement sur le contrôle LibelleProperty
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void LibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, string> e)
        {
            EcritureUI ecritureUI = e.EntityView.UpdatingEntity;
            SaisieEcrituresModuleBase saisieEcrituresModule = e.EntityView.Module as SaisieEcrituresModuleBase;
            if (saisieEcrituresModule != null)
            {
                ContexteLibelleAuto contexteLibelleAuto = saisieEcrituresModule.ContexteLibelleAuto;

                // determination du libelle de la piece
                BusinessResult brMajChgmtZonePiece = e.EntityView.EcritureStrategieBase.MajChangementLibellePiece(ecritureUI, contexteLibelleAuto);

                // The view is refreshed only on success. On failure the entity may keep partial
                // changes that are not displayed.
                if (e.EntityView.CheckBusinessResult(brMajChgmtZonePiece))
                {
                    e.EntityView.SetValues(ecritureUI, true);
                }
            }
        }

        /// <summary>
        /// Vérification montants : Le montant total des mouvements saisis doit être égal au montant de la facture. 
        ///                          SAUF pour les journaux de type TVA où le montant est rempli automatiquement par le système
        /// </summary>
        /// <param name="vue">vue de saisie</param>
        private static void ControlerMontantContrepartie(EcritureUIView vue)
        {
            // The control depends on the state, so entry and modification may accept different
            // amounts.
            EtatEcriture etatEcriture = vue.EcritureStrategieBase.DonnerEtatEcriture(vue);

            BusinessResult brControlerMontantContrepartie =
                vue.EcritureStrategieBase.ControlerMontantContrepartie(vue.UpdatingEntity, etatEcriture);

            // The result only raises violations through CheckBusinessResult. The change itself is
            // not cancelled here.
            vue.CheckBusinessResult(brControlerMontantContrepartie);
        }

        /// <summary>
        /// Initialisation de l'objet de moduleview de la fenètre lookup des journaux
        /// </summary>
        /// <param name="sender">L'instance de la vue.</param>
        /// <param name="e">L'instance de InitializeLookupModuleEventArgs</param>
        private void EcritureUIView_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            if (this.Module != null)
            {
                e.Params.Filtres.DossierId = this.DossierId;
                e.Params.Filtres.ExerciceId = this.ExerciceId;
                // The lookup is limited to the current folder and fiscal year. Unknown codes are
                // refused, although automatic creation is allowed.
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseCreationAutomatique = true;
                e.Params.AutoriseSaisieInexistant = false;

                BusinessResult<List<TypeJournal>> brListeJournauxAutorises = EcritureStrategieBase.DonnerListeJournauxAutorises();

                // If the strategy fails or returns an empty list, the journal type filter is left
                // as it was.
                if (brListeJournauxAutorises.IsSuccess && brListeJournauxAutorises.Value != null
                    && brListeJournauxAutorises.Value.Count > 0)
                {
                    if (e.Params.Filtres.ListeTypesJournaux == null)
                    {
                        e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();
                    }

                    foreach (TypeJournal typeJournal in brListeJournauxAutorises.Value)
                    {
                        // Types already in the filter are not added twice, so running this again
                        // does not create duplicates.
                        if (!e.Params.Filtres.ListeTypesJournaux.Contains(typeJournal))
                        {
                            e.Params.Filtres.ListeTypesJournaux.Add(typeJournal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// L'évènement de l'initialisation du paramétrage du lookup comptes.
        /// </summary>
        /// <param name="sender">l'instance interceptant l'évènement</param>
        /// <param name="e">l'argument de l'évènement</param>
        private void EcritureUIView_CptInitialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.ExerciceId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.EstCompteObligatoire = false;
            e.Params.EstEnSaisieEcriture = true;

            // Si on a accès au module view, on peut lancer le chargement du journal potentiellement sélctionné
            if (this.Module != null && !this.JournalId.IsNullOrEmpty() && !this.ExerciceId.IsNullOrEmpty() && !this.DossierId.IsNullOrEmpty())
            {
                // suite à la bonne sélection du journal, on récrit le code de la strategie qui était sensé filtrer sur les tiers et comptes eux aussi sélectionnés
                BusinessResult<Journal> brChargerJournal = this.Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(this.DossierId, this.ExerciceId, this.JournalId);
                // If the journal fails to load, the account range filter keeps its previous value.
                if (brChargerJournal.IsSuccess && brChargerJournal.Value != null)
                {
                    if (brChargerJournal.Value.TypeJournal == TypeJournal.Achat)
                    {
                        // Achats, on peut avoir que des comptes fournisseurs
                        e.Params.Filtres.ListeIntervalleComptes = new List<short>();
                        // Purchase journals offer supplier accounts first. Because the filter is
                        // non-blocking, other accounts are not refused.
                        e.Params.Filtres.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_15_ComptesFournisseurs);

                        e.Params.EstFiltreNonBloquant = true;
                        // The early return skips the clearing step below, so the filter set here
                        // stays in place.
                        return;
                    }

                    if (brChargerJournal.Value.TypeJournal == TypeJournal.Vente)
                    {
                        // Ventes, on peut avoir que des comptes clients
                        e.Params.Filtres.ListeIntervalleComptes = new List<short>();
                        // Sales journals offer customer accounts first, again without blocking.
                        e.Params.Filtres.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_16_ComptesClients);

                        e.Params.EstFiltreNonBloquant = true;
                        return;
                    }
                    // For any other journal type a range left over from a previous purchase or
                    // sales journal is cleared.
                    if (e.Params.Filtres.ListeIntervalleComptes != null)
                    {
                        e.Params.Filtres.ListeIntervalleComptes.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// L'évènement de l'initialisation du paramétrage du lookup TauxTVA
        /// </summary>
        /// <param name="sender">l'instance interceptant l'évènement</param>
        /// <param name="e">l'argument de l'évènement</param>
        private void EcritureUIView_Initialize(object sender, InitializeLookupModuleEventArgs<TauxTVALookupParams> e)
        {
            e.Params.DossierId = this.DossierId;
            // The current movement's VAT id preselects the rate in the lookup.
            if (ListeMouvement != null && ListeMouvement.CurrentItem != null)
            {
                if (ListeMouvement.CurrentItem.TVAId.HasValue)
                {
                    e.Params.TVAId = (Guid)ListeMouvement.CurrentItem.TVAId.Value;
                }
            }

            // The lookup is limited to a single reference date derived from the invoice and
            // document dates, so only rates valid on that day are listed.
            e.Params.DateDebut = EcritureStrategieBase.DonnerDateReferenceTVA(this.DateFacture, this.DatePiece);
            e.Params.DateFin = e.Params.DateDebut;
        }

        /// <summary>
        /// L'évènement de l'initialisation du paramétrage du lookup code TVA.
        /// </summary>
        /// <param name="sender">l'instance interceptant l'évènement</param>
        /// <param name="e">l'argument de l'évènement</param>
        private void EcritureUIView_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            if (this.Module != null)
            {
                e.Params.DossierId = this.DossierId;
                // The same single-day reference date is used as for the rate lookup, so codes and
                // rates stay consistent.
                e.Params.DateDebut = EcritureStrategieBase.DonnerDateReferenceTVA(this.DateFacture, this.DatePiece);
                e.Params.DateFin = e.Params.DateDebut;
                e.Params.ExerciceId = this.ExerciceId;
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseSaisieInexistant = false;
                e.Params.RechercheCodeTVANonPresent = true;
                e.Params.AutoriseCreationAutomatique = true;

                // Code TVA donc classe différente de MRC car on peut avoir plusieurs code TVA par classe
                if (ListeMouvement != null && ListeMouvement.CurrentItem != null
                    && MouvementStrategieBase.EstMouvementHT(ListeMouvement.CurrentItem.UpdatingEntity))
                {
                    // Only HT movements are restricted to the Normal class. Other movements keep
                    // the class already set in the parameters.
                    e.Params.ClasseTVA = ClasseTVA.Normal;
                }
            }
        }

        /// <summary>
        /// Evènement sur l'initialisation de l'instance 
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private static void EcritureUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcritureUI, EcritureUIView> e)
        {
            // Loading details must not reset the entry, so only other triggers run the reset
            // below.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            // This reads e.EntityView before the null test further down, so the test does not
            // protect this call.
            bool isModification = (e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView) == EtatEcriture.EnModification);

            if (e.EntityView != null && e.EntityView.Module != null)
            {
                ISaisieEcrituresModule saisieEcrituresModule = e.EntityView.Module as ISaisieEcrituresModule;

                if (saisieEcrituresModule != null)
                {
                    e.EntityView.MouvementLibelleRightType = saisieEcrituresModule.DonneRightTypeLibelleMouvement(e.EntityView.UpdatingEntity, isModification);
                    e.EntityView._deviseBase = saisieEcrituresModule.DonnerDeviseBase();
                }
            }

            e.EntityView.ValidationAutoDesactivee = false;

            e.EntityView.affichageColonneExtraCompta.Clear();
            e.EntityView.affichageAnalytique = false;
            e.EntityView.ModeleLieId = null;

            // Taux change nuls a l'initialisation de l'vue, s'il n'y a pas de devise precisee
            if (!isModification && e.EntityView.DeviseId.IsNullOrEmpty())
            {
                // A new entry without a currency starts with no exchange rate. An entry being
                // modified keeps its stored rate.
                e.EntityView.SetValueWithoutEdit<EcritureUIView, decimal?>(TauxChangeProperty, null);
            }

            // Mise a jour format zone, reaffectation montant mvt pour le cas EcrituresDevises
            e.EntityView.MettreAJourFormatZoneMontantEcriture();

            // Mise a jour des propriétés de la classe des mouvements
            e.EntityView.ChangementSurListeMouvement(e.EntityView.ListeMouvement);

            // The direction is derived from the amounts after the reset, which also re-signs the
            // recap VAT lines.
            e.EntityView.SensContrepartie = EcritureStrategieBase.DeterminerSensMontant(e.EntityView.MontantDebit, e.EntityView.MontantCredit);

            // This is done last, once the currency and rate are in their final state.
            e.EntityView.MettreAJourDroitTauxChange();
        }

        /// <summary>
        /// Evènement de prévisualisation d'édition de l'Ecriture
        /// </summary>
        /// <param name="sender">Instance interceptant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        static void EcritureUIViewInstance_PreviewEdit(object sender, EntityInstancePropertyBaseEventArgs<EcritureUI, EcritureUIView> e)
        {
            // In modification the strategy may allow or refuse the edit. The add case is not
            // checked here.
            if (!e.EntityView.IsAdding) // Le cas de l'ajout est déjà couvert par l'autorisation d'insertion
            {
                BusinessResult brControlerModification = e.EntityView.EcritureStrategieBase.ControlerModificationEcriture(e.EntityView.UpdatingEntity);
                if (brControlerModification.IsSuccess)
                {
                    // A successful result can still carry messages, and they are shown without
                    // blocking.
                    e.EntityView.CheckBusinessResult(brControlerModification);
                }
                else
                {
                    DialogBox.Warning(brControlerModification.GetAllViolationMessages());
                    // Setting Handled cancels the edit after the violations are shown.
                    e.Handled = true;
                }
            }
        }
    }
}
