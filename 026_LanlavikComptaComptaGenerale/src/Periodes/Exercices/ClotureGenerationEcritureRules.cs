using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Classe contenant les règles de génération des écritures de clôture
    /// </summary>
    public static class ClotureGenerationEcritureRules
    {
        private const string RESX = "ComptaGenerale.Periodes.Exercices.Cloture";

        /// <summary>
        /// Indique si le compte doit être considéré comme un compte non lettré à détailler
        /// </summary>
        /// <param name="compte">compte</param>
        /// <param name="estDetailMvtNonLettres">indique si le détail des mouvements non lettrés est activé</param>
        /// <param name="listeNumeroCompteNonLettreADetailler">liste des numéros compte non lettré à détailler</param>
        /// <returns>Retourner true si le compte doit être considéré comme un compte non lettré à détailler, false sinon</returns>
        public static Boolean EstNonLettreADetailler(Compte compte, Boolean estDetailMvtNonLettres, List<string> listeNumeroCompteNonLettreADetailler)
        {
            // Detailing applies only when the option is on and the account allows it. A null or
            // empty number list means every such account is detailed.
            return estDetailMvtNonLettres &&
                compte.CompteInfosExerciceCompl.EstDetailANNonLettres &&
                (listeNumeroCompteNonLettreADetailler == null ||
                listeNumeroCompteNonLettreADetailler.Count == 0 ||
                listeNumeroCompteNonLettreADetailler.Contains(compte.CompteInfosBase.Compte));
        }

        /// <summary>
        /// Indique si le compte doit être considéré comme un compte non lettré à détailler
        /// </summary>
        /// <param name="compte">compte</param>
        /// <param name="estDetailMvtNonLettres">indique si le détail des mouvements non lettrés est activé</param>
        /// <param name="intervalleCompteLettrable">Intervalle compte des comptes lettrables</param>
        /// <param name="intervalleCompteTVA">Intervalle compte des compte de TVA</param>
        /// <param name="listeNumeroCompteNonLettreADetailler">liste des numéros compte non lettré à détailler</param>
        /// <returns>Retourner true si le compte doit être considéré comme un compte non lettré à détailler, false sinon</returns>
        public static Boolean EstNonLettreDeviseADetailler(Compte compte, Boolean estDetailMvtNonLettres,
            IntervalleCompte intervalleCompteLettrable,
            IntervalleCompte intervalleCompteTVA,
            List<string> listeNumeroCompteNonLettreADetailler)
        {
            // This predicate and the next one exclude the accounts already detailed by
            // EstNonLettreADetailler, so each account falls under at most one of the three
            // detailing modes. TVA accounts are kept out of this one.
            return !EstNonLettreADetailler(compte, estDetailMvtNonLettres, listeNumeroCompteNonLettreADetailler) &&
                IntervalleRules.EstDansIntervalle(compte, intervalleCompteLettrable) && !IntervalleRules.EstDansIntervalle(compte, intervalleCompteTVA);
        }

        /// <summary>
        /// Indique si le compte doit être considéré comme un compte lettré partiel ou à cheval à détailler
        /// </summary>
        /// <param name="compte">compte</param>
        /// <param name="estDetailMvtNonLettres">indique si le détail des mouvements non lettrés est activé</param>
        /// <param name="intervalleCompteLettrable">Intervalle compte des comptes lettrables</param>
        /// <param name="intervalleCompteTVA">Intervalle compte des compte de TVA</param>
        /// <param name="listeNumeroCompteNonLettreADetailler">liste des numéros compte non lettré à détailler</param>
        /// <returns>Retourner true si le compte doit être considéré comme un compte lettré partiel ou à cheval à détailler, false sinon</returns>
        public static Boolean EstLettrePartielOuAChevalADetailler(Compte compte, Boolean estDetailMvtNonLettres,
            IntervalleCompte intervalleCompteLettrable,
            IntervalleCompte intervalleCompteTVA,
            List<string> listeNumeroCompteNonLettreADetailler)
        {
            return !(EstNonLettreADetailler(compte, estDetailMvtNonLettres, listeNumeroCompteNonLettreADetailler) ||
                EstNonLettreDeviseADetailler(compte, estDetailMvtNonLettres, intervalleCompteLettrable, intervalleCompteTVA, listeNumeroCompteNonLettreADetailler)) && IntervalleRules.EstDansIntervalle(compte, intervalleCompteLettrable);
        }

        /// <summary>
        /// permet d'indiquer si il faut détailler le mouvement non lettré dans l'écriture AN
        /// </summary>
        /// <param name="compte">compte associé au mouvement non lettré</param>
        /// <param name="estDetailMvtNonPointe">indique si le détail des mouvements non pointés est activé</param>
        /// <param name="intervalleCompteBanque">Intervalle des comptes de banque</param>
        /// <returns>true si il faut détailler, false sinon</returns>
        public static bool EstNonPointeADetailler(Compte compte, bool estDetailMvtNonPointe, IntervalleCompte intervalleCompteBanque)
        {
            // A bank account is only detailed when it also allows reconciliation for the year.
            return estDetailMvtNonPointe && IntervalleRules.EstDansIntervalle(compte, intervalleCompteBanque) && compte.CompteInfosExerciceCompl.EstPointable;
        }

        /// <summary>
        /// permet d'indiquer si il faut générer un mouvement TVA tiers
        /// </summary>
        /// <param name="compte">compte</param>
        /// <param name="intervalleCompteTVATiers">Intervalle des comptes de TVA tiers</param>
        /// <returns>true si il faut générer, false sinon</returns>
        public static bool EstTVATiersAGenerer(Compte compte, IntervalleCompte intervalleCompteTVATiers)
        {
            // Only TVA accounts that are not in debit-based TVA generate a third-party TVA line.
            return !compte.CompteInfosExerciceCompl.EstTVADebit &&
                IntervalleRules.EstDansIntervalle(compte, intervalleCompteTVATiers);
        }

        /// <summary>
        /// permet d'indiquer si il y a un mouvement AN à générer (si applicable)
        /// </summary>
        /// <param name="balance">balance</param>
        /// <param name="estReportQtes">indique si le report des quantités doit être traité</param>
        /// <returns>true si il y a un mouvement AN à générer, false sinon</returns>
        public static bool EstMouvementANAGenerer(Balance balance, bool estReportQtes)
        {
            //Si estReportQtes est à true et que le solde montant est 0, on vérifie si le cumul quantité n'est pas
            //différent de 0 pour déterminer si on peut générer un mouvement an
            if (estReportQtes && balance.CumulCredit - balance.CumulDebit == 0)
            {
                return balance.CumulQte1Credit + balance.CumulQte1Debit != 0 || balance.CumulQte2Credit + balance.CumulQte2Debit != 0;
            }
            //Si le solde montant est différent de 0, on peut générer un mouvement an
            return balance.CumulCredit - balance.CumulDebit != 0;
        }

        /// <summary>
        /// Méthode permettant de générer une écriture de type AN sur la date de début d'exercice de clôture + 1
        /// </summary>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="journalAN">journal AN</param>
        /// <param name="dateFinExerciceCloture">date de fin d'exercice de clôture</param>
        /// <returns>business result contenant l'écriture initialisée</returns>
        public static BusinessResult<Ecriture> GenererEcritureAN(IFournisseurDonneesEcriture fournisseurDonneesEcriture, Journal journalAN, DateTime dateFinExerciceCloture)
        {
            // The opening entry is dated the day after the closing year's end, that is, the first
            // day of the next year.
            DateTime dateDebutExerciceNPlus1 = dateFinExerciceCloture.AddDays(1);
            var br = new EcritureRulesManager().InitialiserEcriture(fournisseurDonneesEcriture, journalAN.DossierId, journalAN.ExerciceId, journalAN.Id, dateDebutExerciceNPlus1,
                 EcritureRules.CollaborateurTRANX, ProvenanceEcriture.TraitementPeriodique);
            if (br.IsSuccess && br.Value != null)
            {
                // Order 3 places the opening-balance entry among the closing entries; the result
                // entries use 4 to 6.
                br.Value.EcritureInfosComplementaire.NoOrdre = 3;
                br.Value.EcritureInfosComplementaire.DateCreation = dateDebutExerciceNPlus1;
                br.Value.EcritureInfosComplementaire.EstModifiable = false;
                br.Value.EcritureInfosComplementaire.SiteCreation = EcritureRules.SiteCreationTRANX;
                br.Value.EcritureInfosSaisie.TypeDocument = TypeDocument.PieceComptable;
                br.Value.EcritureInfosBase.Libelle = ApplicationResources.Instance.GetString(RESX + ".LibelleEcritureAN");
            }
            return br;
        }

        /// <summary>
        /// permet d'initialiser le mouvement AN concernant l'ad hoc sur compte (multidevises)
        /// </summary>
        /// <param name="ecritureAN">ecriture</param>
        /// <param name="compte">compte</param>
        /// <param name="balanceCompte">balance</param>
        /// <param name="estRapprochementAGenerer">indique si le rapprochement doit être généré</param>
        /// <param name="listeRapprochement">liste contenant les rapprochements générés</param>
        /// <param name="estTVATiersCompteCourantAGenerer">indique si les mouvements tva tiers accompte courant sont à générer</param>
        /// <param name="listeMouvementIdTVATiersAGenerer">liste des id des mouvements an necessitant une tva tiers compte courant</param>
        /// <param name="dicoClasseEcritureSoldeMontantCredit">dico composé du cumul montant securisé par classe écriture</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="ecritureRulesManager">manager rules écriture</param>
        /// <returns>le mouvement initialisé dans le businessResult</returns>
        public static BusinessResult GenererMouvementANCompte(Ecriture ecritureAN, Compte compte, Balance balanceCompte, bool estReportQtes,
            bool estRapprochementAGenerer, List<Rapprochement> listeRapprochement,
            bool estTVATiersCompteCourantAGenerer, List<Guid> listeMouvementIdTVATiersAGenerer,
            Dictionary<ClasseEcriture, decimal> dicoClasseEcritureSoldeMontantCredit,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager)
        {
            var br = new BusinessResult();
            BusinessResult<Mouvement> brMvt = null;
            // The TVA list, the reconciliation and the per-class credit cumul are only fed once a
            // line has actually been built. An account with nothing to carry therefore adds
            // nothing to the profit/loss total.
            if (EstMouvementANAGenerer(balanceCompte, estReportQtes))
            {
                brMvt = GenererMouvementAN(ecritureAN, balanceCompte, compte, estReportQtes, fournisseurDonneesEcriture, ecritureRulesManager);
                br.Merge(brMvt);
                if (br.IsSuccess && brMvt.Value != null)
                {
                    if (EstTVATiersMouvementAGenerer(estTVATiersCompteCourantAGenerer, balanceCompte.ClasseEcriId))
                    {
                        listeMouvementIdTVATiersAGenerer.Add(brMvt.Value.Id);
                    }
                    if (estRapprochementAGenerer)
                    {
                        var brRapprochement = GenererRapprochement(ecritureAN, brMvt.Value);
                        br.Merge(brRapprochement);
                        if (br.IsSuccess && brRapprochement.Value != null)
                        {
                            listeRapprochement.Add(brRapprochement.Value);
                        }
                    }
                    // The cumul uses the line's own signed credit balance under its balance class.
                    // This total later drives the counterpart line, so every AN line must pass
                    // through here exactly once.
                    AlimenterDicoClasseEcritureSoldeMontantCredit(dicoClasseEcritureSoldeMontantCredit, balanceCompte.ClasseEcriId, brMvt.Value);
                }
            }
            return br;
        }

        /// <summary>
        /// permet d'indiquer si le mouvement an est a générer pour tva tiers compte courant
        /// </summary>
        /// <param name="estTVATiersCompteCourantAGenerer">indique si la tva tiers cpt courant doit être générée</param>
        /// <param name="classeEcritureMouvement">classe écriture du mouvement</param>
        /// <returns>retourner true si le mouvement doit être générer, false sinon</returns>
        public static bool EstTVATiersMouvementAGenerer(bool estTVATiersCompteCourantAGenerer, ClasseEcriture classeEcritureMouvement)
        {
            // Only fiscal and mixte lines count. Gestion lines never get third-party TVA.
            return estTVATiersCompteCourantAGenerer && (classeEcritureMouvement == ClasseEcriture.Fiscale || classeEcritureMouvement == ClasseEcriture.Mixte);
        }

        /// <summary>
        /// permet d'initialiser le mouvement AN a partir de la balance de solde
        /// </summary>
        /// <param name="ecritureAN">écriture an</param>
        /// <param name="balance">balance solde</param>
        /// <param name="soldeCreditCumulMontant">solde à retirer</param>
        /// <param name="estReportQtes">indique si le report des quantités doit être traité</param>
        /// <param name="soldeCreditCumulQuantite1">solde credit quantité 1 à retirer</param>
        /// <param name="soldeCreditCumulQuantite2">solde crédit quantité 2 à retirer</param>
        /// <param name="compte">compte associé</param>
        /// <param name="classeEcriture">classe d'écriture</param>
        /// <param name="estRapprochementAGenerer">indique si le rapprochement doit être généré</param>
        /// <param name="listeRapprochement">liste des rapprochements générés</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="ecritureRulesManager">manager pour l'écriture</param>
        /// <returns>le mouvement initialisé dans le businessResult</returns>
        public static BusinessResult<Mouvement> GenererMouvementANSolde(Ecriture ecritureAN, Balance balance, decimal soldeCreditCumulMontant, bool estReportQtes, decimal soldeCreditCumulQuantite1, decimal soldeCreditCumulQuantite2,
            Compte compte, ClasseEcriture classeEcriture, bool estRapprochementAGenerer, List<Rapprochement> listeRapprochement,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager)
        {
            var br = new BusinessResult<Mouvement>();
            decimal montantSolde;
            SensMontant sensMontantSolde;
            decimal quantite1AReporter = 0;
            decimal quantite2AReporter = 0;
            //Determination du Montant Solde
            CalculerSoldeMontant(0, soldeCreditCumulMontant, balance.CumulDebit, balance.CumulCredit, out montantSolde, out sensMontantSolde);
            if (estReportQtes)
            {
                // The quantity carried is the debit plus credit total minus what was already
                // credited elsewhere. This mirrors the summing rule of EstMouvementANAGenerer.
                quantite1AReporter = balance.CumulQte1Debit + balance.CumulQte1Credit - soldeCreditCumulQuantite1;
                quantite2AReporter = balance.CumulQte2Debit + balance.CumulQte2Credit - soldeCreditCumulQuantite2;
            }
            // No line is created when the amount and both quantities are all zero. The returned
            // result is then a success with a null value.
            if (montantSolde != 0 || quantite1AReporter != 0 || quantite2AReporter != 0)
            {
                br = InitialiserMouvementAN(ecritureAN, compte, classeEcriture, montantSolde, sensMontantSolde,
                    estReportQtes, quantite1AReporter, quantite2AReporter, fournisseurDonneesEcriture, ecritureRulesManager);
                if (br.IsSuccess && br.Value != null)
                {
                    if (estRapprochementAGenerer)
                    {
                        var brRapprochement = GenererRapprochement(ecritureAN, br.Value);
                        br.Merge(brRapprochement);
                        if (br.IsSuccess && brRapprochement.Value != null)
                        {
                            listeRapprochement.Add(brRapprochement.Value);
                        }
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// permet de générer le rapprochement
        /// </summary>
        /// <param name="ecritureAN">écriture</param>
        /// <param name="mvtAN">mouvement AN</param>
        /// <returns>le rapprochement</returns>
        private static BusinessResult<Rapprochement> GenererRapprochement(Ecriture ecritureAN, Mouvement mvtAN)
        {
            var br = new BusinessResult<Rapprochement>();
            // A reconciliation covering only the new line is marked balanced from the start: the
            // target and computed figures are identical.
            var rapprochement = new Rapprochement
            {
                DossierId = ecritureAN.DossierId,
                Id = Guid.NewGuid(),
                CompteId = mvtAN.MvtInfosBase.CompteId,
                DateModification = ecritureAN.EcritureInfosBase.DatePiece,
                DateRapprochement = ecritureAN.EcritureInfosBase.DatePiece,
                SoldeCreditAObtenir = mvtAN.MvtInfosBase.MontantCredit,
                SoldeCreditCalcule = mvtAN.MvtInfosBase.MontantCredit,
                EstRapprochementTVA = false,
                SoldeDebitAObtenir = mvtAN.MvtInfosBase.MontantDebit,
                SoldeDebitCalcule = mvtAN.MvtInfosBase.MontantDebit,
                ListeMvtId = new List<Guid>() { mvtAN.Id }
            };
            br.Value = rapprochement;
            return br;
        }

        /// <summary>
        /// permet d'initialiser le mouvement AN à partir de la balance de cloture
        /// </summary>
        /// <param name="ecritureAN">écriture</param>
        /// <param name="balance">balance de clotrue</param>
        /// <param name="compte">compte mouvement</param>
        /// <param name="estReportQtes">indique si le report des quantités doit être traité</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de donnée écriture</param>
        /// <param name="ecritureRulesManager">manager pour l'écriture</param>
        /// <returns>le mouvement initialisé dans le businessResult</returns>
        public static BusinessResult<Mouvement> GenererMouvementAN(Ecriture ecritureAN, Balance balance, Compte compte, bool estReportQtes, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
            EcritureRulesManager ecritureRulesManager)
        {
            //Determination du Montant Solde
            decimal montantSolde;
            SensMontant sensMontantSolde;
            // The balance here is the full debit/credit difference with nothing subtracted.
            // Quantities are computed even when carry-over is off, but InitialiserMouvementAN only
            // writes them when estReportQtes is true.
            CalculerSoldeMontant(0, 0, balance.CumulDebit, balance.CumulCredit, out montantSolde, out sensMontantSolde);

            decimal quantite1 = balance.CumulQte1Credit + balance.CumulQte1Debit;
            decimal quantite2 = balance.CumulQte2Credit + balance.CumulQte2Debit;
            return InitialiserMouvementAN(ecritureAN, compte, balance.ClasseEcriId, montantSolde, sensMontantSolde, estReportQtes, quantite1, quantite2, fournisseurDonneesEcriture, ecritureRulesManager);
        }

        /// <summary>
        /// Méthode permettant de générer les mouvements AN contrepartie de type ResultatComptable
        /// </summary>
        /// <param name="ecritureAN">ecriture AN</param>
        /// <param name="soldeCreditCumul">solde créditeur contenant le cumul de tous les soldes des mouvements AN à retirer</param>
        /// <param name="classeEcriture">classe des mouvements</param>
        /// <param name="numeroCompteBenefice">numéro de compte bénéfice</param>
        /// <param name="numeroComptePerte">numéro de compte perte</param>
        /// <param name="longueurCompteDossier">longueur de compte dossier</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données des écritures</param>
        /// <param name="ecritureRulesManager">business crée en amont pour des raisons de perf</param>
        /// <returns>business result contenant l'écriture</returns>
        public static BusinessResult GenererMouvementANContrepartie(Ecriture ecritureAN, decimal soldeCreditCumul, ClasseEcriture classeEcriture, string numeroCompteBenefice  , string numeroComptePerte,
            short longueurCompteDossier, IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager)
        {
            var br = new BusinessResult();
            string numeroCompte;
            decimal montant;
            SensMontant sensMontant;
            // The cumulated credit balance is fed in as the debit target, so the direction comes
            // out inverted. A positive cumulated credit of 1000 yields 1000 Credit, which selects
            // the profit account; a negative cumul yields Debit, which selects the loss account.
            CalculerSoldeMontant(0, 0, soldeCreditCumul, 0, out montant, out sensMontant);

            if (sensMontant == SensMontant.Credit)
            {
                numeroCompte = numeroCompteBenefice;
            }
            else
            {
                numeroCompte = numeroComptePerte;
            }

            // A zero cumul creates no line and does not load the account. Note that the loss
            // account is still the one chosen on zero.
            if (montant != 0)
            {
                // The account is loaded, and created if it is missing, in the closing year's
                // exercice. A null value after success is reported as a data error that names the
                // account number.
                var brCompte = fournisseurDonneesEcriture.ChargerCreerCompteParNumero(ecritureAN.DossierId, ecritureAN.EcritureInfosBase.ExerciceId,
                    numeroCompte, NiveauContenuCompte.Exercice, longueurCompteDossier);
                br.Merge(brCompte);
                if (br.IsSuccess)
                {
                    if (brCompte.Value != null)
                    {
                        br.Merge(InitialiserMouvementAN(ecritureAN, brCompte.Value, classeEcriture, montant, sensMontant, false, 0, 0, fournisseurDonneesEcriture, ecritureRulesManager));
                    }
                    else
                    {
                        br.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + ".GenerationANCompteNonTrouve", numeroCompte);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// permet d'initialiser le mouvement AN
        /// </summary>
        /// <param name="ecritureAN">écriture an</param>
        /// <param name="compte">compte</param>
        /// <param name="classeEcriture">classe écriture du mouvement</param>
        /// <param name="montant">montant mouvement</param>
        /// <param name="sensMontant">sens montant mouvement</param>
        /// <param name="estReportQtes">indique si le report des quantités doit être traité</param>
        /// <param name="quantite1">quantité 1 du mouvement</param>
        /// <param name="quantite2">quantité 2 du mouvement</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="ecritureRulesManager">business crée en amont pour des raisons de perf</param>
        /// <returns>le mouvement initialisé dans le BusinessResult</returns>
        private static BusinessResult<Mouvement> InitialiserMouvementAN(Ecriture ecritureAN, Compte compte, ClasseEcriture classeEcriture, decimal montant, SensMontant sensMontant,
           bool estReportQtes, decimal quantite1, decimal quantite2, IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager)
        {
            var brMvt = ecritureRulesManager.InitialiserMouvement(ecritureAN,
                fournisseurDonneesEcriture, compte.Id, montant, sensMontant, false);
            if (brMvt.IsSuccess && brMvt.Value != null)
            {
                brMvt.Value.MvtInfosBase.ClasseEcriture = classeEcriture;
                brMvt.Value.MvtInfosBase.DatePiece = ecritureAN.EcritureInfosBase.DatePiece;
                // The origin date is one day before the entry date, i.e. the last day of the
                // closed year. DatePiece must be set on the entry, because Value is read without a
                // null check.
                brMvt.Value.MvtInfosComplementaire.DateOrigine = ecritureAN.EcritureInfosBase.DatePiece.Value.AddDays(-1);
                brMvt.Value.MvtInfosComplementaire.EstModifiable = false;
                brMvt.Value.MvtInfosSaisie.Libelle = compte.CompteInfosExercice.Libelle;
                // Quantities are only written when carry-over is on; otherwise the line keeps
                // whatever InitialiserMouvement set.
                if (estReportQtes)
                {
                    brMvt.Value.MvtInfosSaisie.Quantite1 = quantite1;
                    brMvt.Value.MvtInfosSaisie.Quantite2 = quantite2;
                }
            }
            return brMvt;
        }

        /// <summary>
        /// permet d'initialiser le mouvement AN détail
        /// </summary>
        /// <param name="exerciceClotureId">identifiant exercice cloture</param>
        /// <param name="ecritureAN">écriture an</param>
        /// <param name="mvtPourDetailAN">objet mouvement pour détail AN</param>
        /// <param name="migrationVerMixte">indique si on effectue une migration non mixte vers mixte (Instruction I.62.176.1 NLGC011)</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="fournisseurDonneesEcritureAnalytique">fournisseur de données écriture analytique</param>
        /// <param name="ecritureRulesManager">business Crée en amont pour des raisons de perf</param>
        /// <returns>le mouvement initialisé dans le BusinessResult</returns>
        public static BusinessResult<Mouvement> GenererMouvementANDetail(Guid exerciceClotureId, Ecriture ecritureAN, Technique.MvtPourDetailAN mvtPourDetailAN,
            bool migrationVerMixte, IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurDonneesEcritureAnalytique fournisseurDonneesEcritureAnalytique, EcritureRulesManager ecritureRulesManager)
        {
            var br = new BusinessResult<Mouvement>();
            var ignorerMouvement = false;

            //par défaut le mouvement n'est pas issue d'une provenance de traitement périodique, et donc peine comme n'ayant aucun détail sur les mouvements
            //si pas en gestion, tous les mouvements de type gestion sont ignorés
            //si en gestion et avec un mouvement de type mixte,la provenance est changé en type conservatoire
            var classeEcritureMouvement = mvtPourDetailAN.ClasseEcriture;
            // When migrating to mixte, gestion lines are dropped entirely, and fiscal lines are
            // re-labelled mixte. A dropped line returns a successful result with a null value.
            if (migrationVerMixte)
            {
                if (mvtPourDetailAN.ClasseEcriture == ClasseEcriture.Gestion)
                {
                    ignorerMouvement = true;
                }
                else if (mvtPourDetailAN.ClasseEcriture == ClasseEcriture.Fiscale)
                {
                    classeEcritureMouvement = ClasseEcriture.Mixte;
                }
            }

            //le mouvement n'a pas à être ignoré
            if (!ignorerMouvement)
            {
                var sensMontant = EcritureRules.DonnerSensMouvement(mvtPourDetailAN.MtDebit, mvtPourDetailAN.MtCredit);
                // The debit amount takes priority when it is set; otherwise the credit amount is
                // used, and 0 when both are null.
                var montant = mvtPourDetailAN.MtDebit.HasValue ? mvtPourDetailAN.MtDebit.Value : (mvtPourDetailAN.MtCredit ?? 0);
                br = ecritureRulesManager.InitialiserMouvement(ecritureAN,
                    fournisseurDonneesEcriture, mvtPourDetailAN.CompteId, montant, sensMontant, false);
                if (br.IsSuccess && br.Value != null)
                {
                    br.Value.MvtInfosBase.ClasseEcriture = classeEcritureMouvement;
                    br.Value.MvtInfosBase.DatePiece = ecritureAN.EcritureInfosBase.DatePiece;
                    br.Value.MvtInfosBase.NoPiece = mvtPourDetailAN.NoPiece;
                    // The line keeps its own origin date if it has one, otherwise its piece date,
                    // so the detailed opening line points back to the original document.
                    br.Value.MvtInfosComplementaire.DateOrigine = mvtPourDetailAN.DtOrigine.HasValue ?
                        mvtPourDetailAN.DtOrigine : mvtPourDetailAN.DtPiece;
                    br.Value.MvtInfosComplementaire.EstModifiable = false;
                    br.Value.MvtInfosComplementaire.DeviseId = mvtPourDetailAN.DeviseId;
                    br.Value.MvtInfosComplementaire.TauxChange = mvtPourDetailAN.TxChange;
                    br.Value.MvtInfosComplementaire.MontantCreditDevise = mvtPourDetailAN.MtCreditDevise;
                    br.Value.MvtInfosComplementaire.MontantDebitDevise = mvtPourDetailAN.MtDebitDevise;
                    br.Value.MvtInfosSaisie.Libelle = GenererLibelleMouvementANDetail(mvtPourDetailAN);
                    br.Value.MvtInfosSaisie.Numero = mvtPourDetailAN.Numero;
                    br.Value.MvtInfosSaisie.QualifiantMouvement = mvtPourDetailAN.QualifiantMvt;
                    br.Value.MvtInfosSaisie.Date1 = mvtPourDetailAN.Date1;
                    br.Value.MvtInfosSaisie.Date2 = mvtPourDetailAN.Date2;
                    br.Value.MvtInfosSaisie.Quantite1 = mvtPourDetailAN.Quantite1;
                    br.Value.MvtInfosSaisie.Quantite2 = mvtPourDetailAN.Quantite2;
                    br.Value.MvtInfosSaisie.Quantite3 = mvtPourDetailAN.Quantite3;
                    br.Value.MvtInfosSaisie.Quantite4 = mvtPourDetailAN.Quantite4;
                    br.Value.MvtInfosSaisie.Quantite5 = mvtPourDetailAN.Quantite5;

                    // The analytic lines are moved to next-year axes before the due dates are
                    // copied. The due dates are only copied when that step succeeded.
                    br.Merge(ReporterAnalytique(exerciceClotureId, mvtPourDetailAN.ListeAffectationAnalytique, br.Value, false, fournisseurDonneesEcriture,
                        fournisseurDonneesEcritureAnalytique));
                    if(br.IsSuccess)
                    {
                        ReporterEcheances(mvtPourDetailAN.ListeEcheanceMvt, br.Value);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Méthode permettant de déterminer le libellé pour le mouvement AN une fois le détail des mouvements réalisé
        /// </summary>
        /// <param name="mvtPourDetailAN">le mouvement associé à la clotûre annelle servant à constituer le BA</param>
        /// <returns>le libellé</returns>
        private static string GenererLibelleMouvementANDetail(Technique.MvtPourDetailAN mvtPourDetailAN)
        {
            string libelle;
            // AN journal lines keep their line label unchanged. Other lines get "entry label-line
            // label", both trimmed, when both are present. For example, "Invoice 12 " and "
            // Client" give "Invoice 12-Client".
            if (mvtPourDetailAN.TypeJournal == TypeJournal.AN)
            {
                libelle = mvtPourDetailAN.LibelleMvt;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(mvtPourDetailAN.LibelleEcriture))
                {
                    if (!string.IsNullOrWhiteSpace(mvtPourDetailAN.LibelleMvt))
                    {
                        libelle = mvtPourDetailAN.LibelleEcriture.Trim() + "-" + mvtPourDetailAN.LibelleMvt.Trim();
                    }
                    else
                    {
                        libelle = mvtPourDetailAN.LibelleEcriture;
                    }
                }
                else
                {
                    libelle = mvtPourDetailAN.LibelleMvt;
                }
            }
            return libelle;
        }

        /// <summary>
        /// Permet de reporter les échéances du mouvement an
        /// </summary>
        /// <param name="listeEchanceMouvementAReporter">liste échéance à reporter</param>
        /// <param name="mouvementDestination">mouvement de destination</param>
        private static void ReporterEcheances(List<EcheanceMouvement> listeEchanceMouvementAReporter, Mouvement mouvementDestination)
        {
            // A null list leaves the line's due dates untouched, whereas an empty list resets them
            // to an empty list. Each copy gets a new id and is tied to the new line and its
            // exercice.
            if (listeEchanceMouvementAReporter != null)
            {
                mouvementDestination.ListeEcheanceMouvement = new List<EcheanceMouvement>();
                foreach (var echeanceMouvement in listeEchanceMouvementAReporter)
                {
                    var echeanceMouvementDestination = new EcheanceMouvement
                    {
                        CompteReglementId = echeanceMouvement.CompteReglementId,
                        DateEcheance = echeanceMouvement.DateEcheance,
                        DossierId = echeanceMouvement.DossierId,
                        EstBloquee = echeanceMouvement.EstBloquee,
                        ExerciceId = mouvementDestination.MvtInfosBase.ExerciceId,
                        Id = Guid.NewGuid(),
                        ModeReglementId = echeanceMouvement.ModeReglementId,
                        Montant = echeanceMouvement.Montant,
                        MouvementId = mouvementDestination.Id,
                        Ordre = echeanceMouvement.Ordre,
                        StatutReglement = echeanceMouvement.StatutReglement,
                        Taux = echeanceMouvement.Taux
                    };
                    mouvementDestination.ListeEcheanceMouvement.Add(echeanceMouvementDestination);
                }
            }
        }

        /// <summary>
        /// Permet de reporter l'analytique du mouvement an
        /// </summary>
        /// <param name="exerciceClotureId">identifiant de l'exercice de clôture</param>
        /// <param name="listeAffectationAnalytiqueAReporter">liste des affectations analytiques à reporter</param>
        /// <param name="mouvementDestination">mouvement sur lequel reporter l'analytique</param>
        /// <param name="estReportQuantiteTraite">indique si on doit traiter les quantités pour le report (si report bilan seul,
        /// les quantités sont retirées)</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="fournisseurDonneesEcritureAnalytique">fournisseurDonnées écriture analytique</param>
        /// <returns>business result</returns>
        private static BusinessResult ReporterAnalytique(Guid exerciceClotureId, List<LigneAffectationAnalytique> listeAffectationAnalytiqueAReporter, Mouvement mouvementDestination, bool estReportQuantiteTraite, 
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurDonneesEcritureAnalytique fournisseurDonneesEcritureAnalytique)
        {
            var br = new BusinessResult();
            // A null list leaves the analytic lines untouched. Any axis, activity or quantity that
            // cannot be resolved stops the loop and clears the whole list to null, so a line never
            // carries a partial analytic split.
            if (listeAffectationAnalytiqueAReporter != null)
            {
                mouvementDestination.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                BusinessResult<Activite> brActivite = null;
                BusinessResult<Axe> brAxe = null;
                BusinessResult<Quantite> brQuantite = null;
                var echec = false;
                foreach (var ligneAnalytique in listeAffectationAnalytiqueAReporter)
                {
                    // These are reset for each analytic line so that an activity or quantity found
                    // for a previous line is not reused.
                    brActivite = null;
                    brQuantite = null;

                    //on va récupérer l'axe de l'exercice n+1 correspondant au code de l'axe de l'exercice cloture
                    brAxe = ObtenirAxeExerciceSuivant(mouvementDestination.DossierId, exerciceClotureId, mouvementDestination.MvtInfosBase.ExerciceId, ligneAnalytique.AxeAnalytiqueId,
                        fournisseurDonneesEcriture, fournisseurDonneesEcritureAnalytique);
                    br.Merge(brAxe);
                    if (!br.IsSuccess || brAxe.Value == null)
                    {
                        echec = true;
                        break;
                    }

                    //on traite l'activité et la quantité s'il n'y a pas eu d'échec sur l'axe
                    if (br.IsSuccess)
                    {
                        //on va récupérer l'activité de l'exercice n+1
                        if (ligneAnalytique.ActiviteId.HasValue)
                        {
                            brActivite = ObtenirActiviteExerciceSuivant(mouvementDestination.DossierId, exerciceClotureId, mouvementDestination.MvtInfosBase.ExerciceId,
                                ligneAnalytique.AxeAnalytiqueId, ligneAnalytique.ActiviteId.Value, fournisseurDonneesEcriture, fournisseurDonneesEcritureAnalytique);
                            br.Merge(brActivite);
                            if (!br.IsSuccess || brActivite.Value == null)
                            {
                                echec = true;
                                break;
                            }
                        }

                        //on va récupérer la quantité de l'exercice n+1
                        if (ligneAnalytique.QteAnalytiqueId.HasValue)
                        {
                            brQuantite = ObtenirQuantiteExerciceSuivant(mouvementDestination.DossierId, exerciceClotureId, mouvementDestination.MvtInfosBase.ExerciceId, ligneAnalytique.QteAnalytiqueId.Value,
                                estReportQuantiteTraite, fournisseurDonneesEcriture, fournisseurDonneesEcritureAnalytique);
                            br.Merge(brQuantite);
                            if (!br.IsSuccess || brQuantite.Value == null)
                            {
                                echec = true;
                                break;
                            }
                        }
                    }

                    // This step is only reached when every lookup above succeeded, so
                    // brAxe.Value is set here.
                    var ligneAnalytiqueAReporter = new LigneAffectationAnalytique
                    {
                        EstRepartitionProrata = ligneAnalytique.EstRepartitionProrata,
                        Ordre = ligneAnalytique.Ordre,
                        Pourcentage = ligneAnalytique.Pourcentage,
                        RadicalCodeActivite = ligneAnalytique.RadicalCodeActivite,
                        AxeAnalytiqueId = brAxe.Value.Id,
                    };

                    if (brActivite != null && brActivite.Value != null)
                    {
                        ligneAnalytiqueAReporter.ActiviteId = brActivite.Value.Id;
                    }

                    if (brQuantite != null && brQuantite.Value != null)
                    {
                        ligneAnalytiqueAReporter.QteAnalytiqueId = brQuantite.Value.Id;
                    }
                    mouvementDestination.ListeAffectationAnalytique.Add(ligneAnalytiqueAReporter);
                }
                if(echec)
                {
                   mouvementDestination.ListeAffectationAnalytique = null;
                }
            }
            return br;
        }

        /// <summary>
        /// Permet d'obtenir l'axe pour l'exercice suivant
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceClotureId">identifiant de l'exercice de clôture</param>
        /// <param name="exerciceSuivantId">identifiant de l'exercice suivant</param>
        /// <param name="axeClotureId">axe de clôture de l'exercice de clôture</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="fournisseurDonneesEcritureAnalytique">fournisseur de données écriture analytique</param>
        /// <returns>busines result avec axe</returns>
        private static BusinessResult<Axe> ObtenirAxeExerciceSuivant(Guid dossierId, Guid exerciceClotureId, Guid exerciceSuivantId, Guid axeClotureId, IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurDonneesEcritureAnalytique fournisseurDonneesEcritureAnalytique)
        {
            var br = new BusinessResult<Axe>();

            //avec l'axeClotureId on récupère l'axe de l'exercice CLOTURE pour avoir son code
            var brAxeCloture = fournisseurDonneesEcriture.DonnerAxeAnalytique(dossierId, exerciceClotureId, axeClotureId);
            br.Merge(brAxeCloture);
            if (br.IsSuccess && brAxeCloture.Value != null)
            {
                //on récupère l'axe correspondant au code de l'axe de l'exercice cloture sur l'exercice n + 1
                br = fournisseurDonneesEcritureAnalytique.DonnerAxeAnalytique(dossierId, exerciceSuivantId, brAxeCloture.Value.Code);
                if (br.IsSuccess && br.Value == null)
                {
                    //on réalise un report de l'axe de l'exercice cloture sur l'exercice n+1
                    var brReportAxe = fournisseurDonneesEcritureAnalytique.ReporterAxeSurN1(dossierId, exerciceClotureId, axeClotureId, exerciceSuivantId);
                    br.Merge(brReportAxe);
                    if (br.IsSuccess)
                    {
                        br.Value = brReportAxe.Value;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Permet d'obtenir l'activité pour l'exercice suivant
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceClotureId">identifiant de l'exercice de clôture</param>
        /// <param name="exerciceSuivantId">identifiant de l'exercice suivant</param>
        /// <param name="axeClotureId">axe de clôture de l'activité de l'exercice de clôture</param>
        /// <param name="activiteClotureId">identifiant de l'activité de clôture</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="fournisseurDonneesEcritureAnalytique">fournisseur de données écriture analytique</param>
        /// <returns>busines result avec activité</returns>
        private static BusinessResult<Activite> ObtenirActiviteExerciceSuivant(Guid dossierId, Guid exerciceClotureId, Guid exerciceSuivantId, Guid axeClotureId, Guid activiteClotureId, 
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurDonneesEcritureAnalytique fournisseurDonneesEcritureAnalytique)
        {
            var br = new BusinessResult<Activite>();

            //avec l'activiteClotureId on récupère l'activité (de l'axeClotureId) de l'exercice CLOTURE pour avoir son code
            var brActiviteCloture = fournisseurDonneesEcriture.DonnerActiviteAnalytique(dossierId, exerciceClotureId, axeClotureId, activiteClotureId);
            br.Merge(brActiviteCloture);
            if (br.IsSuccess && brActiviteCloture.Value != null)
            {
                //on récupère l'activité correspondant au code de l'activité de l'exercice cloture sur l'exercice n + 1
                br = fournisseurDonneesEcritureAnalytique.DonnerActiviteAnalytique(dossierId, exerciceSuivantId, brActiviteCloture.Value.CodeActivite);
                if (br.IsSuccess && br.Value == null)
                {
                    //on réalise un report de l'activité de l'exercice cloture sur l'exercice n+1
                    var brReportActivite = fournisseurDonneesEcritureAnalytique.ReporterActiviteSurN1(dossierId, exerciceClotureId, axeClotureId, activiteClotureId, exerciceSuivantId);
                    br.Merge(brReportActivite);
                    if (br.IsSuccess)
                    {
                        br.Value = brReportActivite.Value;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Permet d'obtenir la quantité pour l'exercice suivant
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceClotureId">identifiant de l'exercice de clôture</param>
        /// <param name="exerciceSuivantId">identifiant de l'exercice suivant</param>
        /// <param name="quantiteClotureId">identifiant de la quantité de clôture</param>
        /// <param name="estReportQuantiteTraite">indique si le report des quantités doit être traité</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="fournisseurDonneesEcritureAnalytique">fournisseur de données écriture analytique</param>
        /// <returns>busines result avec quantité</returns>
        private static BusinessResult<Quantite> ObtenirQuantiteExerciceSuivant(Guid dossierId, Guid exerciceClotureId, Guid exerciceSuivantId, Guid quantiteClotureId, bool estReportQuantiteTraite,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurDonneesEcritureAnalytique fournisseurDonneesEcritureAnalytique)
        {
            var br = new BusinessResult<Quantite>();
            //avec la qteClotureId on récupère la quantité de l'exercice CLOTURE pour avoir son code
            var brQuantiteCloture = fournisseurDonneesEcriture.DonnerQuantiteAnalytique(dossierId, exerciceClotureId, quantiteClotureId);
            br.Merge(brQuantiteCloture);
            if (br.IsSuccess && brQuantiteCloture.Value != null)
            {
                if (estReportQuantiteTraite)
                {
                    // When quantities are processed, the quantity's carry-over target is resolved
                    // first through a recursive call with the flag off, which prevents chaining
                    // further. If that finds nothing, the lookup falls back to the quantity's own
                    // code.
                    if (brQuantiteCloture.Value.QuantiteReportId.HasValue)
                    {
                        br = ObtenirQuantiteExerciceSuivant(dossierId, exerciceClotureId, exerciceSuivantId, brQuantiteCloture.Value.QuantiteReportId.Value, false, fournisseurDonneesEcriture, fournisseurDonneesEcritureAnalytique);
                        if (br.IsSuccess && br.Value == null)
                        {
                            //on récupère la qte correspondante à la qte de l'exercice cloture sur l'exercice n + 1 avec le code
                            br = fournisseurDonneesEcritureAnalytique.DonnerQuantiteAnalytique(dossierId, exerciceSuivantId, brQuantiteCloture.Value.Code);
                        }
                    }
                    else
                    {
                        //on récupère la qté correspondante à la qté de l'exercice cloture sur l'exercice n + 1 avec le code
                        br = fournisseurDonneesEcritureAnalytique.DonnerQuantiteAnalytique(dossierId, exerciceSuivantId, brQuantiteCloture.Value.Code);
                    }
                }
                else
                {
                    //on récupère la qté correspondante à la qté de l'exercice cloture sur l'exercice n + 1 avec le code
                    br = fournisseurDonneesEcritureAnalytique.DonnerQuantiteAnalytique(dossierId, exerciceSuivantId, brQuantiteCloture.Value.Code);
                }
                
                // Whatever path was taken, a quantity still not found is copied from the closing
                // year into the next year.
                if (br.IsSuccess && br.Value == null)
                {
                    //on réalise un report de la qté de l'exercice cloture sur l'exercice n+1
                    var brReportQte = fournisseurDonneesEcritureAnalytique.ReporterQuantiteSurN1(dossierId, exerciceClotureId, brQuantiteCloture.Value.Id, exerciceSuivantId);
                    br.Merge(brReportQte);
                    if (br.IsSuccess)
                    {
                        br.Value = brReportQte.Value;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// permet de définir le numéro d'ordre des mouvements prints
        /// </summary>
        /// <param name="ecritureAN">écriture</param>
        /// <param name="dicoCompteATraiter">dictionnaire des compte à traiter</param>
        public static void DefinirNumeroOrdreListeMouvementAN(Ecriture ecritureAN, Dictionary<Guid, Compte> dicoCompteATraiter)
        {
            //On positionne le numéro d'ordre sur les mouvements
            int numOrdre = 1;
            // Lines are numbered from 1, ordered by account number, then date, then label. Every
            // line's account must be a key of the dictionary, or the indexer throws.
            foreach (var mouvement in ecritureAN.ListeMouvement.OrderBy(m => dicoCompteATraiter[m.MvtInfosBase.CompteId].CompteInfosBase.Compte)
                .ThenBy(m => m.MvtInfosBase.DatePiece).ThenBy(m => m.MvtInfosSaisie.Libelle))
            {
                mouvement.MvtInfosBase.NoOrdre = numOrdre;
                numOrdre++;
            }
        }

        /// <summary>
        /// Génère l'écriture de résultats pour le compte mouvement passé en paramètre
        /// </summary>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="journalResultat">journal des résultats</param>
        /// <param name="dateDebutExerciceSuivant">date de début d'exercice suivant</param>
        /// <returns>Retourne l'écriture de résultat</returns>
        public static BusinessResult<Ecriture> GenererEcritureResultats(IFournisseurDonneesEcriture fournisseurDonneesEcriture, Journal journalResultat, DateTime dateDebutExerciceSuivant)
        {
            var br = new EcritureRulesManager().InitialiserEcriture(fournisseurDonneesEcriture, journalResultat.DossierId, journalResultat.ExerciceId,
                journalResultat.Id, dateDebutExerciceSuivant, EcritureRules.CollaborateurTRANX, ProvenanceEcriture.TraitementPeriodique);
            if (br.IsSuccess && br.Value != null)
            {
                br.Value.EcritureInfosComplementaire.DateCreation = dateDebutExerciceSuivant;
                // Fiscal, gestion and mixte/conservatoire result entries get orders 4, 5 and 6.
                // Any other class leaves the initial order.
                switch (journalResultat.ClasseEcriture)
                {
                    case ClasseEcriture.Fiscale:
                        br.Value.EcritureInfosComplementaire.NoOrdre = 4;
                        break;
                    case ClasseEcriture.Gestion:
                        br.Value.EcritureInfosComplementaire.NoOrdre = 5;
                        break;
                    case ClasseEcriture.Mixte:
                        br.Value.EcritureInfosComplementaire.NoOrdre = 6;
                        break;
                    default:
                        break;
                }
                br.Value.EcritureInfosComplementaire.EstModifiable = false;
                br.Value.EcritureInfosComplementaire.SiteCreation = EcritureRules.SiteCreationTRANX;
                br.Value.EcritureInfosSaisie.TypeDocument = TypeDocument.Resultat;
                // The label shows the month and year of the day before the next year starts, i.e.
                // the closing year's last month.
                br.Value.EcritureInfosBase.Libelle = ApplicationResources.Instance.GetString(RESX + ".LibelleEcritureResultats", dateDebutExerciceSuivant.AddDays(-1).ToString("MM/yyyy"));
            }
            return br;
        }

        /// <summary>
        /// Génère le mouvement de résultats pour le compte mouvement passé en paramètre
        /// </summary>
        /// <param name="ecritureResultats">écriture résultat</param>
        /// <param name="mouvementBeneficeOuPerte">mouvement de bénéfice ou perte</param>
        /// <param name="classeEcriture">classe d'écriture du mouvement résultat</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="ecritureRulesManager">manager rules écriture</param>
        /// <returns>Retourne le mouvement de résultat</returns>
        public static BusinessResult<Mouvement> GenererMouvementResultats(Ecriture ecritureResultats, Mouvement mouvementBeneficeOuPerte, ClasseEcriture classeEcriture,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager)
        {
            SensMontant sensMontant;
            decimal montant;
            // The result line reverses the profit or loss line on the same account, with the same
            // date and label.
            EcritureRules.DonnerContrePassation(mouvementBeneficeOuPerte.MvtInfosBase.MontantDebit, mouvementBeneficeOuPerte.MvtInfosBase.MontantCredit, out montant, out sensMontant);
            var br = ecritureRulesManager.InitialiserMouvement(ecritureResultats,
                fournisseurDonneesEcriture, mouvementBeneficeOuPerte.MvtInfosBase.CompteId, montant, sensMontant, false);
            if (br.IsSuccess && br.Value != null)
            {
                br.Value.MvtInfosBase.DatePiece = mouvementBeneficeOuPerte.MvtInfosBase.DatePiece;
                br.Value.MvtInfosBase.ClasseEcriture = classeEcriture;
                br.Value.MvtInfosComplementaire.DateOrigine = br.Value.MvtInfosBase.DatePiece;
                br.Value.MvtInfosComplementaire.EstModifiable = false;
                br.Value.MvtInfosSaisie.Libelle = mouvementBeneficeOuPerte.MvtInfosSaisie.Libelle;
            }
            return br;
        }

        /// <summary>
        /// Méthode permettant de générer les mouvements AN contrepartie de type ResultatComptable
        /// </summary>
        /// <param name="ecritureResultats">écriture AN</param>
        /// <param name="soldeCreditCumul"> solde créditeur contenant le cumul de tous les soldes des mouvements bilan à retirer</param>
        /// <param name="classeEcriture">classe des mouvements</param>
        /// <param name="compteVariationCapital">compte de variation de capital</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données des écritures</param>
        /// <param name="ecritureRulesManager">business crée en amont pour des raisons de perf</param>
        /// <returns>business result contenant l'écriture</returns>
        public static BusinessResult GenererMouvementResultatsContrepartie(Ecriture ecritureResultats, decimal soldeCreditCumul, ClasseEcriture classeEcriture, Compte compteVariationCapital,
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager)
        {
            var br = new BusinessResult();
            decimal montant;
            SensMontant sensMontant;
            // Same inversion as for the opening-balance counterpart: a positive credit cumul gives
            // a Credit line on the capital-variation account. Unlike the AN version, a line is
            // created even when the amount is 0.
            CalculerSoldeMontant(0, 0, soldeCreditCumul, 0, out montant, out sensMontant);
            var brMvt = ecritureRulesManager.InitialiserMouvement(ecritureResultats,
               fournisseurDonneesEcriture, compteVariationCapital.Id, montant, sensMontant, false);
            br.Merge(brMvt);
            if (br.IsSuccess && brMvt.Value != null)
            {
                brMvt.Value.MvtInfosBase.DatePiece = ecritureResultats.EcritureInfosBase.DatePiece;
                brMvt.Value.MvtInfosBase.ClasseEcriture = classeEcriture;
                brMvt.Value.MvtInfosComplementaire.EstModifiable = false;
                brMvt.Value.MvtInfosSaisie.Libelle = compteVariationCapital.CompteInfosExercice.Libelle;
            }
            return br;
        }

        /// <summary>
        /// permet de déterminer si la génération de résultat sur FiscalGestion est forcée
        /// </summary>
        /// <param name="listeMouvementANPerteOuBenefice">liste des mouvements an du dossier résultat</param>
        /// <param name="dicoClasseEcritureJournalResultats">dictionnaire avec les journaux de l'exercice suivant</param>
        /// <returns>Retourne true si la génération est forcée, false sinon</returns>
        public static bool EstGenerationResultatSurFiscalGestionForcee(List<Mouvement> listeMouvementANPerteOuBenefice, Dictionary<ClasseEcriture, Journal> dicoClasseEcritureJournalResultats)
        {
            var estGenerationResultatSurFiscalGestionForcee = false;
            // Forcing only happens when every profit/loss line is mixte and there is no mixte
            // result journal but both fiscal and gestion journals exist. An empty list satisfies
            // All, so it also forces the generation when the journal conditions hold.
            if (listeMouvementANPerteOuBenefice.All(m => m.MvtInfosBase.ClasseEcriture == ClasseEcriture.Mixte) &&
                !dicoClasseEcritureJournalResultats.ContainsKey(ClasseEcriture.Mixte) &&
                dicoClasseEcritureJournalResultats.ContainsKey(ClasseEcriture.Fiscale) &&
                dicoClasseEcritureJournalResultats.ContainsKey(ClasseEcriture.Gestion))
            {
                estGenerationResultatSurFiscalGestionForcee = true;
            }
            return estGenerationResultatSurFiscalGestionForcee;
        }

        /// <summary>
        /// Permet de générer une écriture extourne (type ANO) puis l'enregistrer en base dans la table des écritures
        /// </summary>
        /// <param name="ecritureAExtourner">écriture à extourner</param>
        /// <param name="exerciceSuivant">identifiant de l'exercice suivant</param>
        /// <param name="typeExtourne">type d'extourne</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <returns>Retourne une écriture extourne</returns>
        public static BusinessResult<Ecriture> GenererEcritureExtourne(Ecriture ecritureAExtourner, Exercice exerciceSuivant, TypeExtourne? typeExtourne,
             IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var br = new EcritureRulesManager().InitialiserEcriture(fournisseurDonneesEcriture, ecritureAExtourner.DossierId, exerciceSuivant.Id,
                ecritureAExtourner.EcritureInfosBase.JournalId, ObtenirDateEcritureExtourne(exerciceSuivant, typeExtourne),
                 EcritureRules.CollaborateurTREXT, ProvenanceEcriture.EcritureDExtourne);
            if (br.IsSuccess && br.Value != null)
            {
                // The creation date is always the next year's start, even when the reversal is
                // dated later. Unlike closing entries, the reversal stays editable.
                br.Value.EcritureInfosComplementaire.DateCreation = exerciceSuivant.DtDeb;
                br.Value.EcritureInfosComplementaire.EstModifiable = true;
                br.Value.EcritureInfosComplementaire.SiteCreation = EcritureRules.SiteCreationTREXT;
                br.Value.EcritureInfosSaisie.TypeDocument = TypeDocument.Extourne;
                br.Value.EcritureInfosBase.Libelle = ecritureAExtourner.EcritureInfosBase.Libelle;
                br.Value.EcritureInfosBase.CompteContrepartieId = ecritureAExtourner.EcritureInfosBase.CompteContrepartieId;
                br.Value.EcritureInfosComplementaire.OrigineEcriture = ecritureAExtourner.EcritureInfosComplementaire.OrigineEcriture;
                br.Value.EcritureInfosComplementaire.NoOrdre = ecritureAExtourner.EcritureInfosComplementaire.NoOrdre;
            }
            return br;
        }

        /// <summary>
        /// Permet d'obtenir la date d'extourne de l'écriture
        /// </summary>
        /// <param name="exerciceSuivant">exercice suivant</param>
        /// <param name="typeExtourne">type d'extourne</param>
        /// <returns>Retourne la date d'extourne en fonction du type extourne</returns>
        private static DateTime ObtenirDateEcritureExtourne(Exercice exerciceSuivant, TypeExtourne? typeExtourne)
        {
            // Without a type, or with an unknown one, the reversal is dated on the first day of
            // the next year. "Et" gives the second day and "Fait" gives the last day.
            var dateExtourne = exerciceSuivant.DtDeb;
            if (typeExtourne.HasValue)
            {
                switch (typeExtourne.Value)
                {
                    case TypeExtourne.PremierJourPeriode:
                        dateExtourne = exerciceSuivant.DtDeb;
                        break;
                    case TypeExtourne.Et:
                        dateExtourne = exerciceSuivant.DtDeb.AddDays(1);
                        break;
                    case TypeExtourne.DernierJourPeriode:
                        dateExtourne = exerciceSuivant.DtFin;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                dateExtourne = exerciceSuivant.DtDeb;
            }
            return dateExtourne;
        }

        /// <summary>
        /// Permet d'initialiser le mouvement extourné à partir du mouvement passé en paramètre
        /// </summary>
        /// <param name="ecritureExtourne">écriture extourne</param>
        /// <param name="mouvementAExtourner">mouvement à extourner</param>
        /// <param name="listeTVAExo">liste des TVAExo de l'exercice N+1</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <param name="fournisseurDonneesEcritureAnalytique">fournisseur de données écriture analytique</param>
        /// <param name="ecritureRulesManager">business Crée en amont pour des raisons de perf</param>
        /// <returns>Retourne un mouvement extourné</returns>
        public static BusinessResult<Mouvement> GenererMouvementExtourne(Ecriture ecritureExtourne, Mouvement mouvementAExtourner, List<TVAExo> listeTVAExo, 
            IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurDonneesEcritureAnalytique fournisseurDonneesEcritureAnalytique,
            EcritureRulesManager ecritureRulesManager)
        {
            SensMontant sensMontant;
            decimal montant;
            EcritureRules.DonnerContrePassation(mouvementAExtourner.MvtInfosBase.MontantDebit, mouvementAExtourner.MvtInfosBase.MontantCredit, out montant, out sensMontant);
            var br = ecritureRulesManager.InitialiserMouvement(ecritureExtourne, fournisseurDonneesEcriture, mouvementAExtourner.MvtInfosBase.CompteId, montant, sensMontant, false);
            if (br.IsSuccess && br.Value != null)
            {
                br.Value.MvtInfosComplementaire.EstModifiable = true;
                br.Value.MvtInfosSaisie.Libelle = mouvementAExtourner.MvtInfosSaisie.Libelle;
                br.Value.MvtInfosSaisie.Numero = mouvementAExtourner.MvtInfosSaisie.Numero;
                br.Value.MvtInfosTVA.TVAId = mouvementAExtourner.MvtInfosTVA.TVAId;
                br.Value.MvtInfosTVA.TauxTVA = mouvementAExtourner.MvtInfosTVA.TauxTVA;
                br.Value.MvtInfosTVA.TypeMouvementTVA = mouvementAExtourner.MvtInfosTVA.TypeMouvementTVA;
                br.Value.MvtInfosSaisie.Date1 = mouvementAExtourner.MvtInfosSaisie.Date1;
                br.Value.MvtInfosSaisie.Date2 = mouvementAExtourner.MvtInfosSaisie.Date2;
                br.Value.MvtInfosSaisie.Quantite1 = mouvementAExtourner.MvtInfosSaisie.Quantite1;
                br.Value.MvtInfosSaisie.Quantite2 = mouvementAExtourner.MvtInfosSaisie.Quantite2;
                // The TVA account is corrected before the analytics are carried over. Quantity
                // codes are processed with their carry-over links, because the flag passed here is
                // true.
                br.Merge(MettreAJourCorrespCodeTVACompteMvtTVA(ecritureExtourne, br.Value, listeTVAExo, fournisseurDonneesEcriture));
                br.Merge(ReporterAnalytique(mouvementAExtourner.MvtInfosBase.ExerciceId, mouvementAExtourner.ListeAffectationAnalytique, br.Value, true, fournisseurDonneesEcriture, 
                    fournisseurDonneesEcritureAnalytique));
            }
            return br;
        }

        /// <summary>
        /// Permet de modifier le compte TVA pour un mouvement TVA à répercuter en fonction du compte de correspondance des TVA
        /// </summary>
        /// <param name="ecritureExtourne">écriture extourne</param>
        /// <param name="mouvementExtourne">mouvement extourné</param>
        /// <param name="listeTVAExo">liste des TVAExo de l'exercice N+1</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données écriture</param>
        /// <returns>Retourne business message</returns>
        private static BusinessResult MettreAJourCorrespCodeTVACompteMvtTVA(Ecriture ecritureExtourne, Mouvement mouvementExtourne, 
            List<TVAExo> listeTVAExo, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
        {
            var br = new BusinessResult();
            // Only tax-account lines whose next-year TVA code points to a different account get
            // moved. The change is only applied once the journal and both accounts are found, and
            // it comes with a warning naming them so the user sees the redirect.
            if (mouvementExtourne.MvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.CompteTaxe)
            {
                var tvaExo = listeTVAExo.FirstOrDefault(t => t.TVAId.IsEqual(mouvementExtourne.MvtInfosTVA.TVAId));
                if (tvaExo != null && !tvaExo.CompteId.IsEqual(mouvementExtourne.MvtInfosBase.CompteId))
                {
                    var brJournal = fournisseurDonneesEcriture.DonnerJournal(ecritureExtourne.DossierId, ecritureExtourne.EcritureInfosBase.ExerciceId, ecritureExtourne.EcritureInfosBase.JournalId);
                    br.Merge(brJournal);
                    if (br.IsSuccess && brJournal.Value != null)
                    {
                        //On récupère le compte d'origine (mouvement d'extourne) et le nouveau compte (compte taxe associé au code tva de l'exercice n+1) 
                        // pour les infos de l'avertissement qui va suivre
                        var brCompteOrigine = fournisseurDonneesEcriture.DonnerCompte(ecritureExtourne.DossierId, ecritureExtourne.EcritureInfosBase.ExerciceId,
                            mouvementExtourne.MvtInfosBase.CompteId, NiveauContenuCompte.InformationsExerciceAvecPlanComptable);
                        br.Merge(brCompteOrigine);
                        if (br.IsSuccess && brCompteOrigine.Value != null)
                        {
                            var brCompteDestination = fournisseurDonneesEcriture.DonnerCompte(ecritureExtourne.DossierId, ecritureExtourne.EcritureInfosBase.ExerciceId,
                                tvaExo.CompteId, NiveauContenuCompte.InformationsExerciceAvecPlanComptable);
                            br.Merge(brCompteDestination);
                            if (br.IsSuccess && brCompteDestination.Value != null)
                            {
                                mouvementExtourne.MvtInfosBase.CompteId = tvaExo.CompteId;
                                br.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, RESX + ".GenerationExtourneModificationCompte",
                                    brJournal.Value.Code, ecritureExtourne.EcritureInfosBase.DatePiece.ToShortDateString(), ecritureExtourne.EcritureInfosBase.NoPiece,
                                    brCompteOrigine.Value.CompteInfosBase.Compte, brCompteDestination.Value.CompteInfosBase.Compte);
                            }
                        }
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Permet de récupérer le numéro de compte transformé par rapport aux numéros anciens et nouveaux reçus en paramètre
        /// </summary>
        /// <param name="numeroCompte">numéro de compte</param>
        /// <param name="longueurCompteDossier">longueur du compte</param>
        /// <param name="listeCptTransfExtourne">liste numéro ancien/nouveau</param>
        /// <returns>retourner un numéro de compte en fonction anciens et nouveaux reçu</returns>
        public static string ObtenirNumeroCompteTransforme(string numeroCompte, short longueurCompteDossier, List<CptTransfExtourne> listeCptTransfExtourne)
        {
            string numeroCompteTransforme = null;
            CptTransfExtourne corrCompte = null;
            //Récupération de l'ancien/nouveau pour le compte dont la longueur correspond (avec le longueur correspondant à la longueur paramétrée sur le dossier)
            corrCompte = listeCptTransfExtourne.Where(c => Object.Equals(CompteRules.MettreAJourLongueurCompte(c.AncienCompte, longueurCompteDossier), numeroCompte) && !c.EstRadical).FirstOrDefault();
            if (corrCompte != null)
            {
                numeroCompteTransforme = corrCompte.NouveauCompte;
            }
            else
            {
                //Récupération de l'ancien/nouveau pour le compte radical et le reste du compte sera le suffixe apr défaut.
                corrCompte = listeCptTransfExtourne.Where(c => numeroCompte.StartsWith(c.AncienCompte, StringComparison.OrdinalIgnoreCase) && c.EstRadical).FirstOrDefault();
                if (corrCompte != null)
                {
                    // Only the radical prefix is substituted; the rest of the number is kept.
                    // Null is returned when nothing matches.
                    numeroCompteTransforme = corrCompte.NouveauCompte + numeroCompte.Substring(corrCompte.AncienCompte.Length);
                }
            }
            return numeroCompteTransforme;
        }

        /// <summary>
        /// Alimente le dictionnaire, pour la classe d'écriture passé en paramètre, en utilisant le mouvement passé en paramètre
        /// pour cumuler à partir de son solde credit
        /// </summary>
        /// <param name="dicoClasseEcritureSoldeMontantCredit">dico classe écriture solde montant credit</param>
        /// <param name="classeEcriture">classe écriture</param>
        /// <param name="soldeCreditACumuler">solde crédit à cumuler</param>
        public static void AlimenterDicoClasseEcritureSoldeMontantCredit(Dictionary<ClasseEcriture, decimal> dicoClasseEcritureSoldeMontantCredit,
            ClasseEcriture classeEcriture, decimal soldeCreditACumuler)
        {
            if (!dicoClasseEcritureSoldeMontantCredit.ContainsKey(classeEcriture))
            {
                dicoClasseEcritureSoldeMontantCredit.Add(classeEcriture, 0);
            }

            // A missing class starts at 0, so the first cumul on a class simply stores its value.
            dicoClasseEcritureSoldeMontantCredit[classeEcriture] += soldeCreditACumuler;
        }

        /// <summary>
        /// Alimente le dictionnaire, pour la classe d'écriture passé en paramètre, en utilisant le mouvement passé en paramètre
        /// pour cumuler à partir de son solde credit
        /// </summary>
        /// <param name="dicoClasseEcritureSoldeMontantCredit">dico classe écriture solde montant credit</param>
        /// <param name="classeEcriture">classe écriture</param>
        /// <param name="mouvementACumuler">mouvement à cumuler</param>
        public static void AlimenterDicoClasseEcritureSoldeMontantCredit(Dictionary<ClasseEcriture, decimal> dicoClasseEcritureSoldeMontantCredit,
                ClasseEcriture classeEcriture, Mouvement mouvementACumuler)
        {
            // The line's signed credit balance is cumulated: a debit line lowers the total and a
            // credit line raises it.
            AlimenterDicoClasseEcritureSoldeMontantCredit(dicoClasseEcritureSoldeMontantCredit, classeEcriture, ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(mouvementACumuler.MvtInfosBase.MontantDebit, mouvementACumuler.MvtInfosBase.MontantCredit, SensMontant.Credit));
        }

        /// <summary>
        /// Alimente le dictionnaire, pour la classe d'écriture passé en paramètre, en utilisant le mouvement passé en paramètre
        /// pour cumuler à partir de son solde credit
        /// </summary>
        /// <param name="dicoClasseEcritureCumulQuantite">dico classe écriture cumul quantite</param>
        /// <param name="classeEcriture">classe écriture</param>
        /// <param name="mouvementACumuler">mouvement à cumuler</param>
        /// <param name="typeAutreDonneeCpt">type autre donnnée compte</param>
        public static void AlimenterDicoClasseEcritureCumulQuantite(Dictionary<ClasseEcriture, decimal> dicoClasseEcritureCumulQuantite,
            ClasseEcriture classeEcriture, Mouvement mouvementACumuler, TypeAutreDonneeCpt typeAutreDonneeCpt)
        {
            if (!dicoClasseEcritureCumulQuantite.ContainsKey(classeEcriture))
            {
                dicoClasseEcritureCumulQuantite.Add(classeEcriture, 0);
            }

            // Only Qte1 and Qte2 are summed, and a null quantity counts as 0. Other types still
            // create a 0 entry for the class.
            switch (typeAutreDonneeCpt)
            {
                case TypeAutreDonneeCpt.Quantite1:
                    dicoClasseEcritureCumulQuantite[classeEcriture] += mouvementACumuler.MvtInfosSaisie.Quantite1 ?? 0;
                    break;
                case TypeAutreDonneeCpt.Quantite2:
                    dicoClasseEcritureCumulQuantite[classeEcriture] += mouvementACumuler.MvtInfosSaisie.Quantite2 ?? 0;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Permet d'obtenir le solde créditeur des deux classes fiscale et mixte
        /// </summary>
        /// <param name="dicoClasseEcritureSoldeCredit">dico classe écriture solde crédit</param>
        /// <param name="classeEcritureACumuler">classe écriture à cumuler (fiscale ou gestion)</param>
        /// <returns>Retourne le solde créditeur des deux classes fiscale et mixte</returns>
        public static decimal ObtenirSoldeCreditAvecMixte(Dictionary<ClasseEcriture, decimal> dicoClasseEcritureSoldeCredit, ClasseEcriture classeEcritureACumuler)
        {
            var soldeCredit = 0m;
            // The mixte total is always included, because mixte lines count towards both the
            // fiscal and the gestion result. A missing class counts as 0.
            soldeCredit = ObtenirSoldeCredit(dicoClasseEcritureSoldeCredit, ClasseEcriture.Mixte);
            soldeCredit += ObtenirSoldeCredit(dicoClasseEcritureSoldeCredit, classeEcritureACumuler);
            return soldeCredit;
        }

        /// <summary>
        /// Permet d'obtenir le solde créditeur de la classe fiscale, gestion, mixte ou conservatoire
        /// </summary>
        /// <param name="dicoClasseEcritureSoldeCredit">dico classe écriture solde crédit</param>
        /// <param name="classeEcriture">classe écriture pour laquelle on souhaite obtenir le solde</param>
        /// <returns>Retourne le solde créditeur de la classe désirée</returns>
        public static decimal ObtenirSoldeCredit(Dictionary<ClasseEcriture, decimal> dicoClasseEcritureSoldeCredit, ClasseEcriture classeEcriture)
        {
            var soldeCredit = 0m;
            if (dicoClasseEcritureSoldeCredit.ContainsKey(classeEcriture))
            {
                soldeCredit = dicoClasseEcritureSoldeCredit[classeEcriture];
            }
            return soldeCredit;
        }

        /// <summary>
        /// méthode permettant de calculer le montant du solde à partir du montant debit a obtenir et montant credit à obtenir
        /// </summary>
        /// <param name="montantDebitCourant">montant debit courant</param>
        /// <param name="montantCreditCourant">montant credit courant</param>
        /// <param name="montantDebitAObtenir">montant debit à obtenir</param>
        /// <param name="montantCreditAObtenir">montant credit à obtenir</param>
        /// <param name="montantSolde">montant du solde renvoyé</param>
        /// <param name="sensMontantSolde">sens du montant du solde</param>
        private static void CalculerSoldeMontant(decimal? montantDebitCourant, decimal? montantCreditCourant, decimal? montantDebitAObtenir, decimal? montantCreditAObtenir, out decimal montantSolde, out SensMontant sensMontantSolde)
        {
            montantSolde = 0;
            sensMontantSolde = SensMontant.Credit;
            // The "current" amounts are subtracted from the target amounts before the balance is
            // computed. For example, debit 0, credit 500 with current credit 200 gives a
            // credit-side difference of 300.
            var montantDebitASoustraire = (montantDebitAObtenir ?? 0) - (montantDebitCourant ?? 0);
            var montantCreditASoustraire = (montantCreditAObtenir ?? 0) - (montantCreditCourant ?? 0);
            //En fonction du sens normal du compte, on détermine le montant ainsi que le sens du montant du solde
            var montantSoldePositif = ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(montantDebitASoustraire, montantCreditASoustraire, SensMontant.Credit);
            // A zero balance is reported as Credit with amount 0. Callers test the amount, not the
            // direction, to skip it.
            if (montantSoldePositif >= 0)
            {
                montantSolde = montantSoldePositif;
                sensMontantSolde = SensMontant.Credit;
            }
            else
            {
                //si le solde est négatif, on doit multiplier par -1 pour avoir un solde positif
                montantSolde = DecimalHelper.Multiply(montantSoldePositif, -1);
                sensMontantSolde = SensMontant.Debit;
            }
        }

        /// <summary>
        /// permet d'obtenir la liste des balances d'un compte en regroupant les balances des classes fiscale, gestion et mixte
        /// en regroupant les balances devant l'être
        /// </summary>
        /// <param name="listeBalanceSource">liste balance source</param>
        /// <param name="compte">compte concerné</param>
        /// <param name="listeNumeroCompteSoldeANouveauResultatFiscalGestionDifferent">liste des balances ayant un solde résultat N et A nouveau sur une autre classe d'écriture que le "reste" des comptes</param>
        /// <param name="listeNumeroCompteFiscalGestionHorsANouveauResultat">liste des comptes de bilans existants dans le journal résultat avec une classe fiscale ou gestion</param>
        /// <param name="estDossierGestion">indique si le dossier résultat est un dossier de gestion</param>
        /// <param name="migrationVersMixte">migration des dossiers non mixtes vers mixtes (Instruction I.62.176.1 NLGC011)</param>
        /// <returns>Retourne la liste des balances regroupées en fonction de si on est en migration ou non</returns>
        public static HashSet<Balance> ObtenirBalanceCompteRegroupee(List<Balance> listeBalanceSource, Compte compte, List<string> listeNumeroCompteSoldeANouveauResultatFiscalGestionDifferent,
            List<string> listeNumeroCompteFiscalGestionHorsANouveauResultat, bool estDossierGestion, out bool migrationVersMixte)
        {
            // Builds the balances to carry forward for one account. Fiscal and gestion balances
            // each absorb the mixte balance when either of them survives the migration rules;
            // otherwise the mixte balance alone is returned. The set is empty when the account has
            // no balance in the fiscal, gestion or mixte classes.
            HashSet<Balance> listeBalance = new HashSet<Balance>();
            migrationVersMixte = false;

            //on récupère les balances du compte 
            var listeBalanceCompte = listeBalanceSource.Where(b => b.CompteId.IsEqual(compte.Id)).Select(b => b);

            Balance balanceFiscalOut = null;
            Balance balanceGestionOut = null;
            Balance balanceMixteOut = null;

            //Doit-on effectuer la migration par rapport au traitement ?
            migrationVersMixte = TraiterBalanceMigrationVersMixteCompte(listeBalanceCompte, listeNumeroCompteFiscalGestionHorsANouveauResultat.Contains(compte.CompteInfosBase.Compte),
                listeNumeroCompteSoldeANouveauResultatFiscalGestionDifferent.Contains(compte.CompteInfosBase.Compte), estDossierGestion, out balanceFiscalOut, out balanceGestionOut, out balanceMixteOut);
            //on ajoute les balances selon si on doit migre ou non
            if(balanceFiscalOut != null || balanceGestionOut != null)
            {
                // The same mixte balance object is passed to both cumul calls. The fiscal call
                // adds the mixte totals into the fiscal balance, or, when the fiscal balance is
                // null, mutates the mixte balance and returns it relabelled as fiscal. The gestion
                // call can then receive that already mutated object, so changing the order of
                // these two calls changes the figures produced.
                balanceFiscalOut = ObtenirCumulBalances(balanceFiscalOut, balanceMixteOut, ClasseEcriture.Fiscale);
                if (balanceFiscalOut != null)
                {
                    listeBalance.Add(balanceFiscalOut);
                }

                balanceGestionOut = ObtenirCumulBalances(balanceGestionOut, balanceMixteOut, ClasseEcriture.Gestion);
                if (balanceGestionOut != null)
                {
                    listeBalance.Add(balanceGestionOut);
                }
            }
            else if (balanceMixteOut != null)
            {
                listeBalance.Add(balanceMixteOut);
            }
            return listeBalance;
        }

        /// <summary>
        /// Permet de déterminer si on effectue la migration
        /// </summary>
        /// <param name="listeBalanceCompte">liste des balance du compte</param>
        /// <param name="estCompteAvecFiscalGestionHorsANouveauResultat">indique si le compte est dans la liste des comptes de bilan existants dans le journal résultats avec une classe fiscale ou gestion</param>
        /// <param name="estCompteAvecSoldeANouveauResultatFiscalGestionDifferent">indique si le compte est dans la liste des compte à nouveaux existants sur les classes résultats différentes des comptes fiscal et gestion</param>
        /// <param name="estDossierGestion">indique si le dossier résultat est un dossier de gestion</param>
        /// <param name="balanceFiscalOut">out balance fiscal</param>
        /// <param name="balanceGestionOut">out balance gestion</param>
        /// <param name="balanceMixteOut">out balance mixte</param>
        /// <returns>retourner true si on doit effectuer la migration, false sinon</returns>
        private static bool TraiterBalanceMigrationVersMixteCompte(IEnumerable<Balance> listeBalanceCompte, bool estCompteAvecFiscalGestionHorsANouveauResultat, bool estCompteAvecSoldeANouveauResultatFiscalGestionDifferent, bool estDossierGestion,
            out Balance balanceFiscalOut, out Balance balanceGestionOut, out Balance balanceMixteOut)
        {
            // Decides whether the account's balances are merged into the mixte class. The decision
            // depends on the kind of dossier and on the two account lists. The balances passed in
            // are modified in place by the cumul calls.
            var estMigree = false;
            balanceFiscalOut = null;
            balanceGestionOut = null;
            balanceMixteOut = null;

            Balance balanceFiscal = null;
            Balance balanceGestion = null;
            Balance balanceMixte = null;
            Balance balanceFiscalAN = null;
            Balance balanceGestionAN = null;
            Balance balanceMixteAN = null;

            //on récupère les balances par type
            ObtenirBalancesCompte(listeBalanceCompte, out balanceFiscal, out balanceGestion, out balanceMixte, out balanceFiscalAN, out balanceGestionAN, out balanceMixteAN);

            //Si on est sur un dossier gestion ...
            if (estDossierGestion)
            {
                //Règle N° 4
                if (estCompteAvecFiscalGestionHorsANouveauResultat)
                {
                    // Rule 4 applies when the account appears in the result journal with a fiscal
                    // or gestion class. Each class keeps its own identity and only absorbs its own
                    // opening-balance line, so no migration is flagged.
                    balanceFiscal = ObtenirCumulBalances(balanceFiscal, balanceFiscalAN, ClasseEcriture.Fiscale);
                    balanceGestion = ObtenirCumulBalances(balanceGestion, balanceGestionAN, ClasseEcriture.Gestion);
                    balanceMixte = ObtenirCumulBalances(balanceMixte, balanceMixteAN, ClasseEcriture.Mixte);
                }
                else
                {
                    //Règle N° 5
                    if (!estCompteAvecSoldeANouveauResultatFiscalGestionDifferent)
                    {
                        // Rule 5 applies to a gestion dossier whose account has no differing
                        // result/opening class. Any fiscal or gestion figure triggers the
                        // migration, and the fiscal amounts move into mixte. The gestion amounts
                        // are dropped rather than added to mixte, so only the fiscal side is
                        // carried into the merged balance.
                        if (balanceFiscalAN != null || balanceFiscal != null || balanceGestionAN != null || balanceGestion != null)
                        {
                            estMigree = true;
                            balanceMixte = ObtenirCumulBalances(balanceFiscalAN, balanceMixte, ClasseEcriture.Mixte);
                            balanceMixte = ObtenirCumulBalances(balanceFiscal, balanceMixte, ClasseEcriture.Mixte);
                            balanceFiscal = null;
                            balanceGestion = null;
                        }
                    }
                    else
                    {
                        balanceFiscal = ObtenirCumulBalances(balanceFiscal, balanceFiscalAN, ClasseEcriture.Fiscale);
                        balanceGestion = ObtenirCumulBalances(balanceGestion, balanceGestionAN, ClasseEcriture.Gestion);
                    }
                    // Runs for both branches of rule 5, so the mixte opening balance is always
                    // folded into the mixte balance here.
                    balanceMixte = ObtenirCumulBalances(balanceMixte, balanceMixteAN, ClasseEcriture.Mixte);
                }
            }
            //on est sur un dossier facturation
            else
            {
                // A non-gestion dossier is always flagged as migrated. Fiscal and mixte figures,
                // including their opening-balance lines, end up in a single mixte balance, and
                // gestion balances are discarded.
                estMigree = true;
                //cumul solde
                balanceMixte = ObtenirCumulBalances(balanceFiscalAN, balanceMixte, ClasseEcriture.Mixte);
                balanceMixte = ObtenirCumulBalances(balanceFiscal, balanceMixte, ClasseEcriture.Mixte);
                balanceMixte = ObtenirCumulBalances(balanceMixte, balanceMixteAN, ClasseEcriture.Mixte);

                balanceFiscal = null;
                balanceGestion = null;
            }
            balanceFiscalOut = balanceFiscal;
            balanceGestionOut = balanceGestion;
            balanceMixteOut = balanceMixte;

            return estMigree;
        }

        /// <summary>
        /// permet d'obtenir les 6 balances de compte différentes
        /// </summary>
        /// <param name="listeBalanceCompte">liste balance compte</param>
        /// <param name="balanceFiscal"></param>
        /// <param name="balanceGestion"></param>
        /// <param name="balanceMixte"></param>
        /// <param name="balanceFiscalAN"></param>
        /// <param name="balanceGestionAN"></param>
        /// <param name="balanceMixteAN"></param>
        private static void ObtenirBalancesCompte(IEnumerable<Balance> listeBalanceCompte, 
            out Balance balanceFiscal, out Balance balanceGestion, out Balance balanceMixte,
            out Balance balanceFiscalAN, out Balance balanceGestionAN, out Balance balanceMixteAN)
        {
            balanceFiscal = null;
            balanceGestion = null;
            balanceMixte = null;
            balanceFiscalAN = null;
            balanceGestionAN = null;
            balanceMixteAN = null;

            // When several balances share the same class and opening flag, the last one in the
            // enumeration wins and the earlier ones are ignored. Balances in a class other than
            // fiscal, gestion or mixte are skipped.
            foreach (Balance balance in listeBalanceCompte)
            {
                if(balance.EstAN)
                {
                    switch (balance.ClasseEcriId)
                    {
                        case ClasseEcriture.Fiscale:
                            balanceFiscalAN = balance;
                            break;
                        case ClasseEcriture.Gestion:
                            balanceGestionAN = balance;
                            break;
                        case ClasseEcriture.Mixte:
                            balanceMixteAN = balance;
                            break;
                    }
                    continue;
                }
                switch (balance.ClasseEcriId)
                {
                    case ClasseEcriture.Fiscale:
                        balanceFiscal = balance;
                        break;
                    case ClasseEcriture.Mixte:
                        balanceMixte = balance;
                        break;
                    case ClasseEcriture.Gestion:
                        balanceGestion = balance;
                        break;
                }
            }
        }

        /// <summary>
        /// permet de faire un cumul entre 2 balances
        /// </summary>
        /// <param name="balance1">balance 1</param>
        /// <param name="balance2">balance 2</param>
        /// <returns>retourner la balance avec le solde cumulé des deux balances</returns>
        private static Balance ObtenirCumulBalances(Balance balance1, Balance balance2, ClasseEcriture classeEcriture)
        {
            //balance1 correspond à la balance déjà positionnée.
            //si non null
            if (balance1 != null)
            {
                //correspond à balance1 alimente avec balance 2 
                //puis correspond à balance1
                CumulerDansBalance(balance1, balance2);
                balance1.ClasseEcriId = classeEcriture;
                return balance1;
            }
            else
            {
                //correspond à balance2 alimente avec balance1
                //puis correspond à balance2
                if (balance2 != null)
                {
                    CumulerDansBalance(balance2, balance1);
                    balance2.ClasseEcriId = classeEcriture;

                    return balance2;
                }
            }
            // Both inputs null gives null, which callers use to mean "no balance for this class".
            return null;
        }

        /// <summary>
        /// Permet de cumuler dans la balance de destination, les montants et les qtés de la balance source
        /// </summary>
        /// <param name="balanceDestination">balance de destination</param>
        /// <param name="balanceSource">balance source</param>
        private static void CumulerDansBalance(Balance balanceDestination, Balance balanceSource)
        {
            // A null source adds nothing, so cumulating with a missing balance is a no-op.
            if (balanceDestination != null && balanceSource != null)
            {
                balanceDestination.CumulCredit += balanceSource.CumulCredit;
                balanceDestination.CumulDebit += balanceSource.CumulDebit;
                balanceDestination.CumulQte1Credit += balanceSource.CumulQte1Credit;
                balanceDestination.CumulQte1Debit += balanceSource.CumulQte1Debit;
                balanceDestination.CumulQte2Credit += balanceSource.CumulQte2Credit;
                balanceDestination.CumulQte2Debit += balanceSource.CumulQte2Debit;
            }
        }
    }
}
