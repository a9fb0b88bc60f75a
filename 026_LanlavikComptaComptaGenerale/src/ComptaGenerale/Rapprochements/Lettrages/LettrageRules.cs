/*
 * Holds the matching (lettrage) rules for ledger movements: which matching methods apply to an
 * account, how a Lettrage is built from its movements, how balances are summed and checked, and
 * how an OD entry is produced to absorb a settlement or exchange gap. Balances here are debit
 * minus credit, so a positive value means a debit excess. CreerEcritureOdEcartLettrage drives the
 * gap path: it resolves the exercise, preferences, journal and gap accounts through the data
 * provider, gets the amount from CalculerSoldeLettrage and posts two opposite movements of that
 * amount. Every member is static and the class shares no mutable state beyond two read-only
 * bounds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Stateless rule set: every method works only on its arguments and the data provider passed
    /// in, so calls can be made in any order.
    /// </summary>
    public static class LettrageRules
    {
        /// <summary>
        /// Splits a flag combination into the individual methods it contains, always yielding them
        /// in the fixed order ParReference, ParNoPiece, ParMontant, Detaille. For example,
        /// ParMontant combined with ParReference yields ParReference then ParMontant. ParNumero is
        /// never yielded, even if set.
        /// </summary>
        public static IEnumerable<MethodeLettrage> ListerMethodesPourLettrage(MethodeLettrage methodes)
        {
            // A flag counts only when all of its bits are present in the combination.
            if (((methodes & MethodeLettrage.ParReference) == MethodeLettrage.ParReference))
            {
                yield return MethodeLettrage.ParReference;
            }

            if (((methodes & MethodeLettrage.ParNoPiece) == MethodeLettrage.ParNoPiece))
            {
                yield return MethodeLettrage.ParNoPiece;
            }

            if (((methodes & MethodeLettrage.ParMontant) == MethodeLettrage.ParMontant))
            {
                yield return MethodeLettrage.ParMontant;
            }

            if (((methodes & MethodeLettrage.Detaille) == MethodeLettrage.Detaille))
            {
                yield return MethodeLettrage.Detaille;
            }
        }

        /// <summary>
        /// Pour déterminer si le lettrage sur le compte passé en paramètre peut s'effectuer avec la méthode renseignée
        /// </summary>
        /// <param name="methode"></param>
        /// <param name="cpt"></param>
        /// <param name="lettrerMvtsGcGi">le lettrage des comptes auxiliaires seuls donne la possibilité de lettrer les mouvements d'un compte auxiliaire lié à un compte de GC/GI actif</param>
        /// <returns></returns>
        public static Boolean EstLettrAutoSurCptPossible(MethodeLettrage methode, Compte cpt, bool lettrerMvtsGcGi)
        {
            bool possible = false;
            // ParNumero and ParReference are allowed on any account, and cpt is not read for them.
            // Every other method is refused on a GC account unless lettrerMvtsGcGi is true. So
            // ParMontant on a GC account with lettrerMvtsGcGi false gives false.
            switch (methode)
            {
                case MethodeLettrage.ParNumero:
                case MethodeLettrage.ParReference:
                    possible = true;
                    break;
                default:
                    // Only this branch reads cpt, so a null account reaches a dereference only for
                    // methods other than ParNumero and ParReference.
                    possible = !cpt.CompteInfosBase.EstCompteGC || lettrerMvtsGcGi;
                    break;
            }
            return possible;
        }

        /// <summary>
        /// Vérifie la cohérence du critère fourni :<br/>
        /// - Nombre de mouvements à rapprocher valide
        /// </summary>
        /// <param name="critereLettrage"></param>
        /// <returns>si le critère fourni est cohérent</returns>
        public static Boolean EstCritereLettrParMontantCoherent(CritereLettrageParMontant critereLettrage)
        {
            // A null criterion is reported as incoherent rather than raising an error.
            Boolean resultat = critereLettrage != null;
            if (resultat)
            {
                // vérifie que nb mvts à rapprocher est dans un intervalle valide
                resultat = critereLettrage.NombreMouvementsARappocher >= NbMvtsARappocherParMontantMin && critereLettrage.NombreMouvementsARappocher <= NbMvtsARappocherParMontantMax;
            }
            return resultat;
        }

        /// <summary>
        /// Derives the partial flag from the movements themselves: any non-zero total, with no
        /// tolerance, makes the matching partial. A total of -0.01 gives EstPartiel true. The
        /// sequence is enumerated here and again by the overload it calls.
        /// </summary>
        public static Lettrage CreerLettrage(Guid dossierId, String codeLettrage, IEnumerable<IMvtLettrage> listeMvtLettrageMontant,
            ModeLettrage modeLettrage, String collaborateur)
        {
            // Zero tolerance is used here, so only an exact balance counts as complete.
            bool estPartiel = !VerifierEquilibreMouvements(listeMvtLettrageMontant);
            return CreerLettrage(
                dossierId,
                codeLettrage,
                listeMvtLettrageMontant,
                modeLettrage,
                collaborateur,
                estPartiel);
        }


        /// <summary>
        /// Permet de créer un lettrage en s'assurant de toutes valeurs dépendantes
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="codeLettrage"></param>
        /// <param name="listeMvtLettrage"></param>
        /// <param name="modeLettrage"></param>
        /// <param name="collaborateur"></param>
        /// <param name="estPartiel"></param>
        public static Lettrage CreerLettrage(Guid dossierId, String codeLettrage, IEnumerable<IMvtLettrage> listeMvtLettrage,
            ModeLettrage modeLettrage, String collaborateur, bool estPartiel)
        {
            // la date valeur est définie à partir des dates de pièces des mouvement en paramètre
            return new Lettrage
            {
                Id = Guid.NewGuid(),
                DossierId = dossierId,
                Collaborateur = collaborateur,
                Code = codeLettrage,
                DateValeur = CalculerDateValeurRules(listeMvtLettrage),
                EstPartiel = estPartiel,
                ListeMvt = listeMvtLettrage.ToList(),
                Mode = modeLettrage
            };
        }

        /// <summary>
        /// Permet de créer un lettrage en s'assurant de toutes valeurs dépendantes
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="codeLettrage"></param>
        /// <param name="listeMvtLettrage"></param>
        /// <param name="modeLettrage"></param>
        /// <param name="collaborateur"></param>
        /// <param name="estPartiel">Si null, sera déduit depuis la méthode d'équilibre mouvements</param>
        /// <returns></returns>
        public static Lettrage CreerLettrage(Guid dossierId, String codeLettrage, IEnumerable<IMvtLettrage> listeMvtLettrage,
            ModeLettrage modeLettrage, String collaborateur, Boolean? estPartiel)
        {
            // A bool argument selects the overload that takes a plain bool, and a five-argument
            // call selects the balance-deducing overload. Neither branch calls this method again.
            return
                estPartiel == null ?
                CreerLettrage(dossierId, codeLettrage, listeMvtLettrage, modeLettrage, collaborateur) : // déduction depuis équilibre des mouvements
                CreerLettrage(dossierId, codeLettrage, listeMvtLettrage, modeLettrage, collaborateur, estPartiel.Value); // valeur déjà déduite
        }

        /// <summary>
        /// Skips movements without a piece date and returns the latest of the rest. Piece dates
        /// 03/01 and 15/01 with one null give 15/01. If no movement has a piece date, Max runs on
        /// an empty sequence and LINQ throws InvalidOperationException.
        /// </summary>
        public static DateTime CalculerDateValeurRules(IEnumerable<IMvtLettrage> listeMvtLettrage)
        {
            return CalculerDateValeur(listeMvtLettrage
                .Where(mvt => mvt.DatePiece != null)
                .Select(mvt => mvt.DatePiece.Value));
        }

        private static DateTime CalculerDateValeur(IEnumerable<DateTime> listeDateTime)
        {
            // Max over DateTime values has no default result, so the caller must supply at least
            // one date.
            return listeDateTime.Max();
        }

        /// <summary>
        /// Permet de vérifier si la somme des mouvements passés en paramètre résulte en un solde nul
        /// </summary>
        /// <param name="listeMvtLettrageMontant"></param>
        /// <returns></returns>
        internal static Boolean VerifierEquilibreMouvements(IEnumerable<IMvtLettrage> listeMvtLettrageMontant)
        {
            // Zero tolerance: only a total of exactly 0 counts as balanced.
            return VerifierEquilibreMouvements(listeMvtLettrageMontant, 0.0m);
        }

        /// <summary>
        /// Permet de vérifier si la somme des mouvements passés en paramètre résulte en un solde nul (à l'écart toléré près)
        /// </summary>
        /// <param name="listeMvtLettrageMontant"></param>
        /// <returns></returns>
        internal static Boolean VerifierEquilibreMouvements(IEnumerable<IMvtLettrage> listeMvtLettrageMontant, Decimal ecartTolere)
        {
            // Reduces to checking that the absolute value of the total does not exceed
            // ecartTolere. With ecartTolere 0.05, a total of -0.03 or 0.05 is balanced and 0.06 is
            // not. A negative tolerance makes both branches impossible, so the result is always
            // false.
            Decimal soldeMouvements = CalculerSoldeMouvements(listeMvtLettrageMontant);

            return (soldeMouvements >= 0.0m && soldeMouvements <= ecartTolere) ||
                   (soldeMouvements < 0.0m && soldeMouvements >= -ecartTolere);
        }

        /// <summary>
        /// Adds up the Solde values. Each Solde is already debit minus credit, as built by
        /// CalculerSoldeLettrageMouvement. Lines of 100 and -100 give 0. Lines of 100 and -80 give
        /// 20, a debit excess. An empty list gives 0.
        /// </summary>
        public static decimal CalculerSoldeMouvements(IEnumerable<IMvtLettrage> listeMvtLettrageMontant)
        {
            decimal soldeMouvements = 0.0m;
            if (!listeMvtLettrageMontant.IsNullOrEmpty())
            {
                foreach (IMvtLettrage mvt in listeMvtLettrageMontant)
                {
                    soldeMouvements += mvt.Solde;
                }
            }
            return soldeMouvements;
        }

        /// <summary>
        /// Same idea in transaction currency: the sum of DebitDevise minus CreditDevise, with a
        /// missing side counted as 0. A null Lettrage or empty list gives 0. The foreach casts each
        /// element to MvtLettrage, so every element must be one.
        /// </summary>
        public static decimal CalculerSoldeDeviseMouvements(Lettrage lettrage)
        {
            decimal resultat = default;
            if (lettrage != null && !lettrage.ListeMvt.IsNullOrEmpty())
            {
                foreach (MvtLettrage mvtLettr in lettrage.ListeMvt)
                {
                    resultat += (mvtLettr.DebitDevise ?? 0) - (mvtLettr.CreditDevise ?? 0);
                }
            }
            return resultat;
        }


        /// <summary>
        /// Checks the Lettrage's own movements only, with zero tolerance. Any gap entry attached to
        /// the Lettrage is not included.
        /// </summary>
        public static bool VerifierEquilibreLettrage(Lettrage lettrage)
        {
            return VerifierEquilibreMouvements(lettrage.ListeMvt, 0.0m);
        }

        /// <summary>
        /// The settlement gap is the plain debit-minus-credit total of the matched movements.
        /// CreerEcritureOdEcartLettrage posts its absolute value on the side that brings the total
        /// back to 0.
        /// </summary>
        public static decimal CalculerSoldeLettrageEcartReglement(Lettrage lettrage)
        {
            return CalculerSoldeMouvements(lettrage.ListeMvt);
        }

        /// <summary>
        /// Computes the exchange gap left after a partial matching by comparing base-amount and
        /// currency-amount column totals. It first includes any gap lines already posted on the
        /// given account.
        /// </summary>
        [Obsolete("V7, ne plus utliliser le montant, utliliser devises à la place")]
        public static decimal CalculerSoldeEcartChangeLettrageDemandeDepuisLettragePartiel(Lettrage lettrage, Guid compteId, Int16 nbDecimalesMontantDeviseBase)
        {
            decimal creditMontantLettrage = 0;
            decimal debitMontantLettrage = 0;

            decimal creditMontantLettrageDevise = 0;
            decimal debitMontantLettrageDevise = 0;

            decimal resultat = 0;

            // on fait la Somme par colonne des colonnes Débit et Crédit, en montant et en devise (fonctionne aussi pour gérer un débit ou crédit nul)
            foreach (MvtLettrage mvt in lettrage.ListeMvt)
            {
                creditMontantLettrage += mvt.Credit ?? 0;
                debitMontantLettrage += mvt.Debit ?? 0;

                creditMontantLettrageDevise += mvt.CreditDevise ?? 0;
                debitMontantLettrageDevise += mvt.DebitDevise ?? 0;
            }

            // on ajoute les lignes d'écritures OD de l'écart de change générées, portant sur le compte en paramètre
            if (lettrage.EcritureEcart != null && !lettrage.EcritureEcart.ListeMouvement.IsNullOrEmpty())
            {
                foreach (Mouvement mvt in lettrage.EcritureEcart.ListeMouvement)
                {
                    // Only gap lines on compteId count. Their base amounts are divided by the
                    // line's exchange rate before being added to the amount columns, while the raw
                    // amounts go to the currency columns.
                    if (GuidHelper.IsEqual(mvt.MvtInfosBase.CompteId, compteId))
                    {
                        debitMontantLettrage += (mvt.MvtInfosBase.MontantDebit ?? 0) / (mvt.MvtInfosComplementaire.TauxChange ?? 0);
                        creditMontantLettrage += (mvt.MvtInfosBase.MontantCredit ?? 0) / (mvt.MvtInfosComplementaire.TauxChange ?? 0);

                        creditMontantLettrageDevise += mvt.MvtInfosBase.MontantCredit ?? 0;
                        debitMontantLettrageDevise += mvt.MvtInfosBase.MontantDebit ?? 0;
                    }
                }
            }

            // The ratio below divides by the currency credit total, so a zero total skips the
            // computation and returns 0.
            if (creditMontantLettrageDevise != 0) // sécurisation qui ne devrait jamais être faut sauf lettrage partiel sans ligne
            {
                // After negation, the result is the amount debit minus the amount credit scaled by
                // the currency debit-to-credit ratio. Example: currency debit 100 and credit 100,
                // amount debit 105 and credit 110 give 1 × 110 − 105 = 5, negated to −5.
                // CreerEcritureOdEcartLettrage then posts 5 on the debit of the account, which
                // brings 105 up to 110.
                resultat = ((debitMontantLettrageDevise / creditMontantLettrageDevise) * creditMontantLettrage) - debitMontantLettrage;
                resultat *= -1;
                // Rounded with ArrondirMontant to the number of decimals of the base currency
                // passed by the caller.
                resultat = resultat.ArrondirMontant(nbDecimalesMontantDeviseBase);
            }
            return resultat;
        }

        /// <summary>
        /// Returns total debits minus total credits of the matched movements, plus the gap lines
        /// already posted on compteId. Debits 200 and credits 190, with a gap line crediting the
        /// account 4, give 200 − 194 = 6.
        /// </summary>
        public static decimal CalculerSoldeEcartChangeLettrageDemandeDepuisEcartDeChange(Lettrage lettrage, Guid compteId)
        {
            decimal montantRglm = 0;
            decimal montantLettrage = 0;

            foreach (MvtLettrage mvt in lettrage.ListeMvt)
            {
                montantRglm += mvt.Debit ?? 0;
                montantLettrage += mvt.Credit ?? 0;
            }

            if (lettrage.EcritureEcart != null && !lettrage.EcritureEcart.ListeMouvement.IsNullOrEmpty())
            {
                foreach (Mouvement mvt in lettrage.EcritureEcart.ListeMouvement)
                {
                    if (GuidHelper.IsEqual(mvt.MvtInfosBase.CompteId, compteId))
                    {
                        montantRglm += mvt.MvtInfosBase.MontantDebit ?? 0;
                        montantLettrage += mvt.MvtInfosBase.MontantCredit ?? 0;
                    }
                }
            }

            return (montantRglm - montantLettrage);
        }

        /// <summary>
        /// Transforme (Ecriture => MvtLettrage)
        /// Permet de transformer un mouvement d'écriture en mouvement de lettrage.
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public static MvtLettrage EcritureVersMvtLettrageTransformation(Ecriture ecriture, Guid compteId)
        {
            // Only the first movement on the given account is converted; other movements of the
            // same entry on that account are ignored.
            Mouvement mouvement = ecriture.ListeMouvement.FirstOrDefault(mvt => GuidHelper.IsEqual(mvt.MvtInfosBase.CompteId, compteId));
            if (mouvement != null)
            {
                // The MvtLettrage keeps the movement Id and a signed Solde. Debit 150 with no
                // credit gives Solde 150. DateDerniereModif is read through .Value, so the entry
                // must have a last-modified date or the Nullable access throws.
                return new MvtLettrage
                {
                    Id = mouvement.Id,
                    Solde = CalculerSoldeLettrageMouvement(mouvement.MvtInfosBase.MontantDebit, mouvement.MvtInfosBase.MontantCredit),
                    DatePiece = ecriture.EcritureInfosBase.DatePiece,
                    DateModification = ecriture.EcritureInfosComplementaire.DateDerniereModif.Value
                };
            }
            // Null signals that the entry has no movement on this account, and callers must handle
            // it.
            return null;
        }

        public static decimal CalculerSoldeLettrageMouvement(decimal? montantDebit, decimal? montantCredit)
        {
            // A missing side counts as 0. Debit null and credit 40 give −40, debit 150 and credit
            // null give 150.
            return (montantDebit ?? 0) - (montantCredit ?? 0);
        }

        /// <summary>
        /// Permet de déterminer le numéro de pièce voire le numéro des mvts à utiliser pour le lettrage<br/>
        /// On lit le numéro du premier mvt.<br/>
        /// Si chaque mvt porte ce numéro (en numéro ou en numéro de pièce) on l'utilise, sinon on prend le numéro de pièce du premier mvt
        /// </summary>
        /// <param name="listeMouvements"></param>
        /// <returns></returns>
        public static String ObtenirNumeroMouvements(List<MvtLettrageAuto> listeMouvements)
        {
            // An empty list returns null.
            String numero = null;

            if (listeMouvements.Count > 0)
            {
                // Only the first movement's Numero is the candidate, trimmed before comparison.
                numero = listeMouvements.First().Numero;

                if (numero != null)
                    numero = numero.Trim();

                // The candidate is kept only if every movement carries it, after trimming and
                // ignoring case, either as Numero or as NumeroPiece. Example: first Numero "F12 ",
                // others with Numero "f12" or NumeroPiece "F12" keeps "F12". One movement with
                // Numero "F13" and NumeroPiece "P7" switches to the first movement's trimmed
                // NumeroPiece, which may itself be null.
                if (numero == null
                    || listeMouvements.Any(mvt => (mvt.Numero == null || numero.CompareTo(mvt.Numero.Trim(), StringComparison.OrdinalIgnoreCase) != 0)
                                     && (mvt.NumeroPiece == null || numero.CompareTo(mvt.NumeroPiece.Trim(), StringComparison.OrdinalIgnoreCase) != 0)))
                {
                    numero = listeMouvements.First().NumeroPiece;

                    if (numero != null)
                        numero = numero.Trim();
                }
            }

            return numero;
        }



        #region Lettrage avec écart

        /// <summary>
        /// Resolves the ids of the debit and credit gap accounts for the gap type by loading, or
        /// creating, each account by number at the exercise level. The second lookup runs only if
        /// the first succeeded with a value. On any failure the unresolved out ids stay null, and
        /// the caller treats that as a missing setting.
        /// </summary>
        private static BusinessResult RecupererIdentifiantsCompteEcartLettrage(Guid dossierId, Guid exerciceId, Int16 tailleNoCompte, IFournisseurDonneesEcritureLettrage fournisseurDonneesEcriture, TypeEcartLettrage typeEcartlettrage, CO_PrefLettrage prefLettrage, out Guid? cptEcartDebitId, out Guid? cptEcartCreditId)
        {
            BusinessResult operationResult = new BusinessResult();
            cptEcartDebitId = null;
            cptEcartCreditId = null;

            String cptEcartDebitString = String.Empty;
            String cptEcartCreditString = String.Empty;

            // The out arguments are passed crossed, so cptEcartCreditString holds the preference's
            // debit account and cptEcartDebitString holds its credit account. The two lookups
            // below cross them back, so cptEcartCreditId ends up as the preference's credit
            // account and cptEcartDebitId as its debit account.
            operationResult.Merge(DonnerCompteEcart(typeEcartlettrage, prefLettrage, tailleNoCompte, out cptEcartCreditString, out cptEcartDebitString));

            if (operationResult.IsSuccess)
            {
                var resultChargerCreerCompteCredit = fournisseurDonneesEcriture.ChargerCreerCompteParNumero(dossierId, exerciceId, cptEcartDebitString, NiveauContenuCompte.Exercice, tailleNoCompte);
                operationResult.Merge(resultChargerCreerCompteCredit);
                if (operationResult.IsSuccess && resultChargerCreerCompteCredit.Value != null)
                {
                    cptEcartCreditId = resultChargerCreerCompteCredit.Value.Id;

                    var resultChargerCreerCompteDebit = fournisseurDonneesEcriture.ChargerCreerCompteParNumero(dossierId, exerciceId, cptEcartCreditString, NiveauContenuCompte.Exercice, tailleNoCompte);
                    operationResult.Merge(resultChargerCreerCompteDebit);
                    if (operationResult.IsSuccess && resultChargerCreerCompteDebit.Value != null)
                    {
                        cptEcartDebitId = resultChargerCreerCompteDebit.Value.Id;
                    }
                }
            }
            return operationResult;
        }

        /// <summary>
        /// Builds the OD entry that clears a matching gap. The steps run in this order: exercise
        /// from the value date, lettrage preferences, gap journal, gap accounts, entry header with
        /// next piece number, base-currency decimals, gap amount, then two opposite movements. Each
        /// step runs only while the accumulated result is still a success.
        /// </summary>
        [Obsolete("V7, ne plus utliliser le montant, utliliser devises à la place")]
        public static BusinessResult<Ecriture> CreerEcritureOdEcartLettrage(IFournisseurDonneesEcritureLettrage fournisseurDonneesEcriture,
                                                                            Guid compteId, String numero, String libelleMvt, Lettrage lettrage,
                                                                            Int16 tailleNoCompte, TypeEcartLettrage typeEcartlettrage,
                                                                            Boolean? estEcartRgltGenereDepuisEcartChange = null,
                                                                            Boolean? estEcartChangeGenereDepuisLettragePartiel = null)
        {
            BusinessResult<Ecriture> operationResult = new BusinessResult<Ecriture>();
            operationResult.Value = null;
            Guid dossierId = lettrage.DossierId;
            String collaborateur = lettrage.Collaborateur;

            // The exercise is chosen by the Lettrage's value date, so the gap entry falls in the
            // exercise of its latest piece. If no exercise is found, the result is returned with
            // no entry and no error added here.
            var resultDonnerExercice = fournisseurDonneesEcriture.DonnerExerciceParDate(dossierId, lettrage.DateValeur);
            operationResult.Merge(resultDonnerExercice);
            if (resultDonnerExercice.IsSuccess && resultDonnerExercice.Value != null)
            {
                Guid exerciceId = resultDonnerExercice.Value.Id;
                var resultChargerPrefComptaValeur = fournisseurDonneesEcriture.ChargerSynthesePreferenceLettrageValeur(dossierId);
                operationResult.Merge(resultChargerPrefComptaValeur);

                Guid? journalOdId = null;
                Guid? cptEcartCreditId = null;
                Guid? cptEcartDebitId = null;

                if (operationResult.IsSuccess)
                {
                    // The journal code comes from the lettrage preferences and is loaded or
                    // created for this exercise.
                    var resultChargerCreerJournal = fournisseurDonneesEcriture.ChargerCreerJournal(dossierId, exerciceId, resultChargerPrefComptaValeur.Value.JournalEcritureEcart, tailleNoCompte);
                    operationResult.Merge(resultChargerCreerJournal);
                    if (operationResult.IsSuccess && resultChargerCreerJournal.Value != null)
                    {
                        journalOdId = resultChargerCreerJournal.Value.Id;
                    }
                }

                if (operationResult.IsSuccess)
                {
                    var infoComptesEcart = RecupererIdentifiantsCompteEcartLettrage(dossierId, exerciceId, tailleNoCompte,
                                                                                    fournisseurDonneesEcriture, typeEcartlettrage,
                                                                                    resultChargerPrefComptaValeur.Value, out cptEcartDebitId, out cptEcartCreditId);
                    operationResult.Merge(infoComptesEcart);
                }

                if (operationResult.IsSuccess)
                {
                    // A missing journal or gap-account id is reported as an unset settlement-gap
                    // preference, whatever the gap type.
                    if (journalOdId != null && cptEcartCreditId != null && cptEcartDebitId != null)
                    {
                        Ecriture ecritureOd;
                        ProvenanceEcriture? provenanceEcriture = null;
                        // The provenance tags the entry as an exchange gap or a settlement gap.
                        // ProvenanceEcartASupprimer uses these tags to choose which generated
                        // entries to remove.
                        if (typeEcartlettrage == TypeEcartLettrage.EcartChange)
                        {
                            provenanceEcriture = ProvenanceEcriture.LettrageRglmtAvecEcartChange;
                        }
                        else
                        {
                            provenanceEcriture = ProvenanceEcriture.LettrageRglmtAvecEcartRglmt;
                        }
                        EcritureRulesManager ecritureOdManager = new EcritureRulesManager();
                        // This assignment replaces the accumulated result. From here on, the
                        // result returned by InitialiserEcriture is what gets merged into and
                        // returned.
                        operationResult = ecritureOdManager.InitialiserEcriture(fournisseurDonneesEcriture, dossierId, exerciceId, journalOdId.Value,
                                                                                lettrage.DateValeur, collaborateur, provenanceEcriture.Value);
                        if (operationResult.IsSuccess)
                        {
                            ecritureOd = operationResult.Value;
                            ecritureOd.EcritureInfosBase.Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm.LibelleMvtsOdEcart", CultureInfo.CurrentUICulture);
                            // The piece number is taken only after the entry is initialised,
                            // because the lookup works from that entry.
                            var resultDonnerDernierNoPiece = ecritureOdManager.DonnerDernierNoPieceUtilisable(ecritureOd, fournisseurDonneesEcriture);
                            operationResult.Merge(resultDonnerDernierNoPiece);
                            if (operationResult.IsSuccess)
                            {
                                ecritureOd.EcritureInfosBase.NoPiece = resultDonnerDernierNoPiece.Value;

                                SensMontant sensMontantCompteEcartLettrageDebit;
                                SensMontant sensMontantCompteEcartLettrageCredit;
                                Guid cptEcartDebityVariable;

                                // récup de la devise de base
                                var deviseBaseResult = fournisseurDonneesEcriture.DonnerDeviseBase();
                                operationResult.Merge(deviseBaseResult);

                                if (operationResult.IsSuccess)
                                {
                                    // The decimal count of the base currency is needed only for
                                    // rounding in the partial-matching exchange-gap computation.
                                    var nDecimalmontantValeur = fournisseurDonneesEcriture.DonnerNbDecimalMontant(deviseBaseResult.Value);
                                    operationResult.Merge(nDecimalmontantValeur);

                                    if (nDecimalmontantValeur.IsSuccess)
                                    {
                                        Decimal soldeLettrage = CalculerSoldeLettrage(typeEcartlettrage, lettrage, compteId, estEcartRgltGenereDepuisEcartChange, estEcartChangeGenereDepuisLettragePartiel, nDecimalmontantValeur.Value);

                                        // A negative balance is a credit excess: the account is
                                        // debited and the credit gap account credited, with the
                                        // amount made positive. A balance of −12.50 posts 12.50
                                        // debit on compteId and 12.50 credit on the credit gap
                                        // account. A zero or positive balance posts the mirror
                                        // image against the debit gap account.
                                        if (soldeLettrage < 0)
                                        {
                                            sensMontantCompteEcartLettrageDebit = SensMontant.Debit;
                                            sensMontantCompteEcartLettrageCredit = SensMontant.Credit;
                                            cptEcartDebityVariable = cptEcartCreditId.Value;
                                            soldeLettrage = -soldeLettrage;
                                        }
                                        else
                                        {
                                            sensMontantCompteEcartLettrageDebit = SensMontant.Credit;
                                            sensMontantCompteEcartLettrageCredit = SensMontant.Debit;
                                            cptEcartDebityVariable = cptEcartDebitId.Value;
                                        }

                                        // Montant
                                        BusinessResult<Mouvement> mvtCompteResult = ecritureOdManager.InitialiserMouvement(ecritureOd, fournisseurDonneesEcriture, compteId, soldeLettrage, sensMontantCompteEcartLettrageDebit, false);
                                        operationResult.Merge(mvtCompteResult);
                                        if (operationResult.IsSuccess)
                                        {
                                            BusinessResult<Mouvement> mvtEcartResult = ecritureOdManager.InitialiserMouvement(ecritureOd, fournisseurDonneesEcriture, cptEcartDebityVariable, soldeLettrage,
                                                                                                                                        sensMontantCompteEcartLettrageCredit, false);
                                            operationResult.Merge(mvtEcartResult);


                                            if (operationResult.IsSuccess)
                                            {
                                                // When a settlement gap comes from an exchange gap,
                                                // the amount was computed in currency, so the entry
                                                // receives the currency and rate of the most
                                                // recently created matched movement.
                                                if (estEcartRgltGenereDepuisEcartChange != null && estEcartRgltGenereDepuisEcartChange == true)
                                                {
                                                    ValoriserEcriEcartAvecInfosDevise(ecritureOd, lettrage);
                                                }

                                                // Every movement of the entry, including any added
                                                // during initialisation, gets the matching number.
                                                // The label is overwritten only when a non-empty one
                                                // is supplied.
                                                foreach (Mouvement mvt in ecritureOd.ListeMouvement)
                                                {
                                                    mvt.MvtInfosSaisie.Numero = numero;
                                                    if (!String.IsNullOrEmpty(libelleMvt))
                                                    {
                                                        mvt.MvtInfosSaisie.Libelle = libelleMvt;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        operationResult.AddError(BusinessErrorKindsCompta.Lettrage.PrefEcartRglmntNonParametre,
                                                 LettrageErrorsCodes.PrefEcartRglmntNonParametre);
                    }
                }
            }
            return operationResult;
        }

        /// <summary>
        /// Chooses the gap amount. For a settlement gap it takes the currency total when generated
        /// from an exchange gap, or the base total otherwise. For an exchange gap it uses the
        /// partial-matching formula when flagged, or the debit-minus-credit formula otherwise. A
        /// flag that is null counts as false, and any other gap type gives 0.
        /// </summary>
        private static Decimal CalculerSoldeLettrage(TypeEcartLettrage typeEcart, Lettrage lettrage, Guid compteId,
                                            Boolean? estEcartRgltGenereDepuisEcartChange, Boolean? estEcartChangeGenereDepuisLettragePartiel,
                                            Int16 nbDecimalesMontantDeviseBase)
        {
            Decimal soldeLettrage = 0;
            switch (typeEcart)
            {
                case TypeEcartLettrage.EcartReglement:
                    if (estEcartRgltGenereDepuisEcartChange != null && estEcartRgltGenereDepuisEcartChange == true)
                    {
                        soldeLettrage = CalculerSoldeDeviseMouvements(lettrage);
                    }
                    else
                    {
                        soldeLettrage = CalculerSoldeLettrageEcartReglement(lettrage);
                    }
                    break;
                case TypeEcartLettrage.EcartChange:
                    if (estEcartChangeGenereDepuisLettragePartiel != null && estEcartChangeGenereDepuisLettragePartiel == true)
                    {
                        soldeLettrage = CalculerSoldeEcartChangeLettrageDemandeDepuisLettragePartiel(lettrage, compteId, nbDecimalesMontantDeviseBase);
                    }
                    else
                    {
                        soldeLettrage = CalculerSoldeEcartChangeLettrageDemandeDepuisEcartDeChange(lettrage, compteId);
                    }
                    break;
            }
            return soldeLettrage;
        }

        /// <summary>
        /// Reads the debit and credit gap account numbers for the gap type from the preferences,
        /// each adjusted by CompteRules.MettreAJourLongueurCompte to the account-number size. It
        /// adds a DonneeIntrouvable error if either is empty. For any other type, both outputs are
        /// empty and no error is added.
        /// </summary>
        private static BusinessResult DonnerCompteEcart(TypeEcartLettrage typeEcart, CO_PrefLettrage preferenceLettrage, int tailleNumeroCompte,
                                                            out String compteEcartDebit, out String compteEcartCredit)
        {
            BusinessResult operationResult = new BusinessResult();
            switch (typeEcart)
            {
                case TypeEcartLettrage.EcartReglement:
                    compteEcartCredit = CompteRules.MettreAJourLongueurCompte(preferenceLettrage.CompteEcartReglementCredit, tailleNumeroCompte);
                    compteEcartDebit = CompteRules.MettreAJourLongueurCompte(preferenceLettrage.CompteEcartReglementDebit, tailleNumeroCompte);
                    if (compteEcartDebit.IsNullOrEmpty() || compteEcartCredit.IsNullOrEmpty())
                    {
                        operationResult.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.EcritureEcartReglementCptNonParametre");
                    }
                    break;
                case TypeEcartLettrage.EcartChange:
                    compteEcartCredit = CompteRules.MettreAJourLongueurCompte(preferenceLettrage.CptEcartChangeCredit, tailleNumeroCompte);
                    compteEcartDebit = CompteRules.MettreAJourLongueurCompte(preferenceLettrage.CptEcartChangeDebit, tailleNumeroCompte);
                    if (compteEcartDebit.IsNullOrEmpty() || compteEcartCredit.IsNullOrEmpty())
                    {
                        operationResult.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.EcritureEcartChangeCptNonParametre");
                    }
                    break;
                default:
                    compteEcartCredit = String.Empty;
                    compteEcartDebit = String.Empty;
                    break;
            }
            return operationResult;
        }

        /// <summary>
        /// Only checks that the gap accounts are set: the account numbers are discarded and just
        /// the result is returned. A gap type other than settlement or exchange passes.
        /// </summary>
        public static BusinessResult VerifierExistenceParametrageCompteEcart(TypeEcartLettrage typeEcart, CO_PrefLettrage preferenceLettrage, int tailleNumeroCompte)
        {
            String compteEcartDebit = String.Empty;
            String compteEcartCredit = String.Empty;
            return DonnerCompteEcart(typeEcart, preferenceLettrage, tailleNumeroCompte, out compteEcartCredit, out compteEcartDebit);
        }

        /// <summary>
        /// Copies currency and exchange rate onto the entry from the matched MvtLettrage with the
        /// latest DateCreationEcriture. Elements that are not MvtLettrage are skipped. Because
        /// OrderByDescending is stable, ties keep the first one in list order. Nothing changes when
        /// either argument is null or there is no movement.
        /// </summary>
        public static void ValoriserEcriEcartAvecInfosDevise(Ecriture ecriture, Lettrage lettrage)
        {
            if (lettrage != null && ecriture != null && !lettrage.ListeMvt.IsNullOrEmpty())
            {
                List<MvtLettrage> lstMvtLettr = new List<MvtLettrage>();
                MvtLettrage mvtLettr = null;
                foreach (IMvtLettrage mvt in lettrage.ListeMvt)
                {
                    mvtLettr = mvt as MvtLettrage;
                    if (mvtLettr != null)
                    {
                        lstMvtLettr.Add(mvtLettr);
                    }
                }

                if (!lstMvtLettr.IsNullOrEmpty())
                {
                    mvtLettr = lstMvtLettr.OrderByDescending(p => p.DateCreationEcriture).FirstOrDefault();

                    if (mvtLettr != null)
                    {
                        // Creates the complementary info when absent, so the currency fields can
                        // always be written.
                        if (ecriture.EcritureInfosComplementaire == null)
                        {
                            ecriture.EcritureInfosComplementaire = new EcritureInfosComplementaire();
                        }
                        ecriture.EcritureInfosComplementaire.DeviseId = mvtLettr.DeviseId;
                        ecriture.EcritureInfosComplementaire.TauxChange = mvtLettr.TauxChange;
                    }
                }
            }
        }

        /// <summary>
        /// Renvoie la liste des Provenance d'écriture généré par le processus de lettrage
        /// </summary>
        /// <param name="estDelettrage"></param>
        /// <returns></returns>
        public static List<ProvenanceEcriture> ProvenanceEcartASupprimer(Boolean estDelettrage)
        {
            List<ProvenanceEcriture> lstProvenanceASupprimer = new List<ProvenanceEcriture>();
            lstProvenanceASupprimer.Add(ProvenanceEcriture.LettrageRglmtAvecEcartRglmt);
            lstProvenanceASupprimer.Add(ProvenanceEcriture.AutolettrageEcartReglementOuDivergence);
            if (estDelettrage)
            {
                lstProvenanceASupprimer.Add(ProvenanceEcriture.LettrageRglmtAvecEcartChange);
            }
            return lstProvenanceASupprimer;
        }
        #endregion


        #region Constantes
        /// <summary>
        /// Inclusive bounds on the number of movements a by-amount criterion may combine, checked
        /// by EstCritereLettrParMontantCoherent.
        /// </summary>
        public static readonly int NbMvtsARappocherParMontantMin = 2;
        public static readonly int NbMvtsARappocherParMontantMax = 10;
        #endregion
    }
}
