/*
 * Runs three commands of the movement consultation screen: opening fixed-asset entry from one
 * movement, opening a fixed-asset disposal through the interop sender, and opening the
 * account-to-account transfer dialog for the listed movements. Each command has static CanExecute
 * and Execute handlers that reach the module through e.EntityView. The transfer path runs in a
 * fixed order: save pending changes, collect movements, create a VirmtMvtSurCptContexte, check
 * exercise and account, then TraiterMouvement. That context is the only state shared along the
 * way, and each step fills part of it before the modal receives it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> : Lanlavik.CFGIP.Common.Modules.CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, IVueModule, LibrairiesTechniques.Notifications.INotificationModule

        where TEntity : class
        where TEntityView : Lanlavik.Windows.Data.Internal.ViewBase<TEntity>
        where TFilterEntity : FiltreConsultationMvt
        where TFilterEntityView : Lanlavik.Windows.Data.Internal.ViewBase<TFilterEntity>
	{
        /// <summary>
        /// Does nothing when the screen was opened from an external application. ObtenirMouvement
        /// receives the error kind and message for a multi-line selection, so only a single valid
        /// movement reaches the entry helper.
        /// </summary>
        private static void OuvrirSaisieImmoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // GetValueOrDefault makes a null flag count as not external, so the command proceeds.
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                BusinessResult<LigneConsultationMvtUIView> mouvementResult = e.EntityView.ObtenirMouvement(BusinessErrorKindsCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureImmo, BusinessErrorResCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureImmo);
                if (e.EntityView.CheckBusinessResult(mouvementResult) && mouvementResult.Value != null)
                {
                    // The movement's fields are frozen into the helper before launch. The piece
                    // date comes from the line itself, while the invoice date comes from its
                    // parent entry.
                    e.EntityView.SaisieImmobilisationHelper.FigerInformationsSaisieImmo(new ParametrageSaisieImmobilisation
                    {
                        Compte = mouvementResult.Value.Compte,
                        Libelle = mouvementResult.Value.Libelle,
                        MontantCredit = mouvementResult.Value.MontantCredit,
                        MontantDebit = mouvementResult.Value.MontantDebit,
                        DateFacture = mouvementResult.Value.Ecriture.DateFacture,
                        DatePiece = mouvementResult.Value.Date,
                        Quantite = mouvementResult.Value.Quantite1
                    });

                    // Starts empty, so the launch still gets a non-null list when the web module
                    // is off or loading the documents fails.
                    List<Document> listeDocumentAssocies = new List<Document>();
                    if (e.EntityView.SaisieImmobilisationHelper.EstModuleImmobilisationWebActif)
                    {
                        // Loads the documents attached to the movement's entry within its period,
                        // using the accounting-entry association type.
                        var listeDocumentServicesResult = ServiceProviderHelper<IDocumentService>.Instance.ChargerListeDocumentAssocie(e.EntityView.DossierId, mouvementResult.Value.Ecriture.Id, mouvementResult.Value.Ecriture.PeriodeId, TypeAssociationDocument.EcritureComptable);
                        if (e.EntityView.CheckBusinessResult(listeDocumentServicesResult))
                        {
                            listeDocumentAssocies = listeDocumentServicesResult.Value;
                        }
                    }

                    // The launch result is only displayed through CheckBusinessResult; nothing
                    // else depends on it.
                    e.EntityView.CheckBusinessResult(e.EntityView.SaisieImmobilisationHelper.LancerOuvertureSaisieImmobilisation(mouvementResult.Value.Ecriture.ExerciceId, mouvementResult.Value.Ecriture.Id, listeDocumentAssocies));
                }
            }
        }

        public ViewCommand OuvrirCessionImmoCommand
        {
            get
            {
                return GetValue<ViewCommand>(OuvrirCessionImmoCommandProperty);
            }
        }

        /// <summary>
        /// Starts disabled and stays disabled unless interop is authorised and at most one line is
        /// selected. Every selected line must then pass the interval test. With no selection the
        /// loop never runs, so the result stays false. If the interval cannot be loaded, it also
        /// stays false.
        /// </summary>
        private static void OuvrirCessionImmoCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            e.CanExecute = false;
            if (ApplicationHelper.EstInteropAutorise)
            {
                if (e.EntityView.ListeLigneConsultation.SelectedItems.Count > 1)
                {
                    return;
                }
                // Reads interval code 13 for the current folder. The range of accounts it returns
                // decides which lines may be disposed of.
                BusinessResult<IntervalleCompte> result = e.EntityView.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(e.EntityView.DossierId, IntervalleRules.CodeInterv_13_CptesPourCessionAutoImmo);

                if (result.IsSuccess && result.Value != null && result.Value.ListeIntervalle != null)
                {
                    foreach (LigneConsultationMvtUIView ligne in e.EntityView.ListeLigneConsultation.SelectedItems)
                    {
                        // MontantCredit is nullable, so a null credit compares as not greater than
                        // zero and disables the command. For example, a selected line on an
                        // account inside the interval with a credit of 150 enables it, while the
                        // same line with only a debit disables it.
                        if (!string.IsNullOrEmpty(ligne.Compte) && IntervalleRules.EstDansIntervalle(ligne.Compte, result.Value) && (ligne.MontantCredit > Decimal.Zero))
                        {
                            e.CanExecute = true;
                        }
                        else
                        {
                            e.CanExecute = false;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the disposal data from the single selected movement and passes it to
        /// OuvrirCessionImmobilisation. The sender sits in a using block, so it is disposed once
        /// the call returns.
        /// </summary>
        private static void OuvrirCessionImmoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                BusinessResult<LigneConsultationMvtUIView> mouvementResult = e.EntityView.ObtenirMouvement(BusinessErrorKindsCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureCessionImmo, BusinessErrorResCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureCessionImmo);
                if (e.EntityView.CheckBusinessResult(mouvementResult) && mouvementResult.Value != null)
                {
                    using (ImmosInteropUIServiceSender interop = new ImmosInteropUIServiceSender())
                    {
                        InfosCessionImmobilisationInterop infosInterop = new InfosCessionImmobilisationInterop();

                        // If the exercise cannot be loaded, Exercice is left unset, but the
                        // disposal is still opened.
                        BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultatExo = e.EntityView.ExerciceDataProvider.ChargerExercice(mouvementResult.Value.Ecriture.DossierId, mouvementResult.Value.Ecriture.ExerciceId);
                        if (e.EntityView.CheckBusinessResult(resultatExo) && resultatExo.Value != null)
                        {
                            infosInterop.Exercice = resultatExo.Value.Code;
                        }

                        // The invoice date of the entry takes priority over the movement date as
                        // the disposal date.
                        if (mouvementResult.Value.Ecriture.DateFacture.HasValue)
                        {
                            infosInterop.DateCession = mouvementResult.Value.Ecriture.DateFacture.Value;
                        }
                        else
                        {
                            infosInterop.DateCession = mouvementResult.Value.Date.Value;
                        }
                        // Missing amounts count as zero, so a movement with no debit and a credit
                        // of 250 gives a disposal amount of 250.
                        infosInterop.Montant = mouvementResult.Value.MontantDebit.GetValueOrDefault(0) + mouvementResult.Value.MontantCredit.GetValueOrDefault(0);

                        BusinessResult<TypeJournal> resultatTypeJournal = e.EntityView.JournalDataProvider.ObtenirTypeJournal(mouvementResult.Value.Ecriture.DossierId, mouvementResult.Value.Ecriture.ExerciceId, mouvementResult.Value.Journal);
                        // The disposal is flagged as simulation only when the journal type is read
                        // successfully and equals Simulation. A failed read counts as a real
                        // disposal.
                        if (e.EntityView.CheckBusinessResult(resultatTypeJournal))
                        {
                            infosInterop.Simulation = resultatTypeJournal.Value == TypeJournal.Simulation;
                        }
                        else
                        {
                            infosInterop.Simulation = false;
                        }

                        interop.OuvrirCessionImmobilisation(infosInterop);
                    }
                }
            }
        }

        [Lanlavik.Data.DependOn("ExisteAuMoinsUneLigne")]
        public ViewCommand OuvrirVirementCptACptCommand
        {
            get
            {
                return GetValue<ViewCommand>(OuvrirVirementCptACptCommandProperty);
            }
        }

        /// <summary>
        /// Enabled when the view exists, the list has at least one line, and the screen was not
        /// opened from an external application.
        /// </summary>
        private static void OuvrirVirementCptACptCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            e.CanExecute = e.EntityView != null
                && (!e.EntityView.ListeLigneConsultation.IsEmpty
                    && !e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault());

            // In collaborative mode, the user's collaborative entry right must also hold.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                e.CanExecute = EstDroitSaisieCollaboratif && e.CanExecute;
            }
        }

        /// <summary>
        /// Opens the transfer dialog only after pending changes are saved. The exercise and account
        /// checks must both succeed before the context is completed and the modal shown.
        /// </summary>
        private static void OuvrirVirementCptACptCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            bool estDepuisAppli = false;
            // A null ParametrageVisuel counts as not external here.
            if (e.EntityView.ParametrageVisuel != null)
            {
                estDepuisAppli = e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault();
            }

            // Because of short-circuiting, SauvegardeSiModification runs only when not external.
            // If it returns false, nothing more happens.
            if (!estDepuisAppli && e.EntityView.SauvegardeSiModification())
            {
                List<LigneConsultationMvtUIView> listeMouvement = e.EntityView.ObtenirMouvements();
                VirmtMvtSurCptContexte contexte = new VirmtMvtSurCptContexte();
                // Every opening gets a fresh key for its context.
                contexte.Key = Guid.NewGuid();
                contexte.ObjectProvider = e.EntityView;

                // The period situation is copied only when the last applied filter carries one.
                // Otherwise the context keeps its default.
                if (e.EntityView.DernierFiltreApplique != null && !e.EntityView.DernierFiltreApplique.PeriodeSituationId.IsNullOrEmpty())
                {
                    contexte.PeriodeSituationId = e.EntityView.DernierFiltreApplique.PeriodeSituationId.Value;
                }

                // Because of &&, TraiterCompteMouvement is skipped when TraiterExerciceMouvement
                // fails. TraiterMouvement then fills the movement ids, light entries and the
                // amount to transfer.
                if (e.EntityView.TraiterExerciceMouvement(listeMouvement, contexte) && e.EntityView.TraiterCompteMouvement(listeMouvement, contexte))
                {
                    List<ClasseEcriture> listClasseEcritureMvts = e.EntityView.TraiterMouvement(listeMouvement, contexte);
                    // EstClasseEcritureUnique is set only when at least one class was collected
                    // and the uniqueness check succeeds. Otherwise it keeps its default value.
                    if (!listClasseEcritureMvts.IsNullOrEmpty() && e.EntityView.CheckBusinessResult(VrmtMvtComptesRules.VerifierListClasseEcriUnique(listClasseEcritureMvts)))
                    {
                        contexte.EstClasseEcritureUnique = VrmtMvtComptesRules.VerifierListClasseEcriUnique(listClasseEcritureMvts).Value;
                    }

                    // Received messages are processed only when the dialog closes with OK.
                    if (VirementMvtsFormProxy.Instance.OuvrirModale(contexte).Equals(DialogResult.OK))
                    {
                        e.EntityView.TraiterMessagesRecus();
                    }
                }

            }
        }

        /// <summary>
        /// Returns one entry class per movement and fills the context with the movement ids, a
        /// light entry per movement and the signed total to transfer. With an empty input, or when
        /// the entries fail to load, the list comes back empty. ListeMouvementsId is still reset to
        /// a new empty list, and NbMvtsCpt is set as soon as the input is non-empty.
        /// </summary>
        private List<ClasseEcriture> TraiterMouvement(List<LigneConsultationMvtUIView> listeMouvement, VirmtMvtSurCptContexte contexte)
        {
            EcritureLegerePourVrmt ecritureLegere;

            List<ClasseEcriture> listClasseEcriture = new List<ClasseEcriture>();
            contexte.ListeMouvementsId = new List<Guid>();

            if (!listeMouvement.IsNullOrEmpty())
            {
                contexte.NbMvtsCpt = listeMouvement.Count;
                // Distinct loads each entry once, even when several movements belong to the same
                // entry.
                IEnumerable<Guid> numerosEcritures = listeMouvement.Select(p => p.EcritureId).Distinct();
                BusinessResult<List<Ecriture>> ecritures = InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description).ChargerListeEcriture(DossierId, numerosEcritures, NiveauContenuEcriture.All, NiveauContenuMouvement.Null);
                if (CheckBusinessResult(ecritures) && ecritures.Value != null)
                {
                    contexte.ListeEcritureLegerePourVrmt = new List<EcritureLegerePourVrmt>();
                    contexte.SommeMontantAVirer = 0;
                    foreach (LigneConsultationMvtUIView ligne in listeMouvement)
                    {
                        contexte.ListeMouvementsId.Add(ligne.Id);
                        ecritureLegere = ConstruireEcritureLegere(ligne);

                        Ecriture ecriture = ecritures.Value.Where(ecritureDeLaListe =>
                            ecritureLegere.EcritureId.IsEqual(ecritureDeLaListe.Id)).FirstOrDefault();

                        // When the entry is not in the loaded set, DtDerniereModif stays unset on
                        // the light entry.
                        if (ecriture != null)
                        {
                            ecritureLegere.DtDerniereModif = ecriture.EcritureInfosComplementaire.DateDerniereModif;
                        }

                        contexte.ListeEcritureLegerePourVrmt.Add(ecritureLegere);
                        listClasseEcriture.Add(ligne.ClasseEcriture);

                        // Adds debit minus credit, with nulls counted as zero. For example, a
                        // debit of 100 and a credit of 40 on two lines give a total of 60.
                        contexte.SommeMontantAVirer += (ligne.MontantDebit.GetValueOrDefault(Decimal.Zero) - ligne.MontantCredit.GetValueOrDefault(Decimal.Zero));
                    }
                }
            }

            return listClasseEcriture;
        }

        /// <summary>
        /// Copies the line into a transfer entry. The line's CompteId fills both CompteOrigineIdMvt
        /// and CompteId.
        /// </summary>
        private static EcritureLegerePourVrmt ConstruireEcritureLegere(LigneConsultationMvtUIView ligne)
        {
            return new EcritureLegerePourVrmt
            {
                EcritureId = ligne.EcritureId,
                ClasseEcriture = ligne.ClasseEcriture,
                MouvementId = ligne.Id,
                MontantDebitMvt = ligne.MontantDebit,
                MontantCreditMvt = ligne.MontantCredit,
                Quantite1 = ligne.Quantite1,
                Quantite2 = ligne.Quantite2,
                CompteOrigineIdMvt = ligne.CompteId,
                Date1 = ligne.Date1,
                Date2 = ligne.Date2,
                LibelleMvt = ligne.Libelle,
                NumeroMvt = ligne.Numero,
                CompteId = ligne.CompteId
            };
        }

        /// <summary>
        /// Returns false only when no account code is found, which stops the transfer. Whenever at
        /// least one code exists it returns true, even if the uniqueness check fails; that result
        /// is only displayed.
        /// </summary>
        private bool TraiterCompteMouvement(List<LigneConsultationMvtUIView> listeMouvement, VirmtMvtSurCptContexte contexte)
        {
            IEnumerable<string> listeCpt = listeMouvement.Select(mvt => mvt.Compte).Distinct();
            if (!listeCpt.IsNullOrEmpty())
            {
                BusinessResult<bool> resultat = VrmtMvtComptesRules.VerifierUniciteCompte(listeCpt);
                if (this.CheckBusinessResult(resultat))
                {
                    // One distinct account marks the origin as Unique, several as Multiple. Only
                    // the Unique case records an origin account id.
                    contexte.TypeCompteOrigine = resultat.Value ? TypeCompteOrigineVirMvts.Unique : TypeCompteOrigineVirMvts.Multiple;
                    if (contexte.TypeCompteOrigine.Equals(TypeCompteOrigineVirMvts.Unique))
                    {
                        // Without a selection, the current item of the list supplies the origin
                        // account.
                        if (this.ListeLigneConsultation.SelectedItems.Count > 0)
                        {
                            contexte.CompteOrigineId = this.ListeLigneConsultation.SelectedItems[0].CompteId;
                        }
                        else
                        {
                            contexte.CompteOrigineId = this.ListeLigneConsultation.CurrentItem.CompteId;
                        }
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }
	}
}
