using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using System.Linq;
using Intervalle = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Gère les règles métier
    /// </summary>
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        #region ObtenirSoldeTTCEcriture
        /// <summary>
        /// Etablit le solde TTC d'une écriture en fonction des mouvements de l'écriture et du solde envoyé.
        /// </summary>
        /// <param name="soldeTTCEcriDepuisMontantEcri"></param>
        /// <param name="soldeTTCEcriDepuisMouvements"></param>
        /// <returns></returns>
        private static decimal ObtenirSoldeTTCEcriture(decimal soldeTTCEcriDepuisMontantEcri, decimal soldeTTCEcriDepuisMouvements)
        {
            // Rules: if both totals are equal, that value is kept. If they differ and both are
            // non-zero, the entry amount wins. If either one is zero and they differ, the result
            // is zero. Example: 120 and 100 give 120, 0 and 100 give 0, 100 and 100 give 100.
            decimal soldeTTCEcri = default;

            // ReSharper disable CompareOfFloatsByEqualityOperator --- La fonction est appelée 2 fois par MontantEcri : 1 fois avec les montants saisis pour la TVA et 1 autre fois avec les montants saisis pour la contrepartie, donc les valeurs à comparer sont les mêmes.
            if (DecimalHelper.Equals(soldeTTCEcriDepuisMontantEcri, soldeTTCEcriDepuisMouvements))
                soldeTTCEcri = soldeTTCEcriDepuisMontantEcri;
            else if (soldeTTCEcriDepuisMouvements != 0 && soldeTTCEcriDepuisMontantEcri != 0)
                soldeTTCEcri = soldeTTCEcriDepuisMontantEcri; // Cas d'un saisie HT, où le grid salGridLigneEcritures peut contenir la TVA en montant saisi. Le MontantEcri est alors initialisé par le Total HT ce qui le différencie du montant saisi. On prend a ce moment là le MontantEcri car il est initialisé par le Total TTC.
            // sinon aucun des 2 montants ne correspond à un TTC et le solde TTC est forcé à zéro, 
            // soit parce qu'il y a plusieurs mouvements dans l'écriture (MontantEcri non initialisé), soit pour forcer volontairement le calcul des TVA d'après les montants de chaque mouvement.
            // ReSharper restore CompareOfFloatsByEqualityOperator

            return soldeTTCEcri;
        }

        /// <summary>
        /// Obtient le solde TTC à partir des mouvements de l'écriture.
        /// </summary>
        /// <param name="representationEcriture">The Representation Ecriture.</param>
        /// <returns></returns>
        private static decimal ObtenirSoldeTTCEcritureDepuisMouvement(IRepresentationEcriture representationEcriture)
        {
            // Starts at zero so an entry without movements returns zero, not an error.
            decimal soldeTTCEcri = default;
            foreach (IRepresentationMouvement mvt in representationEcriture.DonnerListeMouvement())
            {
                IMvtInfosBase? mvtInfosBase = mvt.DonnerMvtInfosBase();
                // Each movement adds its own balance, built from its credit and debit amounts. An
                // entry with no movements totals zero.
                soldeTTCEcri += EcritureRules.DonnerSoldeMontant(mvtInfosBase.MontantCredit, mvtInfosBase.MontantDebit);
            }

            return soldeTTCEcri;
        }

        /// <summary>
        /// Donners the ecart autorise.
        /// </summary>
        /// <param name="precisionMontant">The precision montant.</param>
        /// <returns></returns>
        private static decimal DonnerEcartAutorise(short precisionMontant)
        {
            // Allowed gap is ten to the power of minus the amount precision: precision 2 gives
            // 0.01, precision 0 gives 1. The value goes through double before becoming a decimal.
            return Convert.ToDecimal(System.Math.Pow(10, -precisionMontant));
        }
        #endregion ObtenirSoldeTTCEcriture

        /// <summary>
        /// Contrôle l'accessibilité au compte choisi.
        /// </summary>
        public virtual BusinessResult<bool> EstChargesPriveAccessible(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesEcriture fournisseur)
        {
            // True when the account lies in the charge account range of the given year.
            return EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_7_ComptesDeCharges, fournisseur);
        }

        /// <summary>
        /// Se charge d'initialiser le masque de saisie pour le mode de règlement par défaut AFFREG.
        /// </summary>
        public virtual BusinessResult<bool> EstAffectationRgltAccessible(Guid dossierId, Guid exerciceId, Guid journalId, Guid compteId, string deviseIdEcriture, MasqueSaisieEcriture masqueSaisieEcri, IFournisseurDonneesEcriture fournisseur)
        {
            var resultat = new BusinessResult<bool>();

            BusinessResult<ParamSaisieEcritures> res = fournisseur.DonnerParamEcriture();
            resultat.Merge(res);

            if (res.IsSuccess && res.Value != null)
            {
                ParamSaisieEcritures? paramSaisieEcritures = res.Value;

                // Le paramétrage est configuré sur AFFREG EN COURS DE SAISIE.
                if (paramSaisieEcritures.AffecterRgltEnCoursSaisie && paramSaisieEcritures.TypeSaisieAutoriseRegltLettrage != null)
                {
                    // ReSharper disable once UseNullPropagation --- Avec l'utilisation du '?' : il faut stocker le champs DeviseBaseId dans une variable, donc on ne gagne rien.
                    var resultatDeviseBase = fournisseur.DonnerDeviseBase();
                    // Every step checks the accumulated result, not only its own lookup. A failure
                    // on the settings, the base currency, the account or the journal therefore
                    // stops all later lookups.
                    resultat.Merge(resultatDeviseBase);

                    // La devise base est la même que celle de l'écriture.
                    // Le masque de saisie est autorisé pour cette apparition.
                    if (resultat.IsSuccess && DevisesRules.EstDeviseBase(resultatDeviseBase.Value, deviseIdEcriture) && paramSaisieEcritures.TypeSaisieAutoriseRegltLettrage.Exists(m => m == masqueSaisieEcri) && !GuidHelper.IsNullOrEmpty(compteId))
                    {
                        var resultatCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base | NiveauContenuCompte.Exercice);
                        resultat.Merge(resultatCompte);

                        // Le compte est lettrable.
                        if (resultat.IsSuccess && resultatCompte.Value != null && resultatCompte.Value.CompteInfosExerciceCompl != null && resultatCompte.Value.CompteInfosExerciceCompl.EstLettrable)
                        {
                            var resultatJournal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
                            resultat.Merge(resultatJournal);

                            if (resultat.IsSuccess && resultatJournal.Value != null)
                            {
                                // Le journal est de type OD, VE, AC, DF, et la classe de l'écriture est normale ou extournable.
                                var journal = resultatJournal.Value;
                                resultat.Value = (journal.TypeJournal == TypeJournal.OD || journal.TypeJournal == TypeJournal.Vente || journal.TypeJournal == TypeJournal.Achat || journal.TypeJournal == TypeJournal.Standard) && (journal.ClasseEcriture == ClasseEcriture.Normale || journal.ClasseEcriture == ClasseEcriture.Extournable);
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>Verifies the sens saisie montant.</summary>
        /// <param name="dossierId">The dossier id.</param>
        /// <param name="exerciceId">The exercice id.</param>
        /// <param name="journalId">The journal id.</param>
        /// <param name="compteId">The compte id.</param>
        /// <param name="montant">The montant.</param>
        /// <param name="sens">The sens.</param>
        /// <param name="fournisseur">The fournisseur.</param>
        /// <returns></returns>
        public virtual BusinessResult ControlerSensSaisieMontant(Guid dossierId, Guid exerciceId, Guid journalId, Guid compteId, decimal? montant, SensMontant sens, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var resultat = new BusinessResult();

            // A missing or zero amount, or any empty identifier, returns an empty result with no
            // warning and no lookups.
            if (!montant.HasValue || montant == 0 || GuidHelper.IsNullOrEmpty(compteId) || GuidHelper.IsNullOrEmpty(dossierId) || GuidHelper.IsNullOrEmpty(exerciceId) || GuidHelper.IsNullOrEmpty(journalId))
                return resultat;

            var journal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            resultat.Merge(journal);

            // L'affichage des messages d'avertissement uniquement en OD.
            if (!resultat.IsSuccess || journal.Value == null || journal.Value.TypeJournal != TypeJournal.OD)
                return resultat;

            var resCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
            resultat.Merge(resCompte);
            if (!resultat.IsSuccess || resCompte.Value == null || resCompte.Value.CompteInfosBase == null)
                return resultat;
            string compte = resCompte.Value.CompteInfosBase.Compte;

            // ReSharper disable SwitchStatementMissingSomeCases --- On ne traite que les options sur lesquelles un traitement spécifique doit être fait.
            switch (sens)
            {
                case SensMontant.Credit:

                    var resInterv = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_8_ComptesDeProduits);
                    resultat.Merge(resInterv);
                    // A credit on an account in the product range adds a warning only. The result
                    // stays successful, so the amount can still be entered.
                    if (resultat.IsSuccess && resInterv.Value != null && IntervalleRules.EstDansIntervalle(compte, resInterv.Value))
                        resultat.AddWarning(BusinessErrorKindsCompta.Ecriture.SensMontant, "ComptaGenerale.Ecritures.EcrituresErrors.CompteCrediteur");
                    break;
                case SensMontant.Debit:

                    var resIntervalle = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_7_ComptesDeCharges);
                    resultat.Merge(resIntervalle);
                    // Likewise, a debit on an account in the charge range only warns. Any other
                    // direction value falls through with no check.
                    if (resultat.IsSuccess && resIntervalle.Value != null && IntervalleRules.EstDansIntervalle(compte, resIntervalle.Value))
                        resultat.AddWarning(BusinessErrorKindsCompta.Ecriture.SensMontant, "ComptaGenerale.Ecritures.EcrituresErrors.CompteDebiteur");
                    break;
            }
            // ReSharper restore SwitchStatementMissingSomeCases

            return resultat;
        }

        /// <summary>Gets the cpt identifier exploitant defaut.</summary>
        /// <param name="dossierId">The dossier identifier.</param>
        /// <param name="exerciceId">The exercice identifier.</param>
        /// <param name="fournisseurDonnees">The fournisseur donnees.</param>
        /// <returns></returns>
        public virtual BusinessResult<Guid?> DonnerCptIdExploitantDefaut(Guid dossierId, Guid exerciceId, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            var resultat = new BusinessResult<Guid?>();

            var resParamEcri = fournisseurDonnees.DonnerParamEcriture();
            resultat.Merge(resParamEcri);
            // An empty or missing default owner account number leaves Value null. The account is
            // then looked up by its number, not by its id.
            if (resultat.IsSuccess && resParamEcri.Value != null && !string.IsNullOrEmpty(resParamEcri.Value.CompteExploitantDefaut))
            {
                var resCompte = fournisseurDonnees.ChargerCompte(dossierId, exerciceId, resParamEcri.Value.CompteExploitantDefaut, NiveauContenuCompte.Base);
                resultat.Merge(resCompte);

                // Value stays null when the account number matches no account.
                if (resultat.IsSuccess && resCompte.Value != null)
                    resultat.Value = resCompte.Value.Id;
            }

            return resultat;
        }

        /// <summary>
        /// Initialise les valeurs du param de calcul du soldes des comptes.
        /// </summary>
        public virtual BusinessResult<ParamCalculCptBalance> CreerParamCalculBalanceComptesCaisse(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseur, short tailleNoCompte)
        {
            // On renvoi tous les comptes de l'ecriture qui ont été ajoutés depuis l'ajout d'un mouvement.
            var resultat = new BusinessResult<ParamCalculCptBalance>();
            var param =
                new ParamCalculCptBalance
                {
                    DossierId = representationEcriture.DonnerEcriture().DossierId,
                    ExerciceId = representationEcriture.DonnerEcritureInfosBase().ExerciceId,
                    CalculerQte = false,
                    TailleNumeroCompte = tailleNoCompte
                };

            // The calculation mode is copied even when its lookup failed. The failure still
            // reaches the caller through the merge, and it stops Value from being set below.
            var resModeCalc = DonnerModeCalculBalance(param.DossierId, param.ExerciceId, representationEcriture.DonnerEcritureInfosBase().JournalId, fournisseur);
            resultat.Merge(resModeCalc);
            param.ModeCalcul = resModeCalc.Value;

            var resInterv = fournisseur.DonnerIntervalle(param.DossierId, IntervalleRules.CodeInterv_28_ComptesDeCaisse);
            resultat.Merge(resInterv);

            // Uniquement les comptes de caisse.
            if (resInterv.IsSuccess && resInterv.Value != null && resInterv.Value.ListeIntervalle != null && resInterv.Value.ListeIntervalle.Count > 0)
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resCpt = null;
                foreach (var mvt in representationEcriture.DonnerListeMouvement())
                {
                    // ReSharper disable once ReplaceWithSingleCallToFirstOrDefault --- Pour pouvoir utiliser la méthode GuidHelper.IsEqual().
                    if (!param.ListeCompteId.Exists(id => GuidHelper.IsEqual(id, mvt.DonnerMvtInfosBase().CompteId)))
                    {
                        resCpt = fournisseur.DonnerCompte(param.DossierId, param.ExerciceId, mvt.DonnerMvtInfosBase().CompteId, NiveauContenuCompte.Base);
                        resultat.Merge(resCpt);

                        // A failed account lookup skips that movement but is merged, so it makes
                        // the whole result fail.
                        if (resCpt.IsSuccess && resCpt.Value != null && resCpt.Value.CompteInfosBase != null && IntervalleRules.EstDansIntervalle(resCpt.Value.CompteInfosBase.Compte, resInterv.Value))
                            param.ListeCompteId.Add(mvt.DonnerMvtInfosBase().CompteId);
                    }
                }
            }

            // Value is set only when every merged lookup succeeded. Otherwise the caller receives
            // no parameter.
            if (resultat.IsSuccess)
                resultat.Value = param;

            return resultat;
        }

        /// <summary>Controls the solde caisse.</summary>
        /// <param name="dossierId">The dossier id.</param>
        /// <param name="exerciceId">The exercice id.</param>
        /// <param name="listResultatCalculCptBalance">The list resultat calcul CPT balance.</param>
        /// <param name="fournisseur">The fournisseur.</param>
        /// <returns></returns>
        public virtual BusinessResult ControlerSoldeCaisse(Guid dossierId, Guid exerciceId, List<ResultatCalculCptBalance> listResultatCalculCptBalance, IFournisseurDonneesEcriture fournisseur)
        {
            var resultat = new BusinessResult();

            foreach (var resBalance in listResultatCalculCptBalance)
            {
                // ReSharper disable once SwitchStatementMissingSomeCases --- On ne traite que les options sur lesquelles un traitement spécifique doit être fait.
                switch (resBalance.TypeSoldeMontant)
                {
                    // Only an account whose balance is in credit warns. Every other balance type
                    // is ignored.
                    case TypeSoldeAttendu.TsSdCRE:

                        var resCompte = fournisseur.DonnerCompte(dossierId, exerciceId, resBalance.CompteId, NiveauContenuCompte.Base);
                        resultat.Merge(resCompte);
                        // The warning depends only on the account being loaded, not on earlier
                        // results. An error merged for one account does not stop the warnings for
                        // the others.
                        if (resCompte.Value != null && resCompte.Value.CompteInfosBase != null)
                            resultat.AddWarning(BusinessErrorKindsCompta.Ecriture.SoldeCompte, "ComptaGenerale.Ecritures.EcrituresErrors.CompteCaisseCrediteur", resCompte.Value.CompteInfosBase.Compte);
                        break;
                }
            }

            return resultat;
        }

        /// <summary>Donners the type droit saisie assiste.</summary>
        /// <param name="fournisseur">The fournisseur.</param>
        /// <returns></returns>
        public virtual BusinessResult<RightType> DonnerDroitSaisieAssiste(IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> resultat = new BusinessResult<RightType>();
            BusinessResult<ParamSaisieEcritures> resParamSaisieEcri = fournisseur.DonnerParamEcriture();
            resultat.Merge(resParamSaisieEcri);
            if (resultat.IsSuccess && resParamSaisieEcri.Value != null)
                resultat.Value = resParamSaisieEcri.Value.EstSaisieAssisteActive ? RightType.Update : RightType.Hidden; // Binaire, soit on peut écrire, soit on ne peut pas accèder au menu.
            return resultat;
        }

        /// <summary>
        /// Contrôle des opérations d'immobilisation lorsque l'on est en mode "Assisté". Cessions.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteId"></param>
        /// <param name="montantCredit"></param>
        /// <param name="estEnAjoutEcriture">
        /// La recherche du mode modification est  uniquement dû au nouveau plan compta 2012.
        /// SiEcriturePeutPasserModeAssiste est utilisé uniquement en ajout plutot qu'en saisie d'écriture afin de gérer
        /// l'affichage (ou pas) de la fenetre de saisie des immobilisations, uniquement en ajout.
        /// </param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EstCessionImmoPossible(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit, bool estEnAjoutEcriture, IFournisseurDonneesEcriture fournisseur)
        {
            var resultat = new BusinessResult<bool> { Value = false };

            // Disposal is checked only when adding an entry, with a non-zero credit and an account
            // set. In every other case the answer is false and no lookup is made.
            if (estEnAjoutEcriture && montantCredit.HasValue && montantCredit.Value != 0 && !GuidHelper.IsNullOrEmpty(compteId))
                resultat = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_13_CptesPourCessionAutoImmo, fournisseur);

            return resultat;
        }

        /// <summary>
        /// Vérifie que l'écriture (et la création d'immo associée) peut avoir le comportement assisté.
        /// </summary>
        public virtual BusinessResult<bool> EstCreationImmoPossible(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantDebit, decimal? montantCredit, bool estEnAjoutEcriture, IFournisseurDonneesEcriture fournisseur, bool creationDejaRealisee)
        {
            var resultat = new BusinessResult<bool> { Value = false };

            // Asset creation is offered only when adding an entry, and only once. When creation
            // has already been done, the answer is false.
            if (estEnAjoutEcriture && !creationDejaRealisee)
                resultat = EstMouvementImmobilisation(dossierId, exerciceId, compteId, montantDebit, montantCredit, fournisseur);

            return resultat;
        }

        /// <summary>
        /// Est mouvement immobilisation ?
        /// </summary>
        public static BusinessResult<bool> EstMouvementImmobilisation(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantDebit, decimal? montantCredit, IFournisseurDonneesEcriture fournisseur)
        {
            var resultat = new BusinessResult<bool>();

            // The credit is tested first. If both amounts are non-zero, only the investment
            // subsidy range is checked. If both are zero or missing, Value stays false.
            if (montantCredit.HasValue && montantCredit.Value != 0)
                resultat = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_21_CptesSubventionInvestissement, fournisseur);
            else if (montantDebit.HasValue && montantDebit.Value != 0)
                resultat = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_12_CptesPourCreationAutoImmo, fournisseur);

            return resultat;
        }

        /// <summary>
        /// Etablit la reprise du libellé en automatique pour les TVA.
        /// </summary>
        public virtual BusinessResult<string?> ReprendreLibelleMvtTVA(string? libelleMvtReference, IRepresentationEcriture representationEcriture, Guid compteId, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            var resultat = new BusinessResult<string?>();

            var res = fournisseurDonnees.DonnerParamEcriture();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfos = representationEcriture.DonnerEcritureInfosBase();
            List<IRepresentationMouvement> listeMouvement = representationEcriture.DonnerListeMouvement().ToList();

            resultat.Merge(res);

            if (resultat.IsSuccess && res.Value != null)
            {
                // Any mode other than the three handled here leaves the label null.
                switch (res.Value.ModeAlimentationLibelleRepriseTVA)
                {
                    // Le libellé de la TVA est repris en automatique d'après le libellé du mouvement référence.
                    case ModeAlimentationLibelleSaisie.MemeLibelleRef:

                        resultat.Value = libelleMvtReference;
                        break;

                    // Le libellé de la TVA est repris en automatique d'après celui du mouvement saisi.
                    case ModeAlimentationLibelleSaisie.MemeLibelleSaisie:

                        // The label comes from the first movement of the entry, whatever the
                        // position of the VAT movement.
                        if (listeMouvement != null && listeMouvement.Count > 0 && listeMouvement[0] != null)
                            resultat.Value = listeMouvement[0].DonnerMvtInfosSaisie().Libelle;
                        break;

                    // Le libellé de la TVA est repris en automatique d'après le libellé  du compte de TVA'
                    case ModeAlimentationLibelleSaisie.MemeLibelleCompteTva:
                    {
                        var resCompte = fournisseurDonnees.DonnerCompte(ecriture.DossierId, ecritureInfos.ExerciceId, compteId, NiveauContenuCompte.Base | NiveauContenuCompte.Compl);
                        resultat.Merge(resCompte);
                        // A failed account lookup is merged, so it makes the whole result fail,
                        // but Value stays null.
                        if (resCompte.IsSuccess && resCompte.Value != null && resCompte.Value.CompteParamSaisie != null)
                            resultat.Value = resCompte.Value.CompteParamSaisie.Libelle;
                        break;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Est accès auto saisie échéance possible ?
        /// </summary>
        public virtual BusinessResult<bool> EstAccesAutoSaisieEcheancePossible(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, DateTime? dateEcheanceEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Type de journal autorisé : ventes (VE) et achats (AC).
            // Absence de mode de règlement sur le compte saisi et sur le compte CPT_ID de l'écriture.
            // Existance d'un paramétrage qui saisit en automatique l'échéance ou demande de la saisir manuellement. Si l'Automatique, alors pas de montant en valeur absolu.
            var resultat = new BusinessResult<bool>();
            resultat.Value = false;
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfos = representationEcriture.DonnerEcritureInfosBase();

            var resJournal = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfos.ExerciceId, ecritureInfos.JournalId);
            resultat.Merge(resJournal);

            if (resultat.IsSuccess && resJournal.Value != null)
            {
                // Only sales and purchase journals can reach the automatic due-date entry.
                if (resJournal.Value.TypeJournal == TypeJournal.Achat || resJournal.Value.TypeJournal == TypeJournal.Vente)
                {
                    // If the entry already has a due date, the answer stays false.
                    if (!dateEcheanceEcriture.HasValue)
                    {
                        var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();

                        BusinessResult<bool> resEstSaisieEcheancePossible = this.SaisieEcrituresMvtRulesBase.EstSaisieEcheancePossible(ecriture.DossierId, ecritureInfos.ExerciceId, mvtInfosBase.CompteId, fournisseur);
                        resultat.Merge(resEstSaisieEcheancePossible);

                        // The negative-or-zero check only acts as a gate here. Its messages are
                        // not merged, unlike in EstAffichageSaisieEcheanceNecessaire.
                        if (resultat.IsSuccess && resEstSaisieEcheancePossible.Value && this.SaisieEcrituresMvtRulesBase.EstMontantNegatifOuNul(mvtInfosBase.MontantDebit, mvtInfosBase.MontantCredit).IsSuccess)
                        {
                            // With no payment method on the entry, it is enough that the movement
                            // has no due dates yet. With a payment method, the offset account must
                            // also have none.
                            if (GuidHelper.IsNullOrEmpty(representationEcriture.DonnerEcritureInfosSaisie().ModeReglementId))
                            {
                                if (!EstMouvementAvecEcheance(representationMouvement))
                                    resultat.Value = true;
                            }
                            else if (!GuidHelper.IsNullOrEmpty(ecritureInfos.CompteContrepartieId))
                            {
                                // The cast is valid because the check above ensures the offset
                                // account id is set.
                                var resCompte = fournisseur.DonnerCompte(ecriture.DossierId, ecritureInfos.ExerciceId, (Guid)ecritureInfos.CompteContrepartieId, NiveauContenuCompte.Base | NiveauContenuCompte.Compl);
                                resultat.Merge(resCompte);

                                // ReSharper disable once SimplifyLinqExpression --- Dans ce cas je pense que c'est plus lourd d'utiliser Linq que d'utiliser une double condition à cause dee la deuxième condition où il faudrait récupérer l'élément de la liste.
                                if (resCompte.IsSuccess && resCompte.Value != null && resCompte.Value.CompteParamSaisie != null && GuidHelper.IsNullOrEmpty(resCompte.Value.CompteParamSaisie.ModeReglementId) && !EstMouvementAvecEcheance(representationMouvement))
                                    resultat.Value = true;
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Est affichage saisie échéance nécessaire ?
        /// </summary>
        public virtual BusinessResult<bool> EstAffichageSaisieEcheanceNecessaire(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Type de journal autorisé : ventes (VE) et achats (AC).
            // Mode de règlement sur le compte saisi est un 'crédit' pour un VE ou un 'débit' pour un AC.
            // Absence de liste d'échéances
            // Montant positif
            var resultat = new BusinessResult<bool>();
            resultat.Value = false;

            // A movement that already has due dates never triggers the due-date entry again.
            if (!EstMouvementAvecEcheance(representationMouvement))
            {
                IEcriture ecriture = representationEcriture.DonnerEcriture();
                IEcritureInfosBase ecritureInfos = representationEcriture.DonnerEcritureInfosBase();
                IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();

                BusinessResult<bool> resEstSaisieEcheancePossible = this.SaisieEcrituresMvtRulesBase.EstSaisieEcheancePossible(ecriture.DossierId, ecritureInfos.ExerciceId, mvtInfosBase.CompteId, fournisseur);
                resultat.Merge(resEstSaisieEcheancePossible);

                if (resultat.IsSuccess && resEstSaisieEcheancePossible.Value)
                {
                    // Here the amount check is merged, so its messages reach the caller, and only
                    // its success sets Value to true.
                    var resultatMontantNonNegatif = this.SaisieEcrituresMvtRulesBase.EstMontantNegatifOuNul(mvtInfosBase.MontantDebit, mvtInfosBase.MontantCredit);
                    resultat.Merge(resultatMontantNonNegatif);

                    if (resultatMontantNonNegatif.IsSuccess)
                       resultat.Value = true;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Est mouvement avec échéance ?
        /// </summary>
        /// <param name="representationMouvement"></param>
        /// <returns></returns>
        private static bool EstMouvementAvecEcheance(IRepresentationMouvement representationMouvement)
        {
            bool estMvtAvecEcheance = false;
            // A null list and an empty list both count as having no due dates.
            if (representationMouvement.DonnerListeEcheance() != null && representationMouvement.DonnerListeEcheance().HasElement())
                estMvtAvecEcheance = true;

            return estMvtAvecEcheance;
        }
    }
}
