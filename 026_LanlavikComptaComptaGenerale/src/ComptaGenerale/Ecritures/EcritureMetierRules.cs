using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe contenant les méthodes de contrôle de l'entité métier Ecriture
    /// </summary>
    public class EcritureMetierRules
    {
        #region Champs privés
        /// <summary>
        /// Règles relatives à l'entité métier Ecriture
        /// </summary>
        private EcritureRules _ecritureRules;

        /// <summary>
        /// Règles relatives à l'entité métier RepresentationEcriture
        /// </summary>
        private RepresentationEcriture _representationEcriture;

        /// <summary>
        /// Règles relatives à l'entité métier RepresentationMouvement
        /// </summary>
        private RepresentationMouvement _representationMouvement;
        #endregion

        #region Constructeur
        /// <summary>
        /// Instancie les règles
        /// </summary>
        /// <param name="ecritureRules">Règles relatives à l'entité métier Ecriture (simulation)</param>
        public EcritureMetierRules(EcritureRules ecritureRules)
        {
            // A null argument falls back to default rules, so an instance passed in for simulation
            // can replace them.
            if (ecritureRules != null)
            {
                _ecritureRules = ecritureRules;
            }
            else
            {
                _ecritureRules = new EcritureRules();
            }

            _representationEcriture = new RepresentationEcriture();
            _representationMouvement = new RepresentationMouvement();
        }
        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// Contrôle les règles de gestion liées à l'écriture avant la sauvegarde
        /// </summary>
        /// <param name="ecriture">Ecriture a contrôler</param>
        /// <param name="ecritureEnBase">Ecriture en base</param>
        /// <param name="fournisseur">IFournisseurDonneesEcriture</param>
        /// <param name="enAjout">Vrai si on est en ajout</param>
        /// <param name="appelant">Opération Métier à l'origine de l'appel au contrôle</param>
        /// <param name="estSynchro">Flag indiquant le passage dans un contexte serveur</param>
        /// <returns>Résultat métier de la méthode</returns>
        public BusinessResult ControlerEcritureAvantSauvegarde(Ecriture ecriture, Ecriture ecritureEnBase, IFournisseurDonneesEcriture fournisseur, bool enAjout, ModuleAppelant appelant, bool estSynchro = false)
        {
            _representationEcriture.InitialiserRepresentationEcriture(ecriture);
            // The length of the account number is needed by both checks; if it cannot be read,
            // that failure is returned and nothing is checked.
            BusinessResult<int> brNumeroCompteTaille = fournisseur.DonnerTailleNoCompte(ecriture.DossierId);
            if (brNumeroCompteTaille.IsSuccess)
            {
                if (enAjout)
                {
                    // New entries and modified entries are checked by different rules; only the
                    // modification check compares against the stored entry.
                    return _ecritureRules.ControlerEcriture(_representationEcriture, fournisseur, Convert.ToInt16(brNumeroCompteTaille.Value), appelant, estSynchro);
                }
                else
                {
                    return _ecritureRules.ControlerEcritureModification(ecriture, ecritureEnBase, fournisseur, Convert.ToInt16(brNumeroCompteTaille.Value), appelant, false);
                }
            }
            else
            {
                return brNumeroCompteTaille;
            }
        }

        /// <summary>
        /// Contrôle et MAJ les méthodes de contrôle de l'entité métier Ecriture
        /// </summary>
        /// <param name="ecriture">Ecriture a contrôler</param>
        /// <param name="fournisseurDonneesEcriture">IFournisseurDonneesEcriture</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte correspond au dossier</param>
        /// <param name="estEcritureEnModification">Écriture en modification</param>
        /// <param name="appelant">Opération Métier à l'origine de l'appel au contrôle</param>
        /// <param name="estMajMvtTVANecessaire">Si = False, il n'y a plus d'appel à MajTypeMouvementTVA</param>
        /// <returns>Résultat métier de la méthode</returns>
        public BusinessResult ControlerEtMAJEcriture(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture, short tailleNumeroCompte, bool estEcritureEnModification, ModuleAppelant appelant, bool estMajMvtTVANecessaire = true)
        {
            var br = new BusinessResult();
            
            // A fresh accumulator is used for each call, so VAT groups never carry over from one
            // entry to the next.
            var cumulateurEcriTVA = new CumulateurEcritureTVA();
            br.Merge(ControleEtMAJDonneesTVA(
                ecriture,
                cumulateurEcriTVA,
                fournisseurDonneesEcriture,
                estEcritureEnModification,
                appelant,
                estMajMvtTVANecessaire));

            if (br.IsSuccess)
            {
                br.Merge(EcritureRules.DeterminerCompteContrepartieEcriture(ecriture, fournisseurDonneesEcriture));
                if (br.IsSuccess)
                {
                    br.Merge(DeterminerNoPieceSaisieMensuelle(ecriture, fournisseurDonneesEcriture));
                    if (br.IsSuccess)
                    {
                        BusinessResult<bool> brEstGestionTiers = fournisseurDonneesEcriture.EstGestionTiers(ecriture.DossierId);
                        br.Merge(brEstGestionTiers);

                        //Détermination des intervalles pour la méthode InitialiserMouvementEcheance
                        IntervalleCompte interv6 = null;
                        IntervalleCompte interv4 = null;
                        // Customer and supplier account ranges are only loaded when third-party
                        // management is on; otherwise they stay null and no due dates are
                        // generated.
                        if (brEstGestionTiers.IsSuccess && brEstGestionTiers.Value)
                        {
                            BusinessResult<ParamSaisieEcritures> brParamSaisieEcriture =
                                fournisseurDonneesEcriture.DonnerParamEcriture();
                            br.Merge(brParamSaisieEcriture);
                            if (brParamSaisieEcriture.IsSuccess && brParamSaisieEcriture.Value != null)
                            {
                                BusinessResult<List<IntervalleDetail>> brIntervalles =
                                    IntervalleRules.SepareIntervallesComptes(brParamSaisieEcriture.Value.ListeNumerosCompteFournisseurs);
                                br.Merge(brIntervalles);
                                if (brIntervalles.IsSuccess && brIntervalles.Value != null)
                                {
                                    interv6 = new IntervalleCompte();
                                    interv6.ListeIntervalle = brIntervalles.Value;
                                }

                                brIntervalles = IntervalleRules.SepareIntervallesComptes(brParamSaisieEcriture.Value.ListeNumerosCompteClients);
                                br.Merge(brIntervalles);
                                if (brIntervalles.IsSuccess && brIntervalles.Value != null)
                                {
                                    interv4 = new IntervalleCompte();
                                    interv4.ListeIntervalle = brIntervalles.Value;
                                }
                            }
                        }

                        foreach (Mouvement mouvement in ecriture.ListeMouvement)
                        {
                            if (br.IsSuccess)
                            {
                                // The line's amounts are brought up to date before its class,
                                // piece date and quantities are worked out from them.
                                EcritureRules.MettreAJourMontantsMouvement(mouvement);
                                br.Merge(_ecritureRules.DeterminerClasseEcritureMouvement(
                                    mouvement,
                                    ecriture,
                                    fournisseurDonneesEcriture));
                                if (br.IsSuccess)
                                {
                                    br.Merge(_ecritureRules.DeterminerDatePieceMouvement(
                                        mouvement,
                                        ecriture,
                                        fournisseurDonneesEcriture));

                                    if (br.IsSuccess)
                                    {
                                        // New representations are built here, so the shared fields
                                        // used for the generated VAT lines are not overwritten.
                                        var representationEcritureCourante = new RepresentationEcriture();
                                        representationEcritureCourante.InitialiserRepresentationEcriture(ecriture);
                                        var representationMouvementCourant = new RepresentationMouvement();
                                        representationMouvementCourant.InitialiserRepresentationMvt(mouvement);
                                        br.Merge(_ecritureRules.ControlerDatePieceMvt(
                                            representationEcritureCourante,
                                            representationMouvementCourant,
                                            fournisseurDonneesEcriture));
                                    }

                                    if (br.IsSuccess)
                                    {
                                        br.Merge(_ecritureRules.DeterminerNoPieceMouvement(
                                            mouvement,
                                            ecriture,
                                            fournisseurDonneesEcriture));
                                        if (br.IsSuccess)
                                        {
                                            BusinessResult<decimal?> brQuantite1 = _ecritureRules.DeterminerQuantiteMvt(
                                                mouvement.MvtInfosSaisie.Quantite1,
                                                ecriture.DossierId,
                                                ecriture.EcritureInfosBase.ExerciceId,
                                                mouvement.MvtInfosBase.CompteId,
                                                tailleNumeroCompte,
                                                mouvement.MvtInfosBase.MontantDebit,
                                                mouvement.MvtInfosBase.MontantCredit,
                                                fournisseurDonneesEcriture);
                                            br.Merge(brQuantite1);
                                            if (br.IsSuccess)
                                            {
                                                mouvement.MvtInfosSaisie.Quantite1 = brQuantite1.Value;

                                                BusinessResult<decimal?> brQuantite2 = _ecritureRules.DeterminerQuantiteMvt(
                                                    mouvement.MvtInfosSaisie.Quantite2,
                                                    ecriture.DossierId,
                                                    ecriture.EcritureInfosBase.ExerciceId,
                                                    mouvement.MvtInfosBase.CompteId,
                                                    tailleNumeroCompte,
                                                    mouvement.MvtInfosBase.MontantDebit,
                                                    mouvement.MvtInfosBase.MontantCredit,
                                                    fournisseurDonneesEcriture);
                                                br.Merge(brQuantite2);
                                                if (br.IsSuccess)
                                                {
                                                    mouvement.MvtInfosSaisie.Quantite2 = brQuantite2.Value;
                                                }

                                                if (br.IsSuccess)
                                                {
                                                    br.Merge(
                                                        InitialiserMouvementEcheance(
                                                            mouvement,
                                                            brEstGestionTiers.Value,
                                                            interv6,
                                                            interv4,
                                                            ecriture,
                                                            appelant,
                                                            fournisseurDonneesEcriture));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Processing stops at the first line that fails; the remaining lines
                            // are left untouched.
                            if (!br.IsSuccess) { break; }
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Permet d'initialiser un mouvement d'échéance
        /// </summary>
        /// <param name="mouvement">Mouvement de référence</param>
        /// <param name="estGestionTiers">Flag de la gestion des tiers</param>
        /// <param name="intervFournisseur">Intervalle des comptes fournisseurs</param>
        /// <param name="intervClient">Intervalle des comptes clients</param>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="appelant">Module appelant</param>
        /// <param name="fournisseur">Fournisseur pour le contrôle</param>
        /// <returns>BusinessResult</returns>
        private static BusinessResult InitialiserMouvementEcheance(Mouvement mouvement, bool estGestionTiers, IntervalleCompte intervFournisseur,
            IntervalleCompte intervClient, Ecriture ecriture, ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult br = new BusinessResult();

            // A due date is only generated when third-party management is on, the line has none
            // yet and the caller is not MIBPRC, so that running again never adds a second one.
            if (estGestionTiers && mouvement != null && mouvement.MvtInfosBase != null
                && Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<EcheanceMouvement>(mouvement.ListeEcheanceMouvement)
                && appelant != ModuleAppelant.MIBPRC)
            {

                BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(mouvement.DossierId, mouvement.MvtInfosBase.ExerciceId, mouvement.MvtInfosBase.CompteId, NiveauContenuCompte.Base);
                br.Merge(brCompte);

                if (EstMouvementEcheanceAGenerer(mouvement, intervFournisseur, intervClient, brCompte))
                {
                    //On crée une échéance pour le mouvement .
                    EcheanceMouvement eche = new EcheanceMouvement();

                    eche.DateEcheance = ecriture.EcritureInfosBase.DatePiece;
                    eche.DossierId = mouvement.DossierId;
                    eche.EstBloquee = false;
                    eche.ExerciceId = mouvement.MvtInfosBase.ExerciceId;
                    eche.Id = Guid.NewGuid();
                    if (ecriture.EcritureInfosSaisie != null)
                        eche.ModeReglementId = ecriture.EcritureInfosSaisie.ModeReglementId;
                    else
                        eche.ModeReglementId = null;
                    // Calcul du montant de l'échéance.
                    eche.Montant = EcheanceRules.DonnerMontantEcheance(mouvement.MvtInfosBase);
                    eche.DeviseId = mouvement.MvtInfosComplementaire.DeviseId;
                    // On n'initialise ce montant que si l'échéance est dans une devise.
                    if (!Data.EnumerableHelper.IsNullOrEmpty<char>(eche.DeviseId))
                    {
                        // The currency amount takes the credit side first. If both currency
                        // amounts are null, the debit .Value throws.
                        eche.MontantDevise = mouvement.MvtInfosComplementaire.MontantCreditDevise != null ?
                            mouvement.MvtInfosComplementaire.MontantCreditDevise.Value :
                            mouvement.MvtInfosComplementaire.MontantDebitDevise.Value;
                    }
                    // The single due date covers 100% of the line, as order 1, unlettered and
                    // unpaid.
                    eche.MontantReglement = 0;
                    eche.MouvementId = mouvement.Id;
                    eche.Ordre = 1;
                    eche.StatutReglement = StatutReglementEcheance.NonLettree;
                    eche.Taux = 100;

                    if (mouvement.ListeEcheanceMouvement == null)
                    {
                        mouvement.ListeEcheanceMouvement = new List<EcheanceMouvement>();
                    }
                    mouvement.ListeEcheanceMouvement.Add(eche);
                }
            }
            return br;
        }

        /// <summary>
        /// Détermine si il faut générer un mouvement d'échéance pour le mouvement passé en paramètre
        /// </summary>
        /// <param name="mouvement">Mouvement de référence</param>
        /// <param name="intervFournisseur">Intervalle des comptes fournisseurs</param>
        /// <param name="intervClient">Intervalle des comptes clients</param>
        /// <param name="brCompte">Compte du mouvement</param>
        /// <returns>True si il faut générer une échéance, False sinon</returns>
        private static bool EstMouvementEcheanceAGenerer(Mouvement mouvement, IntervalleCompte intervFournisseur,
            IntervalleCompte intervClient, BusinessResult<Compte> brCompte)
        {
            // Si le compte du mouvement fait partie des intervalles fournisseur ou alors clients, 
            // c'est l'écriture d'une facture pour la gestion des échéances.
            if (brCompte.IsSuccess && brCompte.Value != null)
            {
                // Supplier accounts need a credit line and customer accounts need a debit line; a
                // line on the other side gets no due date.
                if (mouvement.MvtInfosBase.MontantCredit != null
                    && IntervalleRules.EstDansIntervalle(brCompte.Value.CompteInfosBase.Compte, intervFournisseur)
                    || mouvement.MvtInfosBase.MontantDebit != null
                    && IntervalleRules.EstDansIntervalle(brCompte.Value.CompteInfosBase.Compte, intervClient))
                {

                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Méthodes Statiques Publiques
        /// <summary>
        /// Met à jour les données liées à l'écriture avant le contrôle
        /// </summary>
        /// <param name="ecriture">Ecriture à contrôler</param>
        /// <param name="fournisseur">IFournisseurDonneesEcriture</param>
        /// <param name="appelant">Opération Métier à l'origine de l'appel au contrôle</param>
        /// <returns>Résultat métier de la méthode</returns>
        public static BusinessResult MAJEcritureAvantControle(
            Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            BusinessResult br = new BusinessResult();

            BusinessResult<Journal> brJournal = fournisseur.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
            br.Merge(brJournal);
            // Only situation-transition journals have their period replaced; other journals keep
            // the period they were given.
            if (brJournal.IsSuccess && brJournal.Value != null && brJournal.Value.TypeJournal == TypeJournal.Situation)
            {
                // Si l'écriture vient d'un event, on fait la période en cours, sinon, on récupère la période correspondant à l'écriture.
                if (appelant != ModuleAppelant.EXP)
                {
                    BusinessResult<Periode> brPeriode = fournisseur.DonnerPeriodeSituationOuverteCalcule(
                        ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId);
                    br.Merge(brPeriode);
                    if (brPeriode.IsSuccess && brPeriode.Value != null && !GuidHelper.IsNullOrEmpty(brPeriode.Value.Id))
                    {
                        ecriture.EcritureInfosBase.PeriodeId = brPeriode.Value.Id;
                        foreach (Mouvement mouvement in ecriture.ListeMouvement)
                        {
                            mouvement.MvtInfosBase.PeriodeId = ecriture.EcritureInfosBase.PeriodeId;
                        }
                    }
                }
                else
                {
                    BusinessResult<Periode> brPeriode = fournisseur.DonnerPeriode(
                        ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.PeriodeId);
                    br.Merge(brPeriode);
                    if (brPeriode.IsSuccess && (brPeriode.Value == null || !brPeriode.Value.EstSituation))
                    {
                        BusinessResult<List<Periode>> brPeriodes = fournisseur.DonnerListePeriodeSituationCalculee(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId);
                        br.Merge(brPeriodes);
                        if (brPeriodes.IsSuccess && brPeriodes.Value != null)
                        {
                            if (ecriture.EcritureInfosBase.DatePiece.HasValue)
                            {
                                var listCorespondantPeriode = from per in brPeriodes.Value
                                                              where per.DtFin.IsEqualTo(ecriture.EcritureInfosBase.DatePiece.Value, DateComparisonType.DateOnly)
                                                              select per;

                                // No situation ending on the piece date is an error, and so are
                                // several. Only a single match sets the period. When no piece date
                                // is given, the period is left as it is.
                                if (listCorespondantPeriode == null || !listCorespondantPeriode.HasElement())
                                {
                                    br.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.EcriAucuneSituation", ecriture.EcritureInfosBase.DatePiece.Value.ToShortDateString());
                                }
                                else if (listCorespondantPeriode.HasOnlyOneElement())
                                {
                                    ecriture.EcritureInfosBase.PeriodeId = listCorespondantPeriode.First().Id;
                                }
                                else
                                {
                                    br.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.EcriSituationsMultiples", ecriture.EcritureInfosBase.DatePiece.Value.ToShortDateString());
                                }
                            }
                        }
                    }
                }
            }

            if (br.IsSuccess)
            {
                br.Merge(EcritureRules.MettreAJourDecimalMontantsDeviseBase(ecriture, fournisseur));
            }

            return br;
        }

        /// <summary>
        /// Met à jour le type des mouvements TVA
        /// </summary>
        /// <param name="ecriture">Ecriture à contrôler</param>
        /// <param name="fournisseurDonneesEcriture">IFournisseurDonneesEcriture</param>
        /// <returns>Résultat métier de la méthode</returns>
        public static BusinessResult MAJTypeMouvementTVA(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var br = new BusinessResult();
            if (ecriture != null && !EnumerableHelper.IsNullOrEmpty<Mouvement>(ecriture.ListeMouvement))
            {
                foreach (Mouvement mouvement in ecriture.ListeMouvement)
                {
                    br.Merge(MouvementRules.MettreAJourTypeMouvementTva(mouvement, fournisseurDonneesEcriture));
                    if (!br.IsSuccess) { break; }
                }
            }
            return br;
        }
        #endregion

        #region Méthodes privées
        #region ControleEtMAJDonneesTVA
        /// <summary>
        /// Met à jour les données liées à la TVA de l'écriture
        /// </summary>
        /// <param name="ecriture">Ecriture à contrôler</param>
        /// <param name="cumulateurEcriTVA">Liste de cumulateurs de mouvements TVA</param>
        /// <param name="fournisseurDonneesEcriture">IFournisseurDonneesEcriture</param>
        /// <param name="estEcritureEnModification">Ecriture en modification</param>
        /// <param name="appelant">Opération Métier à l'origine de l'appel au contrôle</param>
        /// <param name="estMajMvtTVANecessaire">Flag correspondant au type contrôle demandé</param>
        /// <returns>Résultat métier de la méthode</returns>
        private BusinessResult ControleEtMAJDonneesTVA(
            Ecriture ecriture, 
            CumulateurEcritureTVA cumulateurEcriTVA, 
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, 
            bool estEcritureEnModification,
            ModuleAppelant appelant,
            bool estMajMvtTVANecessaire = true)
        {
            var br = new BusinessResult();

            // Each line's VAT type is updated before it is added to the accumulator, because the
            // accumulator groups lines by that type.
            foreach (Mouvement mouvement in ecriture.ListeMouvement)
            {
                // Le type des mouvements TVA n'est mis à jour que si le flag "estMajMvtTVANecessaire" est positionné.
                if (estMajMvtTVANecessaire)
                {
                    br.Merge(MouvementRules.MettreAJourTypeMouvementTva(mouvement, fournisseurDonneesEcriture));
                    if (!br.IsSuccess) { break; }
                }

                br.Merge(cumulateurEcriTVA.AjouterMouvement(mouvement, fournisseurDonneesEcriture));
                if (!br.IsSuccess) { break; }
            }

            if (br.IsSuccess)
            {
                br.Merge(
                    _ecritureRules.ControlerTotalTVA(ecriture.DossierId, cumulateurEcriTVA, fournisseurDonneesEcriture, appelant));
            }

            // The order matters: zero-rate and reverse-charge lines must exist before the
            // coherence check, and the net amounts can only be assigned once all VAT lines are in
            // place.
            if (br.IsSuccess)
            {
                br.Merge(
                    CreerOuMAJMouvementsTVAZero(ecriture, cumulateurEcriTVA, fournisseurDonneesEcriture, estEcritureEnModification));
            }

            if (br.IsSuccess)
            {
                br.Merge(
                    CreerOuMAJMouvementsTVAAutoliquidation(ecriture, cumulateurEcriTVA, fournisseurDonneesEcriture, estEcritureEnModification));
            }

            if (br.IsSuccess)
            {
                br.Merge(VerifierCoherenceTvaHt(ecriture, cumulateurEcriTVA, fournisseurDonneesEcriture, appelant));
            }

            if (br.IsSuccess)
            {
                br.Merge(MajMontantHtSurMvtsTva(cumulateurEcriTVA));
            }

            return br;
        }

        /// <summary>
        /// Qualifier un mouvement TVA si il n'existe pas de mouvement TVA dans l'écriture rentré par l'utlisateur
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="cumulateurEcriTVA">Liste de cumulateurs de mouvement TVA</param>
        /// <param name="mvtHTSansTVA">Mouvement HT Sans TVA</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>BusinessResult</returns>
        private static BusinessResult<bool> QualifierMouvementTVA(Ecriture ecriture, CumulateurEcritureTVA cumulateurEcriTVA, Mouvement mvtHTSansTVA, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> brResult = new BusinessResult<bool>();
            brResult.Value = false;

            BusinessResult<List<TVA>> brListeTVA = fournisseur.DonnerListeTVA(ecriture.DossierId);
            brResult.Merge(brListeTVA);
            // If there is no VAT list, nothing is qualified and false is returned, so the caller
            // reports the error.
            if (!brListeTVA.IsSuccess || brListeTVA.Value == null || brListeTVA.Value.Count == 0) { return brResult; }

            var listeMouvementsTvaPossible = new List<Mouvement>();
            // Candidates are lines without a VAT that post to the VAT account set for this
            // exercise for the net line's VAT.
            foreach (Mouvement mvt in ecriture.ListeMouvement)
            {
                if (mvt.MvtInfosTVA == null || GuidHelper.IsNullOrEmpty(mvt.MvtInfosTVA.TVAId))
                {
                    foreach (TVA tva in brListeTVA.Value)
                    {
                        if (GuidHelper.IsEqual(tva.Id, mvtHTSansTVA.MvtInfosTVA.TVAId))
                        {
                            Guid compteTVAId = TVARules.DonnerCompteTVAId(tva, ecriture.EcritureInfosBase.ExerciceId);
                            if (!GuidHelper.IsNullOrEmpty(compteTVAId) &&
                                GuidHelper.IsEqual(compteTVAId, mvt.MvtInfosBase.CompteId))
                            {
                                listeMouvementsTvaPossible.Add(mvt);
                                break;
                            }
                        }
                    }
                }
            }

            if (listeMouvementsTvaPossible.Count > 0)
            {
                foreach (Mouvement mvt in listeMouvementsTvaPossible)
                {
                    if (mvt.MvtInfosTVA == null || mvt.MvtInfosTVA.TauxTVA == null)
                    {
                        if (mvt.MvtInfosTVA == null)
                        {
                            mvt.MvtInfosTVA = new MvtInfosTVA();
                            mvt.MvtInfosTVA.Id = mvt.Id;
                            mvt.MvtInfosTVA.DateDeclTVA = null;
                            mvt.MvtInfosTVA.MontantHT = null;
                            mvt.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Ecriture;
                            mvt.MvtInfosTVA.TauxProrata = null;
                            mvt.MvtInfosTVA.TauxTVA = null;
                        }

                        mvt.MvtInfosTVA.TVAId = mvtHTSansTVA.MvtInfosTVA.TVAId;
                        mvt.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.SousJacent;

                        // on force le taux de la TVA uniquement si on a affaire à un et un seul mouvement de TVA associé
                        // avec cette même TVA
                        int nbCumulateurExistants = 0;
                        foreach (CumulateurMvtTva cumulateur in cumulateurEcriTVA.Mouvements)
                        {
                            if (GuidHelper.IsEqual(cumulateur.TvaId, mvtHTSansTVA.MvtInfosTVA.TVAId))
                            {
                                if (cumulateur.MvtTVAHt != null && cumulateur.MvtTVAHt.Count > 0)
                                {
                                    nbCumulateurExistants++;
                                }
                            }

                            if (nbCumulateurExistants > 1)
                            {
                                break;
                            }
                        }

                        // The rate is only forced when exactly one accumulator holds net lines for
                        // this VAT. With several, the rate would be ambiguous, so it stays null.
                        if (nbCumulateurExistants == 1)
                        {
                            mvt.MvtInfosTVA.TauxTVA = mvtHTSansTVA.MvtInfosTVA.TauxTVA;
                        }

                        brResult.Merge(cumulateurEcriTVA.AjouterMouvement(mvt, fournisseur));
                        cumulateurEcriTVA.TrierCumulateursMouvements();
                        brResult.Value = true;
                    }
                    else if (mvt.MvtInfosTVA.TauxTVA == mvtHTSansTVA.MvtInfosTVA.TauxTVA)
                    {
                        mvt.MvtInfosTVA.TVAId = mvtHTSansTVA.MvtInfosTVA.TVAId;
                        mvt.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.SousJacent;
                        brResult.Merge(cumulateurEcriTVA.AjouterMouvement(mvt, fournisseur));
                        cumulateurEcriTVA.TrierCumulateursMouvements();
                        brResult.Value = true;
                    }
                }
            }

            return brResult;
        }

        /// <summary>
        /// Vérifie la cohérence entre les montants HT des mouvements
        /// Vérifie qu'il ne subsiste pas d'opérations non TVA mais soumise à TVA
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="cumulateurEcriTVA">Liste de cumulateurs de mouvement TVA</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="appelant">Opération Métier à l'origine de l'appel au contrôle</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult VerifierCoherenceTvaHt(Ecriture ecriture, CumulateurEcritureTVA cumulateurEcriTVA, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            BusinessResult br = new BusinessResult();

            // liste qui va stocker tous les mouvements HT d'un mème taux, d'un même compte de contre partie
            // et a qui il faudra créer un mouvement de TVA
            List<Mouvement> listeMvtsHTSansEquivalentTVA = new List<Mouvement>();
            string codeTVAPrecedente = null;

            // Groups are walked sorted so that groups with the same VAT code come one after
            // another. The net lines that have no VAT are collected across one code's groups and
            // handled when the code changes.
            cumulateurEcriTVA.TrierCumulateursMouvements();

            // Pour chaque groupe ainsi constitué
            foreach (CumulateurMvtTva item in cumulateurEcriTVA.Mouvements.ToList())
            {
                // Si la TVA a changé, on ajoute les mouvements qui n'ont pas d'équivalents à la TVA
                if (!string.IsNullOrEmpty(codeTVAPrecedente) &&
                    !string.Equals(codeTVAPrecedente, item.Tva.Code, StringComparison.OrdinalIgnoreCase))
                {
                    br.Merge(TraiteResidusSansEquivalentTva(
                        ecriture, cumulateurEcriTVA, listeMvtsHTSansEquivalentTVA, fournisseur));

                    if (!br.IsSuccess) { return br; }
                }

                // Si la HT cumulée est nulle mais que l'on à une TVA, c'est une erreur
                if (item.TauxTva != null)
                {
                    // A group with a rate, net lines and no VAT line is kept for later matching
                    // against entry lines that have no VAT.
                    if (item.MvtTVAAssocies.Count == 0 && item.MvtTVAHt.Count > 0)
                    {
                        listeMvtsHTSansEquivalentTVA.AddRange(item.MvtTVAHt);
                    }
                }
                else
                {
                    // Si les résidus sont de 0, demande si l'on génère ou non des MvtsTvaSansHt
                    foreach (Mouvement mouvement in listeMvtsHTSansEquivalentTVA)
                    {
                        // A rate-less group means the net lines without VAT can be accepted. The
                        // caller is asked to confirm each line, and a refusal stops the check.
                        if (!_ecritureRules.ConfirmerMvtHTSansEquivalentTVA(mouvement, item.Tva.Code, appelant))
                        {
                            br.AddError(BusinessErrorKindsCompta.Ecriture.ControleConfirmationArret, "");
                            return br;
                        }
                    }

                    // On vérifie qu'il existe bien des mouvements TVA après avoir géré les mouvements sans HT
                    // Le nouveau processus peut créer des mouvements de TVA afin de les réutiliser par la ligne suivante.
                    if (item.MvtTVAAssocies.Count == 0)
                    {
                        listeMvtsHTSansEquivalentTVA.AddRange(item.MvtTVAHt);
                        br.Merge(TraiteResidusSansEquivalentTva(
                            ecriture, cumulateurEcriTVA, listeMvtsHTSansEquivalentTVA, fournisseur));

                        if (!br.IsSuccess) { return br; }
                    }

                    listeMvtsHTSansEquivalentTVA.Clear();
                }

                codeTVAPrecedente = item.Tva.Code;
            }

            // Leftovers from the last VAT code are handled after the loop, because no code change
            // comes to trigger it.
            br.Merge(TraiteResidusSansEquivalentTva(ecriture, cumulateurEcriTVA, listeMvtsHTSansEquivalentTVA, fournisseur));
            cumulateurEcriTVA.TrierCumulateursMouvements();

            return br;
        }

        /// <summary>
        /// Traite les mouvements HT provenant d'un changement de TVA et non affectés à des mouvements TVA
        /// S'il reste des mouvements HT sans équivalences TVA, on intègre les mouvements TVA dans le cas d'une saisie
        /// mensuelle.
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="cumulEcri">Cumulateur d'écritures</param>
        /// <param name="listeMvtsHtSansEquivalentTva">Liste des mouvements HT sans TVA</param>
        /// <param name="fournisseur">IFournisseurDonneesEcriture</param>
        /// <returns>BusinessResult</returns>
        private static BusinessResult TraiteResidusSansEquivalentTva(Ecriture ecriture, CumulateurEcritureTVA cumulEcri, List<Mouvement> listeMvtsHtSansEquivalentTva, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult br = new BusinessResult();

            if (listeMvtsHtSansEquivalentTva.Count > 0)
            {
                Mouvement mvtHT = listeMvtsHtSansEquivalentTva.First();
                BusinessResult<bool> brIsQualif = QualifierMouvementTVA(ecriture, cumulEcri, mvtHT, fournisseur);
                br.Merge(brIsQualif);

                // If no existing line could be qualified as the VAT line, the net line is reported
                // with its VAT code and order number. The list is only cleared on success.
                if (!brIsQualif.Value)
                {
                    BusinessResult<TVA> brTva =
                        fournisseur.DonnerTVA(mvtHT.DossierId, mvtHT.MvtInfosTVA.TVAId.Value);
                    br.Merge(brTva);

                    if (brTva.IsSuccess && brTva.Value != null)
                    {
                        br.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA,
                            "ComptaGenerale.Ecritures.EcrituresErrors.ErreurMvtHTSansEquivalentTVA", brTva.Value.Code,
                            mvtHT.MvtInfosBase.NoOrdre);
                    }
                }
                else
                {
                    listeMvtsHtSansEquivalentTva.Clear();
                }
            }

            return br;
        }
        #endregion

        #region CreerOuMAJMouvementsTVAZero
        /// <summary>
        /// Permet de créer/mettre à jour un mouvement de TVA de taux 0.
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="cumulateur">Cumulateur de mouvement TVA</param>
        /// <param name="fournisseur">IFournissseurDonneesEcriture</param>
        /// <param name="estEcritureEnModification">Ecriture en modification</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult CreerOuMAJMouvementsTVAZero(Ecriture ecriture, CumulateurEcritureTVA cumulateur, IFournisseurDonneesEcriture fournisseur, bool estEcritureEnModification)
        {
            BusinessResult result = new BusinessResult();

            bool estExistTVANDPortal = false;

            foreach (CumulateurMvtTva item in cumulateur.Mouvements)
            {
                // Pour les tva dont le montant est à 0, il faut qu'il existe au moins un mouvement avec un montant non nul
                // afin que le programme puisse générer un mouvement.
                estExistTVANDPortal = false;
                // This only applies to zero-rate VAT that is not reverse-charge. A line is
                // generated when the group has net lines but no zero-amount VAT line yet, so
                // running it again on a modified entry does not add a duplicate.
                if (DecimalHelper.IsNullOrEmpty(item.TauxTva) && item.Tva != null
                    && item.Tva.TypeOperationTVA != null && item.Tva.TypeOperationTVA.EstTVA0
                    && GuidHelper.IsNullOrEmpty(item.Tva.TVAAutoLiquidationId))
                {
                    if (item.MvtTVAHt.Count > 0)
                    {
                        if (!item.MvtTVAAssocies.Exists(m => (m.MvtInfosBase.MontantCredit != null && m.MvtInfosBase.MontantCredit.Value == 0)
                            || (m.MvtInfosBase.MontantDebit != null && m.MvtInfosBase.MontantDebit.Value == 0)))
                        {
                            estExistTVANDPortal = true;
                        }
                    }

                    if (estExistTVANDPortal)
                    {
                        TVAExo tvaEx =
                            item.Tva.ListeTvaExo.FirstOrDefault(
                                tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, ecriture.EcritureInfosBase.ExerciceId));
                        // If the VAT has no settings for this exercise, no line is generated and
                        // no error is raised.
                        if (tvaEx != null)
                        {
                            Mouvement mouvement = new Mouvement();
                            MouvementRules.InitialiserInstanceMouvement(mouvement);
                            ecriture.ListeMouvement.Add(mouvement);
                            _representationMouvement.InitialiserRepresentationMvt(mouvement);
                            _representationEcriture.InitialiserRepresentationEcriture(ecriture);

                            BusinessResult brInitialiserMouvement =
                                _ecritureRules.InitialiserMouvement(
                                    _representationMouvement,
                                    _representationEcriture,
                                    fournisseur,
                                    estEcritureEnModification);
                            result.Merge(brInitialiserMouvement);

                            if (brInitialiserMouvement.IsSuccess)
                            {
                                mouvement.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.SousJacent;
                                mouvement.MvtInfosBase.CompteId = tvaEx.CompteId;
                                mouvement.MvtInfosTVA.TVAId = tvaEx.TVAId;
                                mouvement.MvtInfosTVA.TauxTVA = item.TauxTva;

                                // The zero VAT line takes the same side as the group's first net
                                // line.
                                mouvement.MvtInfosBase.MontantCredit = item.MvtTVAHt[0].MvtInfosBase.MontantCredit != null ?
                                    0 : (decimal?)null;

                                mouvement.MvtInfosBase.MontantDebit = item.MvtTVAHt[0].MvtInfosBase.MontantDebit != null ?
                                    0 : (decimal?)null;

                                mouvement.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Ecriture;

                                BusinessResult<string> br = EcritureRules.ReprendreLibelleMvtTVA(item.MvtTVAHt[0].MvtInfosSaisie.Libelle, ecriture, fournisseur, mouvement.MvtInfosBase.CompteId);
                                result.Merge(br);
                                if (br.IsSuccess)
                                {
                                    mouvement.MvtInfosSaisie.Libelle = br.Value;
                                }

                                // On failure, the partly built line stays in the entry's list but
                                // is not linked to the group.
                                if (!result.IsSuccess) { break; }
                                item.MvtTVAAssocies.Add(mouvement);
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region CreerOuMAJMouvementsTVAAutoliquidation

        /// <summary>
        /// Détermine si l'on doit effectuer la création/mise à jour de mouvements de TVA d'aotuliquidation
        /// </summary>
        /// <param name="ecriture">
        /// Ecriture actuelle
        /// </param>
        /// <returns>
        /// True si l'ont doit créer/mettre a jour les mouvements de TVA d'autoliquidation: False sinon
        /// </returns>
        private static bool EstCreerOuMAJMouvementsTVAAutoliquidationAFaire(Ecriture ecriture)
        {
            if (ecriture != null && ecriture.EcritureInfosBase != null)
            {
                // Entries from the PK or PL sources never get reverse-charge lines generated.
                if (ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.PK
                    || ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.PL)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Permet de créer/modifier les mouvements de TVA d'auto liquidation.
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="cumulateur">Liste de cumulateurs de mouvements</param>
        /// <param name="fournisseur">IFournisseurDonneesEcriture</param>
        /// <param name="estEcritureEnModification">Ecriture en modification</param>
        /// <returns>Résultat métier de la méthode</returns>
        public BusinessResult CreerOuMAJMouvementsTVAAutoliquidation(Ecriture ecriture, CumulateurEcritureTVA cumulateur, IFournisseurDonneesEcriture fournisseur, bool estEcritureEnModification)
        {
            BusinessResult br = new BusinessResult();
            if (!EstCreerOuMAJMouvementsTVAAutoliquidationAFaire(ecriture)) { return br; }

            cumulateur.TrierCumulateursMouvements();

            // Variable contenant les mvtsTVA créés en plus des mvts de débit et de crédit, notamment quand on utilise
            // les contreparties TVA des CCC
            List<Mouvement> listeMvtTVACreesEnPlus = new List<Mouvement>();

            //- Si le cumulateur est une TVA Auto-liquidation
            foreach (CumulateurMvtTva cumulateurMvtTvaCourant in cumulateur.Mouvements)
            {
                if (cumulateurMvtTvaCourant.MvtTVAHt.Count > 0
                    && cumulateurMvtTvaCourant.Tva != null
                    && !GuidHelper.IsNullOrEmpty(cumulateurMvtTvaCourant.Tva.TVAAutoLiquidationId))
                {
                    var brMettreAjourTVA = TraiterMvtTVALieeAAutoliquidation(
                        ecriture,
                        cumulateurMvtTvaCourant,
                        cumulateur,
                        fournisseur,
                        listeMvtTVACreesEnPlus,
                        estEcritureEnModification);
                    br.Merge(brMettreAjourTVA);
                    if (brMettreAjourTVA.IsSuccess && brMettreAjourTVA.Value.Count > 0)
                        listeMvtTVACreesEnPlus.AddRange(brMettreAjourTVA.Value);
                }

                if (!br.IsSuccess) { break; }
            }

            // Ajoute les mouvements au cumulateur une fois l'énumération du cumulateur fermée :
            // on met à jour __TOUS__ les cumulateurs, pas seulement les cumulateurs dont on s'occupe actuellement.
            if (br.IsSuccess)
            {
                foreach (Mouvement mvt in listeMvtTVACreesEnPlus)
                {
                    br.Merge(cumulateur.AjouterMouvement(mvt, fournisseur));
                }
            }

            return br;
        }


        /// <summary>
        /// Traiter les mouvements TVA associés à une TVA AutoLiquidation
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="item">Cumulateur de mouvement TVA Autoliquidation à traiter</param>
        /// <param name="cumulateur">Cumulateur de mouvement TVA pour l'ensemble de l'écriture</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="listeMvtTVACreesEnPlus">Liste des mouvements TVA créés en plus des mvts de débit et de crédit</param>
        /// <param name="estEcritureEnModification">Ecriture en modification</param>
        /// <returns>Résultat métier de la méthode</returns>
        private Lanlavik.Data.BusinessResult<List<Mouvement>> TraiterMvtTVALieeAAutoliquidation(
            Ecriture ecriture,
            CumulateurMvtTva item,
            CumulateurEcritureTVA cumulateur,
            IFournisseurDonneesEcriture fournisseur,
            List<Mouvement> listeMvtTVACreesEnPlus,
            bool estEcritureEnModification)
        {
            BusinessResult<List<Mouvement>> result = new BusinessResult<List<Mouvement>>() { Value = new List<Mouvement>() };
            bool existeTVA1 = true;
            bool existeTVAAutoliquidation = true;

            // Détermine si les mouvements de TVA et de TVA d'autoliquidation sont à créer
            existeTVA1 = EstTVA1ACreer(item, cumulateur);
            existeTVAAutoliquidation = EstTVAAutoliquidationACreer(item, cumulateur);

            // Even when the reverse-charge accumulator has no VAT line yet, that line may already
            // have been generated earlier in this pass for another group with the same rate. In
            // that case it must not be created again.
            if (existeTVA1 && existeTVAAutoliquidation)
            {
                // On regarde d'abord si on a pas créer pas créer la TVAAutoLiquidation avec la contrepartie auto liq
                existeTVAAutoliquidation =
                    !listeMvtTVACreesEnPlus.Where(mvtTva => mvtTva.MvtInfosTVA.TauxTVA == item.TauxTva
                        && GuidHelper.IsEqual(mvtTva.MvtInfosTVA.TVAId, item.Tva.TVAAutoLiquidationId)
                        && mvtTva.MvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.SousJacent
                        && (item.TauxTva != null && mvtTva.MvtInfosTVA.TauxTVA == item.TauxTva && item.TauxTva != null || item.TauxTva == null)).HasElement();
            }

            // Only one of the two paired VAT lines is missing. A half-built reverse-charge pair is
            // rejected instead of being completed.
            if (existeTVA1 != existeTVAAutoliquidation)
            {
                result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA,
                            "ComptaGenerale.Ecritures.EcrituresErrors.TVAIntraComNonTrouvee");
                return result;
            }
            else if (existeTVA1 && existeTVAAutoliquidation)
            {
                // On remplit les données à partir du cumulateur.
                BusinessResult<List<Mouvement>> brMvtCrees = CreerMvtAutoLiquidation(
                    ecriture,
                    item,
                    fournisseur,
                    estEcritureEnModification);
                result.Merge(brMvtCrees);

                if (result.IsSuccess && brMvtCrees.Value.Count > 0)
                {
                    result.Value.AddRange(brMvtCrees.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Déterminer si on doit créer le mouvement de la TVA d'auto liquidation
        /// </summary>
        /// <param name="item">Cumulateur du mouvement actuelle</param>
        /// <param name="cumulateur">Cumulateur de mouvement TVA</param>
        /// <returns>Si on doit créer le mouvement</returns>
        private static bool EstTVAAutoliquidationACreer(CumulateurMvtTva item, CumulateurEcritureTVA cumulateur)
        {
            bool result;
            // Rates match only when both are null or both are equal. A null rate never pairs with
            // a set one.
            CumulateurMvtTva mouvementTVAAutoLiq = cumulateur.Mouvements.FirstOrDefault(tvaAuto => GuidHelper.IsEqual(tvaAuto.TvaId, item.Tva.TVAAutoLiquidationId)
                        && ((item.TauxTva == null && tvaAuto.TauxTva == null) || (item.TauxTva != null && tvaAuto.TauxTva != null && tvaAuto.TauxTva == item.TauxTva)));
            result = false;
            if (mouvementTVAAutoLiq == null || mouvementTVAAutoLiq.MvtTVAAssocies.Count == 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Déterminer si on doit créer le mouvement de la TVA du cumulateur courant
        /// </summary>
        /// <param name="cumulateurMvtTvaCourant">Cumulateur du mouvement actuel</param>
        /// <param name="cumulateur">Cumulateur de mouvement TVA</param>
        /// <returns>Si on doit créer le mouvement</returns>
        private static bool EstTVA1ACreer(CumulateurMvtTva cumulateurMvtTvaCourant, CumulateurEcritureTVA cumulateur)
        {
            // A group that already has its own VAT lines needs nothing created. Otherwise, another
            // accumulator with the same VAT and rate that has VAT lines covers it.
            bool estTVA1ACreer = cumulateurMvtTvaCourant.MvtTVAAssocies.Count == 0;
            if (estTVA1ACreer)
            {
                CumulateurMvtTva mouvementTVA = cumulateur.Mouvements.FirstOrDefault(tvaAuto => GuidHelper.IsEqual(tvaAuto.TvaId, cumulateurMvtTvaCourant.Tva.Id)
                            && tvaAuto.Mouvements != null && tvaAuto.Mouvements.HasElement() && tvaAuto.MvtTVAAssocies != null && tvaAuto.MvtTVAAssocies.HasElement()
                            && ((cumulateurMvtTvaCourant.TauxTva == null && tvaAuto.TauxTva == null) || (cumulateurMvtTvaCourant.TauxTva != null && tvaAuto.TauxTva != null && tvaAuto.TauxTva == cumulateurMvtTvaCourant.TauxTva)));
                if (mouvementTVA == null || mouvementTVA.MvtTVAAssocies.Count == 0)
                {
                    estTVA1ACreer = true;
                }
                else
                {
                    estTVA1ACreer = false;
                }
            }
            return estTVA1ACreer;
        }

        /// <summary>
        /// Permet de créer un mouvement de TVA d'auto-liquidation.
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="cumulateur">Cumulateur de mouvement TVA</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="estEcritureEnModification">L'Ecriture en modification</param>
        /// <returns>Le résultat métier de la méthode</returns>
        private BusinessResult<List<Mouvement>> CreerMvtAutoLiquidation(
            Ecriture ecriture, CumulateurMvtTva cumulateur, IFournisseurDonneesEcriture fournisseur, bool estEcritureEnModification)
        {
            BusinessResult<List<Mouvement>> result = new BusinessResult<List<Mouvement>>()
            {
                Value = new List<Mouvement>()
            };

            // Calcul du compte de contrepartie
            TVAExo tvaEx = cumulateur.Tva.ListeTvaExo.FirstOrDefault(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, ecriture.EcritureInfosBase.ExerciceId));
            // This assumes that TVAAutoLiquidationId is set, which the caller checks before
            // getting here.
            BusinessResult<TVA> brTvaAutoLiq = fournisseur.DonnerTVA(ecriture.DossierId, cumulateur.Tva.TVAAutoLiquidationId.Value);
            result.Merge(brTvaAutoLiq);
            if (!result.IsSuccess)
            {
                return result;
            }

            TVAExo tvaExoAutoLiq = null;
            if (brTvaAutoLiq.Value != null)
            {
                tvaExoAutoLiq =
                    brTvaAutoLiq.Value.ListeTvaExo.FirstOrDefault(tvaExo => GuidHelper.IsEqual(tvaExo.ExerciceId, ecriture.EcritureInfosBase.ExerciceId));
            }

            // The exercise-specific VAT settings of both the VAT and its reverse-charge VAT must
            // exist, and the group must hold some net amount. Otherwise nothing is created and no
            // error is raised.
            if (tvaEx != null && tvaExoAutoLiq != null && (cumulateur.TotalHTCredit != null || cumulateur.TotalHTDebit != null))
            {
                TypeSolde typeSolde = TypeSolde.Debit;
                decimal soldeMtHt = default(decimal);
                // Ajustement du sens du solde en fonction du cumulé.
                AjusterTypeEtMontantSolde(ref typeSolde, ref soldeMtHt, cumulateur);

                bool estConversionMouvementDeviseAFaire = false;
                BusinessResult<string> brDeviseBase = fournisseur.DonnerDeviseBase();
                result.Merge(brDeviseBase);
                if (result.IsSuccess && brDeviseBase.Value != null)
                {
                    estConversionMouvementDeviseAFaire =
                    MouvementRules.EstConversionMouvementDeviseAFaire(
                        !Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(brDeviseBase.Value, ecriture.EcritureInfosComplementaire.DeviseId),
                        ecriture.EcritureInfosBase.ProvenanceEcriture,
                        ecriture.EcritureInfosComplementaire.DeviseId);
                }

                // Si un succès, on ajoute les mouvements à la liste.
                if (result.IsSuccess)
                {
                    BusinessResult<List<Mouvement>> brMouvements =
                        AjouterMouvementsAutoLiquidation(ecriture, cumulateur, tvaEx, tvaExoAutoLiq,
                        soldeMtHt, typeSolde, fournisseur, estEcritureEnModification, estConversionMouvementDeviseAFaire);
                    result.Merge(brMouvements);

                    if (result.IsSuccess)
                    {
                        result.Value.AddRange(brMouvements.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de créer un mouvement de TVA d'auto liquidation
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="compteId">Id du compte du mouvement</param>
        /// <param name="tvaId">Id de la TVA du mouvement</param>
        /// <param name="tauxTVA">Taux TVA lié au mouvement</param>
        /// <param name="montantHt">Montant Ht du mouvement</param>
        /// <param name="typeDeSolde">Sens du mouvement : débit / crédit</param>
        /// <param name="libelleMvt">Libellé du mouvement</param>
        /// <param name="fournisseur">IFournisseurDonneesEcriture</param>
        /// <param name="estEcritureEnModification">Ecriture en modification</param>
        /// <param name="estConversionMouvementDeviseAFaire">Indique si les montants en devise du mouvement doivent être calculés</param>
        /// <returns>Résultat métier de la méthode</returns>
        private BusinessResult<Mouvement> CreerMvtAutoLiquidation(
            Ecriture ecriture, Guid compteId, Guid tvaId, decimal? tauxTVA, decimal montantHt,
            TypeSolde typeDeSolde, string libelleMvt, IFournisseurDonneesEcriture fournisseur,
            bool estEcritureEnModification, bool estConversionMouvementDeviseAFaire)
        {
            BusinessResult<Mouvement> result = new BusinessResult<Mouvement>();
            Mouvement mouvement = new Mouvement();

            MouvementRules.InitialiserInstanceMouvement(mouvement);
            // The line is added to the entry before initialisation, because the shared
            // representations are rebuilt from the entry and the line.
            ecriture.ListeMouvement.Add(mouvement);
            _representationMouvement.InitialiserRepresentationMvt(mouvement);
            _representationEcriture.InitialiserRepresentationEcriture(ecriture);

            BusinessResult brInitialiserMouvement = _ecritureRules.InitialiserMouvement(
                _representationMouvement,
                _representationEcriture,
                fournisseur,
                estEcritureEnModification);
            result.Merge(brInitialiserMouvement);
            if (!result.IsSuccess) { return result; }

            mouvement.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.MvtTvaAutoliquidation;
            mouvement.MvtInfosTVA.TypeMouvementTVA = TypeMouvementTVA.SousJacent;
            mouvement.MvtInfosBase.CompteId = compteId;
            mouvement.MvtInfosTVA.TVAId = tvaId;
            mouvement.MvtInfosTVA.TauxTVA = tauxTVA;
            mouvement.MvtInfosSaisie.Libelle = libelleMvt;

            switch (typeDeSolde)
            {
                case TypeSolde.Debit:
                    mouvement.MvtInfosBase.MontantCredit = null;
                    // A zero or null rate still creates the line on the right side, with an amount
                    // of 0.
                    mouvement.MvtInfosBase.MontantDebit = default(decimal);
                    if (tauxTVA != null && tauxTVA.Value != 0)
                    {
                        mouvement.MvtInfosBase.MontantDebit = CalculTVARules.CalculerMontantTVA(montantHt, tauxTVA.Value, fournisseur.DonnerNbDecimalMontant(_representationEcriture.DonnerEcritureInfosComplementaire().DeviseId).Value);

                        if (estConversionMouvementDeviseAFaire)
                        {
                            InitialiserMouvementInfoDevise(ecriture, mouvement);
                        }
                    }
                    break;
                case TypeSolde.Credit:
                    mouvement.MvtInfosBase.MontantDebit = null;
                    mouvement.MvtInfosBase.MontantCredit = default(decimal);
                    if (tauxTVA != null && tauxTVA.Value != 0)
                    {
                        mouvement.MvtInfosBase.MontantCredit = CalculTVARules.CalculerMontantTVA(montantHt, tauxTVA.Value, fournisseur.DonnerNbDecimalMontant(_representationEcriture.DonnerEcritureInfosComplementaire().DeviseId).Value);

                        if (estConversionMouvementDeviseAFaire)
                        {
                            InitialiserMouvementInfoDevise(ecriture, mouvement);
                        }
                    }
                    break;
                // Only debit and credit are expected here; any other value throws.
                default:
                    // Ne doit pas arriver, mais cela peut arriver si le tableau des erreurs a déjà des erreurs.
                    throw new NotImplementedException("CreerOuMAJMouvementsTVAAutoliquidation : TypeSolde non géré");
            }

            result.Value = mouvement;
            return result;
        }

        /// <summary>
        /// Ajuster le type et le montant HT du solde.
        /// </summary>
        /// <param name="typeSolde">Type du solde TVA</param>
        /// <param name="soldeMtHt">Montant Ht du solde TVA</param>
        /// <param name="cumulateur">Cumulateur de mouvement TVA</param>
        private static void AjusterTypeEtMontantSolde(ref TypeSolde typeSolde, ref decimal soldeMtHt, CumulateurMvtTva cumulateur)
        {
            // When both sides are present, the net balance and its side are used. For example,
            // debit 1000 and credit 300 give a debit balance of 700, depending on how
            // DonnerTypeSolde and DonnerSoldeMontant decide. With one side only, that side is
            // taken as it is.
            if (cumulateur.TotalHTCredit != null && cumulateur.TotalHTDebit != null)
            {
                typeSolde = EcritureRules.DonnerTypeSolde(cumulateur.TotalHTDebit, cumulateur.TotalHTCredit, null);
                soldeMtHt = EcritureRules.DonnerSoldeMontant(cumulateur.TotalHTDebit, cumulateur.TotalHTCredit);
            }
            else if (cumulateur.TotalHTCredit != null)
            {
                typeSolde = TypeSolde.Credit;
                soldeMtHt = cumulateur.TotalHTCredit.Value;
            }
            else
            {
                typeSolde = TypeSolde.Debit;
                soldeMtHt = cumulateur.TotalHTDebit.Value;
            }
        }

        /// <summary>
        /// Ajoute les mouvements d'autoliquidation
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="cumulateur">Mouvement cumulateur</param>
        /// <param name="tvaEx">TVA Exo</param>
        /// <param name="tvaExoAutoLiq">TVA Exo de l'auto liquidation</param>
        /// <param name="soldeMtHt">Montant du solde</param>
        /// <param name="typeSolde">Le type du solde</param>
        /// <param name="fournisseur">Le fournisseur de données</param>
        /// <param name="estEcritureEnModification">Ecriture en modification</param>
        /// <param name="estConversionMouvementDeviseAFaire">Indique si les montants en devise des mouvements doivent être calculés</param>
        /// <returns>Résultat métier de la méthode</returns>
        private BusinessResult<List<Mouvement>> AjouterMouvementsAutoLiquidation(Ecriture ecriture, CumulateurMvtTva cumulateur, TVAExo tvaEx, TVAExo tvaExoAutoLiq, decimal soldeMtHt, TypeSolde typeSolde, IFournisseurDonneesEcriture fournisseur, bool estEcritureEnModification, bool estConversionMouvementDeviseAFaire)
        {
            BusinessResult<List<Mouvement>> result = new BusinessResult<List<Mouvement>>() { Value = new List<Mouvement>() };
            // Both generated lines reuse the label of the group's line with the lowest order
            // number.
            string libelleMvt = !Data.EnumerableHelper.IsNullOrEmpty<Mouvement>(cumulateur.Mouvements) ?
                cumulateur.Mouvements.OrderBy(m => m.MvtInfosBase.NoOrdre).First().MvtInfosSaisie.Libelle : null;

            BusinessResult<Mouvement> mvtTVADebit = CreerMvtAutoLiquidation(
                ecriture, tvaEx.CompteId, tvaEx.TVAId, cumulateur.TauxTva, soldeMtHt, typeSolde,
                libelleMvt, fournisseur, estEcritureEnModification, estConversionMouvementDeviseAFaire);
            result.Merge(mvtTVADebit);

            if (result.IsSuccess)
            {
                result.Value.Add(mvtTVADebit.Value);

                // The reverse-charge line always goes on the opposite side to the deductible line,
                // so the pair balances.
                TypeSolde typeSoldeTVACredit = typeSolde == TypeSolde.Credit ? TypeSolde.Debit : TypeSolde.Credit;
                BusinessResult<Mouvement> mvtTVACredit = CreerMvtAutoLiquidation(
                    ecriture, tvaExoAutoLiq.CompteId, tvaExoAutoLiq.TVAId, cumulateur.TauxTva,
                    soldeMtHt, typeSoldeTVACredit, libelleMvt, fournisseur, estEcritureEnModification, estConversionMouvementDeviseAFaire);
                result.Merge(mvtTVACredit);

                if (result.IsSuccess)
                {
                    result.Value.Add(mvtTVACredit.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Initialise les informations de devises d'un mouvement : devise, taux, montant débit et crédit en devise.
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="mouvement">mouvement de l'ecriture, où les informations de devises seront saisies.</param>
        private static void InitialiserMouvementInfoDevise(Ecriture ecriture, Mouvement mouvement)
        {
            // Year-end inventory entries keep the currency and rate the line already has; other
            // entries copy them from the entry.
            if (ecriture.EcritureInfosBase.ProvenanceEcriture != ProvenanceEcriture.InventaireFinAnnee)
            {
                mouvement.MvtInfosComplementaire.DeviseId = ecriture.EcritureInfosComplementaire.DeviseId;
                mouvement.MvtInfosComplementaire.TauxChange = ecriture.EcritureInfosComplementaire.TauxChange;
            }

            // The currency amounts are net times the exchange rate; a null side stays null.
            mouvement.MvtInfosComplementaire.MontantCreditDevise =
                mouvement.MvtInfosBase.MontantCredit * mouvement.MvtInfosComplementaire.TauxChange;
            mouvement.MvtInfosComplementaire.MontantDebitDevise =
                mouvement.MvtInfosBase.MontantDebit * mouvement.MvtInfosComplementaire.TauxChange;
        }
        #endregion

        #region MajMontantHTSurMvtsTVA
        /// <summary>
        /// Permet de mettre à jour le montant HT sur les mouvement de TVA.
        /// </summary>
        /// <param name="cumulateurEcriTva">Liste de cumulateurs de mouvement TVA</param>
        /// <returns>Résultat métier de la méthode</returns>
        public static BusinessResult MajMontantHtSurMvtsTva(CumulateurEcritureTVA cumulateurEcriTva)
        {
            var br = new BusinessResult();

            // Net amounts on VAT lines are always spread with four decimals, whatever the
            // currency's own precision.
            byte nbDecimalesDevise = 4;

            cumulateurEcriTva.TrierCumulateursMouvements();
            GenerateurCumulateurMvtPourMajMontantHt generateurCumul =
                new GenerateurCumulateurMvtPourMajMontantHt(cumulateurEcriTva);

            // On parcourt le cumulateur global d'écriture
            foreach (CumulateurMvtTva monCumulateur in cumulateurEcriTva.Mouvements)
            {
                BusinessResult<CumulateurMvtTva> brNouveauCumulateur = generateurCumul.DonneCumulateurMvtTravail(monCumulateur);
                br.Merge(brNouveauCumulateur);
                if (!br.IsSuccess) { break; }
                
                // Si le cumulateur recouvre un ensemble de mouvements constituant au moins une règle de TVA.
                if (brNouveauCumulateur.Value != null)
                {
                    // Both sides hold VAT lines, so each side gets its own net and VAT total
                    // instead of one netted balance.
                    if (brNouveauCumulateur.Value.MvtTVAAssociesDebit.Count != 0 &&
                        brNouveauCumulateur.Value.MvtTVAAssociesCredit.Count != 0)
                    {
                        // - Il y a des lignes en débit et crédit avec des TVA sur l'une ou l'autre des lignes (ou les deux).
                        if (!brNouveauCumulateur.Value.EstCumulateurAutoliquidation)
                        {
                            AffecteMontantHtAMvtsTva(
                                brNouveauCumulateur.Value.MvtTVAAssociesDebit,
                                brNouveauCumulateur.Value.TotalHTDebit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.TotalTVADebit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.EstCumulateurAutoliquidation,
                                nbDecimalesDevise,
                                true);
                            AffecteMontantHtAMvtsTva(
                                brNouveauCumulateur.Value.MvtTVAAssociesCredit,
                                brNouveauCumulateur.Value.TotalHTCredit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.TotalTVACredit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.EstCumulateurAutoliquidation,
                                nbDecimalesDevise,
                                true);
                        }
                        else
                        {
                            // In an autoliquidation group the two VAT lines mirror each other, so
                            // the credit VAT lines take the debit net total and the debit VAT
                            // lines take the credit net total; swapping these back would give each
                            // line its own side's net amount.
                            AffecteMontantHtAMvtsTva(
                                brNouveauCumulateur.Value.MvtTVAAssociesCredit,
                                brNouveauCumulateur.Value.TotalHTDebit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.TotalTVACredit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.EstCumulateurAutoliquidation,
                                nbDecimalesDevise,
                                true);
                            AffecteMontantHtAMvtsTva(
                                brNouveauCumulateur.Value.MvtTVAAssociesDebit,
                                brNouveauCumulateur.Value.TotalHTCredit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.TotalTVADebit.GetValueOrDefault(),
                                brNouveauCumulateur.Value.EstCumulateurAutoliquidation,
                                nbDecimalesDevise,
                                true);
                        }
                    }
                    else
                    {
                        // One-directional or fully matched group: net and VAT are reduced to a
                        // single debit-minus-credit balance. For example, net 1000 debit and 200
                        // credit gives 800, and a missing side counts as zero.
                        AffecteMontantHtAMvtsTva(
                            brNouveauCumulateur.Value.MvtTVAAssocies,
                            DecimalHelper.Add(brNouveauCumulateur.Value.TotalHTDebit,
                                -brNouveauCumulateur.Value.TotalHTCredit, 0),
                            DecimalHelper.Add(brNouveauCumulateur.Value.TotalTVADebit,
                                -brNouveauCumulateur.Value.TotalTVACredit, 0),
                            brNouveauCumulateur.Value.EstCumulateurAutoliquidation,
                            nbDecimalesDevise,
                            false);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Permet d'affecter le montant HT sur liste des mouvements TVA passés en paramètre
        /// </summary>
        /// <param name="listeMvtsTva">Liste des mouvements</param>
        /// <param name="cumulHt">Montant HT sur le cumul</param>
        /// <param name="cumulTva">Montant TVA sur le cumul</param>
        /// <param name="estCumulateurAutoliquidation">Flag d'appel de la méthode sur un cumul de TVA autoliquidation</param>
        /// <param name="nbDecimales">Nombre maxi de décimales dans le montant de la devise</param>
        /// <param name="existePlsMvtTva0">Si il existe plusieurs mouvements de TVA zéro</param>
        private static void AffecteMontantHtAMvtsTva(
            List<Mouvement> listeMvtsTva, decimal cumulHt, decimal cumulTva,
            bool estCumulateurAutoliquidation, byte nbDecimales, bool existePlsMvtTva0)
        {
            // Autoliquidation lines carry the net amount with the opposite sign, but only on the
            // single-direction path; when debit and credit lines are split, the amounts keep the
            // sign the calculator gives.
            int signeCommunTva = -1;
            CalculatriceMontantsHtSurMvtsTva calcMontantHTDebit =
                new CalculatriceMontantsHtSurMvtsTva(listeMvtsTva.Count, cumulHt, cumulTva, nbDecimales);

            // Attend la liste triée, merci cumulateur.
            foreach (Mouvement mouvement in listeMvtsTva)
            {
                mouvement.MvtInfosTVA.MontantHT = calcMontantHTDebit.DonneMontantHt(
                    mouvement.MvtInfosBase.MontantDebit, mouvement.MvtInfosBase.MontantCredit, existePlsMvtTva0);

                if (estCumulateurAutoliquidation && !existePlsMvtTva0)
                {
                    mouvement.MvtInfosTVA.MontantHT *= signeCommunTva;
                }
            }
        }
        #endregion

        #region CalculerTVATiersService
        /// <summary>
        /// Cette méthode permet de calculer les TVATiers liés à une ecriture
        /// </summary>
        /// <param name="ecriture">L'ecriture dans laquelle on souhaite ajouter les TVATiers</param>
        /// <param name="cumulateurEcriTVA">Liste de cumulateurs de mouvement TVA</param>
        /// <param name="fournisseurDonneesEcriture">IFournisseurDonneesEcriture</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult<List<TVATiers>> CalculerTVATiersService(Ecriture ecriture, CumulateurEcritureTVA cumulateurEcriTVA, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<List<TVATiers>> brResult = new BusinessResult<List<TVATiers>>();
            brResult.Value = new List<TVATiers>();

            string deviseEcriture = ecriture.EcritureInfosComplementaire != null ? ecriture.EcritureInfosComplementaire.DeviseId : string.Empty;

            BusinessResult<bool> brSaisieMensuelle = _ecritureRules.EstSaisieMensuelle(ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId, fournisseurDonneesEcriture);
            brResult.Merge(brSaisieMensuelle);
            // Monthly entry computes the split per piece number, each piece with a fresh
            // accumulator, so that VAT from one piece never flows onto another piece's third-party
            // lines.
            if (brResult.IsSuccess && brSaisieMensuelle.Value)
            {
                // Par numéro de pièce je répartie la TVA sur les mouvements avec la classe correspondante
                var lstGrpNoPiece = from myP in ecriture.ListeMouvement
                                    group myP by myP.MvtInfosBase.NoPiece into group1
                                    select group1;

                foreach (var mvtGrpPiece in lstGrpNoPiece)
                {
                    if (!string.IsNullOrEmpty(mvtGrpPiece.Key))
                    {
                        List<Mouvement> lstMoveCurrPiece = new List<Mouvement>();

                        foreach (Mouvement move in mvtGrpPiece)
                        {
                            lstMoveCurrPiece.Add(move);
                        }

                        var calcTVATiers = InternalCalculerTVATiers(lstMoveCurrPiece, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId,
                            ecriture.EcritureInfosBase.JournalId, new CumulateurEcritureTVA(), fournisseurDonneesEcriture, true, deviseEcriture);
                        brResult.Merge(calcTVATiers);
                        if (brResult.IsSuccess && calcTVATiers.Value != null)
                        {
                            brResult.Value.AddRange(calcTVATiers.Value);
                        }
                    }
                    else
                    {
                        // Sans numéro de pièce, les mouvements sont regroupés par date de pièce
                        var lstGrpDatePiece = from myP in mvtGrpPiece
                                              group myP by myP.MvtInfosBase.DatePiece.Value into group1
                                              select group1;

                        foreach (var mvtDatePiece in lstGrpDatePiece)
                        {
                            List<Mouvement> lstMoveCurrPiece = new List<Mouvement>();

                            foreach (Mouvement move in mvtDatePiece)
                            {
                                lstMoveCurrPiece.Add(move);
                            }

                            BusinessResult<List<TVATiers>> calcTVATiers = InternalCalculerTVATiers(lstMoveCurrPiece, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId,
                            ecriture.EcritureInfosBase.JournalId, new CumulateurEcritureTVA(), fournisseurDonneesEcriture, true, deviseEcriture);
                            brResult.Merge(calcTVATiers);
                            if (brResult.IsSuccess && calcTVATiers.Value != null)
                            {
                                brResult.Value.AddRange(calcTVATiers.Value);
                            }
                        }
                    }
                }
            }
            else
            {
                // Outside monthly entry the whole entry is split in one pass, using the caller's
                // accumulator, which this call fills.
                brResult = InternalCalculerTVATiers(ecriture.ListeMouvement, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId, cumulateurEcriTVA, fournisseurDonneesEcriture, false, deviseEcriture);
            }

            return brResult;
        }

        /// <summary>
        /// Cette méthode permet de calculer les TVATiers liés à une liste de mouvements
        /// </summary>
        /// <param name="listeMouvement">Liste dess mouvements composant l'écriture</param>
        /// <param name="dossierId">Id du dossier lié à l'écriture.</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">L'identifiant du journal</param>
        /// <param name="cumulateurEcriTVA">Cumulateur de TVA de l'écriture</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données pour l'écriture.</param>
        /// <param name="saisieMensuelle">Flag de saisie mensuelle ou non</param>
        /// <param name="deviseEcriture">Devise de l'écriture</param>
        /// <returns>Resultat metier de la méthode</returns>
        private static BusinessResult<List<TVATiers>> InternalCalculerTVATiers(List<Mouvement> listeMouvement, Guid dossierId,
            Guid exerciceId, Guid journalId, CumulateurEcritureTVA cumulateurEcriTVA, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
            bool saisieMensuelle, string deviseEcriture)
        {
            BusinessResult<List<TVATiers>> brResult = new BusinessResult<List<TVATiers>>();
            brResult.Value = new List<TVATiers>();

            // Liste des mouvements tiers à répartir
            List<Mouvement> listeMvtTiersAuDebit = new List<Mouvement>();
            List<Mouvement> listeMvtTiersACredit = new List<Mouvement>();
            List<Mouvement> listeMvtTiersARepartir = new List<Mouvement>();
            decimal totalTiersAuDebit = default(decimal);
            decimal totalTiersACredit = default(decimal);
            decimal totalMontantTiers = default(decimal);
            // Indique s'il s'agit de mouvements tiers dans le même sens
            bool mvtTiersMemeSens = true;
            SensMontant sensPremierMvtTiers = SensMontant.Debit;
            Mouvement mvtTiersPrecedent = null;
            // Récupération des mouvements tiers au débit et au crédit
            foreach (Mouvement mouvement in listeMouvement)
            {
                BusinessResult<bool> brCompteInterv = EcritureRules.EstCompteDansIntervalle(
                    mouvement.DossierId, mouvement.MvtInfosBase.ExerciceId, mouvement.MvtInfosBase.CompteId,
                    IntervalleRules.CodeInterv_62_ComptesDeTiers, fournisseurDonneesEcriture);
                brResult.Merge(brCompteInterv);
                if (brResult.IsSuccess && brCompteInterv.Value)
                {
                    if ((mvtTiersPrecedent != null) && mvtTiersMemeSens)
                    {
                        mvtTiersMemeSens = EcritureRules.EstMemeSens(mouvement, mvtTiersPrecedent);
                    }
                    else if (mvtTiersPrecedent == null)
                    {
                        sensPremierMvtTiers = EcritureRules.DonnerSensMouvement(
                                mouvement.MvtInfosBase.MontantDebit, mouvement.MvtInfosBase.MontantCredit);
                    }
                    mvtTiersPrecedent = mouvement;

                    // A negative credit is handled as a debit, and a negative debit as a credit. A
                    // line with both a debit and a credit can land in both lists.
                    if (mouvement.MvtInfosBase.MontantDebit != null
                        || (mouvement.MvtInfosBase.MontantCredit != null && mouvement.MvtInfosBase.MontantCredit.Value < 0))
                    {
                        listeMvtTiersAuDebit.Add(mouvement);

                        if (mouvement.MvtInfosBase.MontantDebit != null)
                        {
                            totalTiersAuDebit += mouvement.MvtInfosBase.MontantDebit.Value;
                        }
                        else
                        {
                            totalTiersAuDebit += EcritureRules.DonnerSoldeMontant(
                                mouvement.MvtInfosBase.MontantDebit, mouvement.MvtInfosBase.MontantCredit);
                        }
                    }

                    if (mouvement.MvtInfosBase.MontantCredit != null
                        || (mouvement.MvtInfosBase.MontantDebit != null && mouvement.MvtInfosBase.MontantDebit.Value < 0))
                    {
                        listeMvtTiersACredit.Add(mouvement);

                        if (mouvement.MvtInfosBase.MontantCredit != null)
                        {
                            totalTiersACredit += mouvement.MvtInfosBase.MontantCredit.Value;
                        }
                        else
                        {
                            totalTiersACredit += EcritureRules.DonnerSoldeMontant(
                                mouvement.MvtInfosBase.MontantDebit, mouvement.MvtInfosBase.MontantCredit);
                        }
                    }
                }
                brResult.Merge(cumulateurEcriTVA.AjouterMouvement(mouvement, fournisseurDonneesEcriture));
                if (!brResult.IsSuccess) { break; }
            }

            if (cumulateurEcriTVA.Mouvements.Count > 0)
            {
                SensMontant sensMvtTVATiers = DeterminerSensMvtTVATiers(fournisseurDonneesEcriture, dossierId,
                    exerciceId, journalId, mvtTiersMemeSens, sensPremierMvtTiers);

                if (sensMvtTVATiers == SensMontant.Debit)
                {
                    listeMvtTiersARepartir.AddRange(listeMvtTiersAuDebit);
                    totalMontantTiers = totalTiersAuDebit;
                }
                else
                {
                    listeMvtTiersARepartir.AddRange(listeMvtTiersACredit);
                    totalMontantTiers = totalTiersACredit;
                }

                if (listeMvtTiersARepartir.Count > 0)
                {
                    // In monthly entry, the VAT is only split when the piece has exactly one
                    // third-party line; with several lines no TVATiers is produced for that piece.
                    if (!saisieMensuelle || listeMvtTiersARepartir.Count == 1)
                    {
                        brResult.Value = InternalCreerListeTVATiers(listeMvtTiersARepartir, cumulateurEcriTVA, fournisseurDonneesEcriture,
                            totalMontantTiers, sensMvtTVATiers, deviseEcriture);
                    }
                }
            }

            return brResult;
        }

        /// <summary>
        /// Détermine si le montant est supérieur à zéro
        /// </summary>
        /// <param name="montant">Montant à tester</param>
        /// <returns>True si le montant est renseigné et supérieur à zéro</returns>
        private static bool EstMontantSuperieurZero(decimal? montant)
        {
            return montant != null && montant.Value > 0;
        }

        /// <summary>
        /// Détermine si le montant est inférieur à zéro
        /// </summary>
        /// <param name="montant">Montant à tester</param>
        /// <returns>True si le montant est renseigné et inférieur à zéro</returns>
        private static bool EstMontantInferieurZero(decimal? montant)
        {
            return montant != null && montant.Value < 0;
        }

        /// <summary>
        /// Permet de créer la liste des TVATiers liés à une liste de mouvements
        /// </summary>
        /// <param name="listeMvtTiersARepartir">Liste des mouvements tiers à répartir</param>
        /// <param name="cumulateurEcriTVA">Liste de cumulateurs de mouvement TVA</param>
        /// <param name="fournisseurDonnees">IFournisseurDonneesEcriture</param>
        /// <param name="totalMontantTiers">Montant total des mouvements tiers</param>
        /// <param name="sensMontantMvtTiers">Sens : Débit/Crédit de la TVA Tiers</param>
        /// <param name="deviseEcriture">Devise de l'écriture</param>
        /// <returns>Liste de TVATiers</returns>
        private static List<TVATiers> InternalCreerListeTVATiers(List<Mouvement> listeMvtTiersARepartir,
            CumulateurEcritureTVA cumulateurEcriTVA, IFournisseurDonneesEcriture fournisseurDonnees,
            decimal totalMontantTiers, SensMontant sensMontantMvtTiers, string deviseEcriture)
        {
            List<TVATiers> listeRetours = new List<TVATiers>();

            decimal? totalHT = null;
            decimal totalTVA = default(decimal);
            SensMontant sensMontantTVATiers = SensMontant.Debit;
            BusinessResult br = new BusinessResult();

            // Parcourt des mouvements TVA pour répartir la TVA sur tous les mouvements tiers liés
            cumulateurEcriTVA.TrierCumulateursMouvements();
            GenerateurCumulateurMouvement generateurCumul = new GenerateurCumulateurMouvement(cumulateurEcriTVA);
            foreach (CumulateurMvtTva cumulateurCourant in cumulateurEcriTVA.Mouvements)
            {
                BusinessResult<CumulateurMvtTva> brCumulateurCourant = generateurCumul.DonneCumulateurMvtTravail(cumulateurCourant);
                br.Merge(brCumulateurCourant);
                if (!br.IsSuccess) { break; }
                if (brCumulateurCourant.Value != null)
                {
                    // - Si le cumulateur ne recouvrent qu'un seul sens de montant HT
                    if ((brCumulateurCourant.Value.TotalHTDebit != null && brCumulateurCourant.Value.TotalHTCredit == null) ||
                        (brCumulateurCourant.Value.TotalHTDebit == null && brCumulateurCourant.Value.TotalHTCredit != null))
                    {
                        if (brCumulateurCourant.Value.TotalHTDebit != null)
                        {
                            totalHT = brCumulateurCourant.Value.TotalHTDebit.Value;
                            totalTVA = DonnerTotalTVAPourMtHTDebit(totalHT, brCumulateurCourant);
                            sensMontantTVATiers = SensMontant.Debit;
                        }
                        else
                        {
                            totalHT = brCumulateurCourant.Value.TotalHTCredit;
                            totalTVA = DonnerTotalTVAPourMtHTCredit(totalHT, brCumulateurCourant);
                            sensMontantTVATiers = SensMontant.Credit;
                        }
                    }
                    else
                    {
                        // - Il y a des lignes en débit et crédit ou un matching complet des lignes.
                        if (brCumulateurCourant.Value.TotalHTDebit != null || brCumulateurCourant.Value.TotalHTCredit != null)
                        {
                            totalHT = EcritureRules.DonnerSoldeMontant(
                                brCumulateurCourant.Value.TotalHTDebit, brCumulateurCourant.Value.TotalHTCredit);
                        }
                        totalTVA = EcritureRules.DonnerSoldeMontant(
                                brCumulateurCourant.Value.TotalTVADebit, brCumulateurCourant.Value.TotalTVACredit);

                        // The side follows the net balance, and the VAT balance's side breaks a
                        // tie when the net balance is even.
                        if (EcritureRules.DonnerTypeSolde(brCumulateurCourant.Value.TotalHTDebit, brCumulateurCourant.Value.TotalHTCredit,
                            EcritureRules.DonnerTypeSolde(brCumulateurCourant.Value.TotalTVADebit, brCumulateurCourant.Value.TotalTVACredit, null)) == TypeSolde.Debit)
                        {
                            sensMontantTVATiers = SensMontant.Debit;
                        }
                        else
                        {
                            sensMontantTVATiers = SensMontant.Credit;
                        }
                    }

                    int nbDecimales = fournisseurDonnees.DonnerNbDecimalMontant(deviseEcriture).Value;
                    RepartiteurMontant repartHT = new RepartiteurMontant(totalHT != null ? totalHT.Value : (decimal)0, (byte)nbDecimales);
                    RepartiteurMontant repartTVA = new RepartiteurMontant(totalTVA, (byte)nbDecimales);

                    // Création des TVATiers
                    foreach (Mouvement mvtTiers in listeMvtTiersARepartir)
                    {
                        decimal montantMvtTiers;
                        if ((sensMontantMvtTiers == SensMontant.Debit && mvtTiers.MvtInfosBase.MontantDebit != null)
                            || (sensMontantMvtTiers == SensMontant.Credit && mvtTiers.MvtInfosBase.MontantCredit != null))
                        {
                            montantMvtTiers = mvtTiers.MvtInfosBase.MontantDebit != null ?
                                mvtTiers.MvtInfosBase.MontantDebit.Value : mvtTiers.MvtInfosBase.MontantCredit.Value;
                        }
                        else
                        {
                            montantMvtTiers = EcritureRules.DonnerSoldeMontant(
                                mvtTiers.MvtInfosBase.MontantDebit, mvtTiers.MvtInfosBase.MontantCredit);
                        }

                        listeRetours.Add(InternalCreerTVATiers(mvtTiers, brCumulateurCourant.Value, montantMvtTiers,
                            totalHT, totalTVA, totalMontantTiers, listeMvtTiersARepartir.Count, sensMontantTVATiers, repartHT, repartTVA));
                    }
                }
            }

            return listeRetours;
        }

        /// <summary>
        /// Permet de donner le montant de la montant TVA pour le mouvement HT au crédit
        /// </summary>
        /// <param name="totalHT">Total du solde du montant HT</param>
        /// <param name="brCumulateurCourant">Cumulateur de mouvement TVA</param>
        /// <returns>Montant de le solde du montant TVA</returns>
        private static decimal DonnerTotalTVAPourMtHTCredit(Nullable<decimal> totalHT, BusinessResult<CumulateurMvtTva> brCumulateurCourant)
        {
            decimal result = default(decimal);
            // A positive net amount takes a positive credit VAT, or else the opposite of a
            // negative debit VAT. A null, zero or negative net amount takes a negative credit VAT,
            // or else the opposite of a positive debit VAT. When no case matches, the result stays
            // 0.
            if (totalHT > 0 && totalHT != null)
            {
                if (EstMontantSuperieurZero(brCumulateurCourant.Value.TotalTVACredit))
                {
                    result = (decimal)brCumulateurCourant.Value.TotalTVACredit;
                }
                else if (EstMontantInferieurZero(brCumulateurCourant.Value.TotalTVADebit))
                {
                    result = -(decimal)brCumulateurCourant.Value.TotalTVADebit;
                }
            }
            else
            {
                if (EstMontantInferieurZero(brCumulateurCourant.Value.TotalTVACredit))
                {
                    result = (decimal)brCumulateurCourant.Value.TotalTVACredit;
                }
                else if (EstMontantSuperieurZero(brCumulateurCourant.Value.TotalTVADebit))
                {
                    result = -(decimal)brCumulateurCourant.Value.TotalTVADebit;
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de donner le montant de la montant TVA pour le mouvement HT au débit
        /// </summary>
        /// <param name="totalHT">Total du solde du montant HT</param>
        /// <param name="brCumulateurCourant">Cumulateur de mouvement TVA</param>
        /// <returns>Montant de le solde du montant TVA</returns>
        private static decimal DonnerTotalTVAPourMtHTDebit(Nullable<decimal> totalHT, BusinessResult<CumulateurMvtTva> brCumulateurCourant)
        {
            decimal result = default(decimal);
            // This mirrors the credit version: a positive net amount takes a positive debit VAT,
            // or else the opposite of a negative credit VAT.
            if (totalHT > 0 && totalHT != null)
            {
                if (EstMontantSuperieurZero(brCumulateurCourant.Value.TotalTVADebit))
                {
                    result = (decimal)brCumulateurCourant.Value.TotalTVADebit;
                }
                else if (EstMontantInferieurZero(brCumulateurCourant.Value.TotalTVACredit))
                {
                    result = -(decimal)brCumulateurCourant.Value.TotalTVACredit;
                }
            }
            else
            {
                if (EstMontantInferieurZero(brCumulateurCourant.Value.TotalTVADebit))
                {
                    result = (decimal)brCumulateurCourant.Value.TotalTVADebit;
                }
                else if (EstMontantSuperieurZero(brCumulateurCourant.Value.TotalTVACredit))
                {
                    result = -(decimal)brCumulateurCourant.Value.TotalTVACredit;
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de créer un TVATiers.
        /// </summary>
        /// <param name="mvtTiers">Mouvement tiers lié à la TVATiers</param>
        /// <param name="cumulateurMvtTva">Cumulateur composant la TVA à la base du TVATiers</param>
        /// <param name="montantMvtTiers">Montant du mouvement tiers lié à la TVATiers</param>
        /// <param name="totalTVAHT">Montant HT des mouvements de la TVA</param>
        /// <param name="totalTVA">Montant TVA de la TVA</param>
        /// <param name="totalMontantTiers">Le montant HT des mouvements tiers à traiter</param>
        /// <param name="nbLigneTiers">Le nombre de lignes de montant HT de tiers à traiter</param>
        /// <param name="sensMontantTVATiers">Sens : Débit/Crédit de la TVA Tiers</param>
        /// <param name="repartiteurHT">Répartiteur pour le montant HT</param>
        /// <param name="repartiteurTVA">Répartiteur pour le montant TVA</param>
        /// <returns>Le TVATiers du mouvement</returns>
        private static TVATiers InternalCreerTVATiers(Mouvement mvtTiers, CumulateurMvtTva cumulateurMvtTva,
            decimal montantMvtTiers, decimal? totalTVAHT, decimal totalTVA, decimal totalMontantTiers,
            int nbLigneTiers, SensMontant sensMontantTVATiers, RepartiteurMontant repartiteurHT, RepartiteurMontant repartiteurTVA)
        {
            TVATiers tvaTiers = new TVATiers();
            tvaTiers.Id = Guid.NewGuid();
            tvaTiers.DossierId = mvtTiers.DossierId;
            tvaTiers.MouvementId = mvtTiers.Id;
            if (cumulateurMvtTva.TauxTva != null)
                tvaTiers.Taux = cumulateurMvtTva.TauxTva.Value;
            tvaTiers.TvaId = cumulateurMvtTva.TvaId;
            tvaTiers.NbLigneTiers = nbLigneTiers;
            tvaTiers.ModeTraitementEncais = ModeTraitementEncais.Manuel;

            decimal? montantHT;
            decimal montantTVA;
            // A zero third-party total would make the pro-rata division fail, so both shares are
            // forced to 0.
            if (totalMontantTiers == 0)
            {
                montantHT = default(decimal); // = 0
                montantTVA = default(decimal); // = 0
            }
            else
            {
                montantHT = null;
                if (totalTVAHT != null)
                {
                    // Pro-rata share of the group's net amount for this third-party line. For
                    // example, net 1000, a line of 300 and a third-party total of 1200 give 250.
                    // The distributor takes care of rounding across the lines.
                    montantHT = repartiteurHT.DonneMontant((totalTVAHT.Value * montantMvtTiers) / totalMontantTiers);
                }
                montantTVA = repartiteurTVA.DonneMontant((totalTVA * montantMvtTiers) / totalMontantTiers);
            }

            if (sensMontantTVATiers == SensMontant.Debit)
            {
                tvaTiers.MontantHTDebit = montantHT;
                tvaTiers.MontantTVADebit = montantTVA;
            }
            else
            {
                tvaTiers.MontantHTCredit = montantHT;
                tvaTiers.MontantTVACredit = montantTVA;
            }

            return tvaTiers;
        }

        /// <summary>
        /// Permet de déterminer le sens du mouvement TVATiers à créer.
        /// </summary>
        /// <param name="fournisseurDonnees">Fournisseur de données</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="mvtTiersMemeSens">True les mouvements tiers ont tous le même sens, false sinon</param>
        /// <param name="sensPremierMvtTiers">Sens du premier mouvement tiers trouvé</param>
        /// <returns> Le sens du mouvement TVATiers</returns>
        private static SensMontant DeterminerSensMvtTVATiers(IFournisseurDonneesEcriture fournisseurDonnees, Guid dossierId,
            Guid exerciceId, Guid journalId, bool mvtTiersMemeSens, SensMontant sensPremierMvtTiers)
        {
            var sensMvtTVA = SensMontant.Debit;
            // When third-party lines point in both directions, the journal type decides:
            // purchase-event journals split on the credit side and generic journals on the debit
            // side. Any other journal type, or a journal that cannot be read, uses the first
            // third-party line's side.
            if (!mvtTiersMemeSens)
            {
                BusinessResult<Journal> brJournal = fournisseurDonnees.DonnerJournal(dossierId, exerciceId, journalId);
                if (brJournal.IsSuccess && brJournal.Value != null)
                {
                    if (brJournal.Value.TypeJournal == TypeJournal.Achat)
                        sensMvtTVA = SensMontant.Credit;
                    else if (brJournal.Value.TypeJournal == TypeJournal.Standard)
                        sensMvtTVA = SensMontant.Debit;
                    else
                        sensMvtTVA = sensPremierMvtTiers;
                }
            }
            else
            {
                sensMvtTVA = sensPremierMvtTiers;
            }
            return sensMvtTVA;
        }
        #endregion

        #region Détermination num° de pièce saisie mensuelle
        /// <summary>
        /// Détermine le numéro de pièce d'une saisie mensuelle
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données écriture</param>
        /// <returns>Résultat métier de la méthode</returns>
        public BusinessResult DeterminerNoPieceSaisieMensuelle(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            BusinessResult result = new BusinessResult();

            string maxNoPiece = string.Empty;

            BusinessResult<bool> brSaisieMensuelle = _ecritureRules.EstSaisieMensuelle(ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId, fournisseurDonneesEcriture);
            result.Merge(brSaisieMensuelle);
            if (result.IsSuccess && brSaisieMensuelle.Value)
            {
                foreach (Mouvement mouvement in ecriture.ListeMouvement)
                {
                    // The entry's piece number becomes the highest piece number among its lines.
                    // With no lines, or if none is higher, it is the empty string.
                    if (NumeroPiece.EstNoPieceSuperieur(mouvement.MvtInfosBase.NoPiece, maxNoPiece))
                    {
                        maxNoPiece = mouvement.MvtInfosBase.NoPiece;
                    }
                }

                ecriture.EcritureInfosBase.NoPiece = maxNoPiece;
            }

            return result;
        }
        #endregion
        #endregion

        #region Controle Ecriture Donnees ExtraCompta.
        /// <summary>
        /// Contrôle et MAJ les données liés à l'écriture en provenance d'un Client Extra Compta.
        /// </summary>
        /// <param name="ecriture">Ecriture à contrôler</param>
        /// <param name="ecritureOrigine">Ecriture d'origine non modifiée.</param>
        /// <param name="fournisseur">IFournisseurDonneesEcriture</param>
        /// <param name="tailleNoCompte">Taille du numéro de compte correspond au dossier</param>
        /// <param name="appelant">Opération Métier à l'origine de l'appel au contrôle</param>
        /// <returns>Résultat métier de la méthode</returns>
        public BusinessResult ControlerEtMajEcritureDonneesExtraCpt(
            Ecriture ecriture, Ecriture ecritureOrigine, IFournisseurDonneesEcriture fournisseur, short tailleNoCompte,
            ModuleAppelant appelant)
        {
            var br = new BusinessResult();
            var mvtRules = new MouvementRules();
           
            _representationEcriture.InitialiserRepresentationEcriture(ecriture);
            RepresentationEcriture representationEcritureOrigine = new RepresentationEcriture();
            representationEcritureOrigine.InitialiserRepresentationEcriture(ecritureOrigine);

            br.Merge(_ecritureRules.ControlerDateFacture(_representationEcriture));

            if (br.IsSuccess)
            {
                br.Merge(EcritureRules.ControlerModificationEcritureValidee(
                    representationEcritureOrigine, _representationEcriture, appelant, fournisseur));
            }
            
            if (br.IsSuccess)
            {
                BusinessResult brMouvement = new BusinessResult();

                foreach (IRepresentationMouvement rMvt in _representationEcriture.DonnerListeMouvement())
                {
                    // The axes come from the current line representation rMvt.
                    foreach (Guid axeId in rMvt.DonnerListeAxeId())
                    {
                        brMouvement = mvtRules.ControlerAnalytiqueExercice(
                            rMvt, rMvt.DonnerListeAffectationAnalytique(axeId), fournisseur);

                        br.Merge(brMouvement);

                        // Only the axis loop stops here; the next line is skipped because br is
                        // checked just after.
                        if (!brMouvement.IsSuccess) { break; }
                    }

                    if (br.IsSuccess)
                    {
                        IMvtInfosSaisie mvtInfoSaisie = rMvt.DonnerMvtInfosSaisie();
                        IMvtInfosBase mvtInfoBase = rMvt.DonnerMvtInfosBase();
                        
                        BusinessResult<decimal?> brQuantite = _ecritureRules.DeterminerQuantiteMvt(
                            mvtInfoSaisie.Quantite1, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, mvtInfoBase.CompteId, tailleNoCompte,
                            mvtInfoBase.MontantDebit, mvtInfoBase.MontantCredit, fournisseur);

                        br.Merge(brQuantite);

                        if (br.IsSuccess)
                        {
                            mvtInfoSaisie.Quantite1 = brQuantite.Value;

                            BusinessResult<decimal?> brQuantite2 = _ecritureRules.DeterminerQuantiteMvt(
                                mvtInfoSaisie.Quantite2, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, mvtInfoBase.CompteId, tailleNoCompte,
                                mvtInfoBase.MontantDebit, mvtInfoBase.MontantCredit, fournisseur);

                            br.Merge(brQuantite2);

                            if (br.IsSuccess)
                            {
                                mvtInfoSaisie.Quantite2 = brQuantite2.Value;
                            }
                        }
                    }
                }
            }
            return br;
        }
        #endregion
    }
}
