/*
 * Builds the SEPA credit-transfer structure for a batch of supplier payments. GenererVirementSEPA
 * fills the file-level header and calls GenererLot, which fills the batch (debtor account, total,
 * execution date). GenererLot then calls GenererListeTransaction, which turns each group of
 * due-date items sharing a payment number into one transfer. Transfer names and commercial
 * references are built from up to two label-source preferences through ComposerReferenceSEPA and
 * ComposerLibelleSEPA. The NiveauChargement methods read those same preferences to compute the
 * content levels of movements, accounts and entries that the chosen label sources read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.CFGIP.General.Rules.Production.Reglements.SEPA;
using Lanlavik.CFGIP.General.Production.Reglements.SEPA;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public static class GenerationVirementSEPARules
    {
        #region Méthodes publiques

        /// <summary>
        /// The name starts from a localized format resource, optionally adds "-" and the dossier
        /// code, then "-" and cptRglt when that is non-null and its preference is set, and always
        /// ends with "-", the lot number and ".xml". Nullable preferences are compared to true, so
        /// null counts as off. Example: with both options on, dossier "D1", account "512" and lot
        /// "7", the name is the prefix followed by "-D1-512-7.xml".
        /// </summary>
        public static string ObtenirNomFichierSepa(CO_PrefRgltFrs prefRgltFrs, string codeDossier, string cptRglt, string numeroLot)
        {
            var nomFichierSepa = new System.Text.StringBuilder(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationVirementRgltTiers.FormatNomFichierSEPA", CultureInfo.CurrentUICulture));
            if (prefRgltFrs.DossierDansNomFichier == true)
            {
                nomFichierSepa.Append("-" + codeDossier);
            }
            if (cptRglt != null)
            {
                if (prefRgltFrs.CptBancaireDansNomFichier == true)
                {
                    nomFichierSepa.Append("-" + cptRglt);
                }
            }
            nomFichierSepa.Append("-" + numeroLot + ".xml");
            return nomFichierSepa.ToString();
        }

        public static VirementSEPA GenererVirementSEPA(
            string libelleDossier,
            CO_PrefRgltFrs prefRgltFrs,
            ReglementTiersLot reglementTiersLot,
            string numeroLot,
            Compte compteRglt,
            CompteBancaire cptBancaireRglt,
            List<Tuple<EcheanceMouvement, Mouvement, Compte, CompteBancaire>> listeEchMvtCptCptBq,
            List<Ecriture> listeEcriture)
        {
            string formatVirTortalia = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationVirementRgltTiers.FormatVirTortalia", CultureInfo.CurrentUICulture);
            VirementSEPA virementSEPA = new VirementSEPA();
            // The reference is the format text, the current date as ddMMyy, then the lot number
            // when LotMsgId is true or otherwise the payment account code, with the whole cut to
            // 35 characters. When LotMsgId is false or null, compteRglt must be non-null.
            virementSEPA.ReferenceFichier = (formatVirTortalia + "-" + DateTime.Now.ToString("ddMMyy", CultureInfo.InvariantCulture) + "-" + (prefRgltFrs.LotMsgId.GetValueOrDefault() ? numeroLot : compteRglt.CompteInfosBase.Compte)).Tronquer(35);
            virementSEPA.RaisonSociale = cptBancaireRglt.Titulaire.Tronquer(70);

            BordereauVirement lot = GenererLot(libelleDossier, prefRgltFrs, reglementTiersLot, numeroLot, cptBancaireRglt, listeEchMvtCptCptBq, listeEcriture);
            virementSEPA.Bordereau = lot;
            return virementSEPA;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// DebitGlobalMvt defaults to true when the preference is unset, so global posting is the
        /// default behaviour.
        /// </summary>
        private static BordereauVirement GenererLot(
                string libelleDossier,
                CO_PrefRgltFrs prefRgltFrs,
                ReglementTiersLot reglementTiersLot,
                string numeroLot,
                CompteBancaire cptBancaireRglt,
                List<Tuple<EcheanceMouvement, Mouvement, Compte, CompteBancaire>> listeEchMvtCptCptBq,
                List<Ecriture> listeEcriture)
        {
            BordereauVirement lot = new BordereauVirement();

            string formatLotNumero = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationVirementRgltTiers.FormatLotNumero", CultureInfo.CurrentUICulture);

            lot.ComptabilisationGlobale = prefRgltFrs.DebitGlobalMvt.GetValueOrDefault(true);
            // Only the lot number is truncated here; the prefix is added after the truncation.
            lot.Reference = formatLotNumero + numeroLot.ToString(CultureInfo.InvariantCulture).Tronquer(35);
            // DateExecutionVirement must be set on the lot, otherwise Value throws.
            lot.Date = reglementTiersLot.DateExecutionVirement.Value;
            lot.RaisonSociale = libelleDossier.Tronquer(70);
            lot.IBAN = cptBancaireRglt.Iban;
            lot.BIC = cptBancaireRglt.CodeBic;
            // The batch total adds every item's payment amount and counts a missing amount as 0.
            // Because the transfers below group these same items, it equals the sum of the
            // transfer amounts.
            lot.Montant = listeEchMvtCptCptBq.Sum(item => item.Item1.MontantReglement ?? 0.0M);
            lot.Virements = GenererListeTransaction(libelleDossier, prefRgltFrs, reglementTiersLot, numeroLot, listeEchMvtCptCptBq, listeEcriture);

            return lot;
        } 

        /// <summary>
        /// Produces one transfer per distinct payment number, in order of first appearance in the
        /// input list.
        /// </summary>
        private static List<Virement> GenererListeTransaction(
            string libelleDossier,
            CO_PrefRgltFrs prefRgltFrs,
            ReglementTiersLot reglementTiersLot,
            string numeroLot,
            List<Tuple<EcheanceMouvement, Mouvement, Compte, CompteBancaire>> listeEchMvtCptCptBq,
            List<Ecriture> listeEcriture)
        {
            List<Virement> listeVirement = new List<Virement>();
            string formatRefBoutEnBout = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.GenerationVirementRgltTiers.FormatRefBoutEnBout", "{0}", "{1}", CultureInfo.CurrentUICulture);
            // Pre-incremented when used, so the first transfer gets 1 in its end-to-end reference,
            // the second gets 2, and so on.
            int compteurVirement = 0;

            // Items with a null payment number form a group of their own. Example: numbers A, B, A
            // give two transfers; the A transfer sums the amounts of the first and third items.
            var listeEchMvtCptCptBqGroupedByNumRglt = listeEchMvtCptCptBq.GroupBy(item => item.Item1.NumeroReglement);
            foreach (var groupeVirement in listeEchMvtCptCptBqGroupedByNumRglt)
            {
                var virement = new Virement();
                virement.RefBoutEnBout = string.Format(CultureInfo.InvariantCulture, formatRefBoutEnBout, numeroLot, ++compteurVirement).Tronquer(35);
                virement.MontantVirement = groupeVirement.Sum(item => item.Item1.MontantReglement ?? 0M);

                // Par défaut, on prend la date d'échéance la plus éloignée et le compte bancaire de contrepartie associé.
                var echeance = groupeVirement.OrderByDescending(tuple => tuple.Item1.DateEcheance).First();

                virement.BIC = echeance.Item4.CodeBic; // BIC ou SWIFT du compte bancaire du tiers
                virement.IBAN = echeance.Item4.Iban; // IBAN ou CT du compte bancaire du tiers

                // Si l'option de la piece comptable a été prise, on tronque les 35 premiers caractères pour remplir le champ 'RefTransaction' 
                Ecriture ecriture = listeEcriture == null ? null : listeEcriture.Find(e => e.Id.IsEqual(echeance.Item2.MvtInfosBase.EcritureId));
                if (ecriture != null)
                {
                    // LibPieceDansFichier counts as on when unset, but the entry label is only
                    // used when the lot details tier movements.
                    if (prefRgltFrs.LibPieceDansFichier.GetValueOrDefault(true) && reglementTiersLot.EstDetailMvtsTiers)
                    {
                        virement.RefTransaction = ecriture.EcritureInfosBase.Libelle.Tronquer(35);
                    }
                }

                // La Norme SEPA européenne impose de tronquer les informations fournies sur 70 caractères.
                virement.Nom = ComposerReferenceSEPA(prefRgltFrs.Lib1Sepa,
                                                                prefRgltFrs.Lib2Sepa,
                                                                echeance.Item3, echeance.Item2,
                                                                ecriture,
                                                                libelleDossier).Tronquer(70);
                // RefCommerciale is left unset unless the preference is explicitly true.
                if (prefRgltFrs.RefCommerciale == true)
                { // La Norme SEPA européenne impose de tronquer les informations fournies sur 140 caractères.
                    virement.RefCommerciale = ComposerReferenceSEPA(prefRgltFrs.Lib1RefCommerciale,
                                                                              prefRgltFrs.Lib2RefCommerciale,
                                                                              echeance.Item3, echeance.Item2,
                                                                              ecriture,
                                                                              libelleDossier).Tronquer(140);
                }

                listeVirement.Add(virement);
            }

            return listeVirement;
        }

        /// <summary>
        /// When neither mode is set, the account's exercise label is used. Otherwise both parts are
        /// resolved and joined by "-" only when both are non-empty. Example: "Label" and "P12" give
        /// "Label-P12". An empty first part gives just "P12". Two null parts give an empty string
        /// rather than null.
        /// </summary>
        private static string ComposerReferenceSEPA(ModeAlimLibelleSepa? modeAlimLibSepa1,
                                                                  ModeAlimLibelleSepa? modeAlimLibSepa2,
                                                                  Compte compte, 
                                                                  Mouvement mouvement, 
                                                                  Ecriture ecriture,
                                                                  string libelleDossier)
        {
            if (modeAlimLibSepa1 == null && modeAlimLibSepa2 == null)
            {
                return compte?.CompteInfosExercice?.Libelle;
            }

            string str1 = ComposerLibelleSEPA(modeAlimLibSepa1, compte, mouvement, ecriture, libelleDossier);
            string str2 = ComposerLibelleSEPA(modeAlimLibSepa2, compte, mouvement, ecriture, libelleDossier);
            return (str1 ?? string.Empty) + (!string.IsNullOrEmpty(str1) && !string.IsNullOrEmpty(str2) ? "-" : string.Empty) + (str2 ?? string.Empty);
        }

        /// <summary>
        /// Returns null for a null mode or any value not listed in the switch. The ?. operator
        /// guards only the outer object, so a non-null account, movement or entry must carry the
        /// inner part its mode reads. The NiveauChargement methods compute those parts from the
        /// same preferences.
        /// </summary>
        private static string ComposerLibelleSEPA(ModeAlimLibelleSepa? modeAlimLibSepa,
                                                                     Compte compte,
                                                                     Mouvement mouvement,
                                                                     Ecriture ecriture,
                                                                     string libelleDossier)
        {
            string libelleSEPA = null;
            if (modeAlimLibSepa != null)
            {
                switch (modeAlimLibSepa)
                {
                    case ModeAlimLibelleSepa.Compte:
                        libelleSEPA = compte?.CompteInfosExercice.Libelle;
                        break;
                    case ModeAlimLibelleSepa.ZonelibreCompte:
                        libelleSEPA = compte?.CompteZonesLibres.ZoneLibre1;
                        break;
                    case ModeAlimLibelleSepa.LibelleMvt:
                        libelleSEPA = mouvement?.MvtInfosSaisie.Libelle;
                        break;
                    case ModeAlimLibelleSepa.NumeroPiece:
                        libelleSEPA = ecriture?.EcritureInfosBase.NoPiece;
                        break;
                    case ModeAlimLibelleSepa.LibellePiece:
                        libelleSEPA = ecriture?.EcritureInfosBase.Libelle;
                        break;
                    case ModeAlimLibelleSepa.NumeroFacture:
                        libelleSEPA = ecriture?.EcritureInfosSaisie.NoFacture;
                        break;
                    case ModeAlimLibelleSepa.LibelleDossier:
                        libelleSEPA = libelleDossier;
                        break;
                }
            }

            return libelleSEPA;
        }

        #region NiveauChargement

        /// <summary>
        /// InfoBase is always requested. InfoSaisie is added when any of the four label slots uses
        /// the movement label, because that label is read from MvtInfosSaisie.
        /// </summary>
        public static NiveauContenuMouvement NiveauChargementMouvements(CO_PrefRgltFrs prefRgltFrs)
        {
            NiveauContenuMouvement niveauChargementMvts = NiveauContenuMouvement.InfoBase;

            if (EstModeAlimDansPreferences(prefRgltFrs, ModeAlimLibelleSepa.LibelleMvt))
            {
                niveauChargementMvts |= NiveauContenuMouvement.InfoSaisie;
            }

            return niveauChargementMvts;
        }

        /// <summary>
        /// Base and Exercice are always requested, because both the default name and the Compte
        /// mode read CompteInfosExercice. Free zones are added only when a slot uses
        /// ZonelibreCompte.
        /// </summary>
        public static NiveauContenuCompte NiveauChargementComptesTiers(CO_PrefRgltFrs prefRgltFrs)
        {
            NiveauContenuCompte niveauChargementComptes = NiveauContenuCompte.Base | NiveauContenuCompte.Exercice;

            if (EstModeAlimDansPreferences(prefRgltFrs, ModeAlimLibelleSepa.ZonelibreCompte))
            {
                niveauChargementComptes |= NiveauContenuCompte.ZonesLibres;
            }

            return niveauChargementComptes;
        }

        /// <summary>
        /// A null result means entries are not needed at all. Base covers the piece label copied
        /// into RefTransaction and the piece label or number modes. Saisie covers the invoice
        /// number. On a null value, GetValueOrDefault yields the enum's zero value, so the OR gives
        /// just the added flag. Example: with only NumeroFacture selected and LibPieceDansFichier
        /// false, the result is Saisie alone.
        /// </summary>
        public static NiveauContenuEcriture? NiveauChargementEcritures(CO_PrefRgltFrs prefRgltFrs, bool estDetailMvtsTiers)
        {
            NiveauContenuEcriture? niveauChargementEcritures = (prefRgltFrs.LibPieceDansFichier.GetValueOrDefault(true) && estDetailMvtsTiers)
                                                                                            ? NiveauContenuEcriture.Base
                                                                                            : (NiveauContenuEcriture?)null;
            if (EstModeAlimDansPreferences(prefRgltFrs, ModeAlimLibelleSepa.LibellePiece) || 
                EstModeAlimDansPreferences(prefRgltFrs, ModeAlimLibelleSepa.NumeroPiece))
            {
                niveauChargementEcritures = niveauChargementEcritures.GetValueOrDefault() | NiveauContenuEcriture.Base;
            }
            if (EstModeAlimDansPreferences(prefRgltFrs, ModeAlimLibelleSepa.NumeroFacture))
            {
                niveauChargementEcritures = niveauChargementEcritures.GetValueOrDefault() | NiveauContenuEcriture.Saisie;
            }

            return niveauChargementEcritures;
        }

        /// <summary>
        /// Checks the two name slots and the two commercial-reference slots. A null slot never
        /// equals the given mode, so unset slots never match.
        /// </summary>
        private static bool EstModeAlimDansPreferences(CO_PrefRgltFrs prefRgltFrs, ModeAlimLibelleSepa modeAlimLibelleSepa)
        {
            return prefRgltFrs.Lib1Sepa == modeAlimLibelleSepa || prefRgltFrs.Lib2Sepa == modeAlimLibelleSepa ||
                    prefRgltFrs.Lib1RefCommerciale == modeAlimLibelleSepa || prefRgltFrs.Lib2RefCommerciale == modeAlimLibelleSepa;
        }

        #endregion

        /// <summary>
        /// Returns false at once when the BIC is null or empty. Otherwise trailing underscores are
        /// trimmed from the IBAN on the passed account object itself, so the caller sees the
        /// trimmed value afterwards. The IBAN is then checked with
        /// PrelevementSEPARules.ValidationIBAN. Only the success flag of the temporary result is
        /// kept, and its messages are dropped.
        /// </summary>
        public static bool EstValideBicIban(CompteBancaire cptBancaireRglt)
        {
            var seBicIbanSontValides = !cptBancaireRglt.CodeBic.IsNullOrEmpty();
            if (seBicIbanSontValides)
            {
                var tempBusinessResult = new BusinessResult();
                if (cptBancaireRglt.Iban.Contains("_"))
                {
                    cptBancaireRglt.Iban = cptBancaireRglt.Iban.TrimEnd('_');
                }
                PrelevementSEPARules.ValidationIBAN(cptBancaireRglt.Iban, tempBusinessResult);
                seBicIbanSontValides = tempBusinessResult.IsSuccess;
            }
            return seBicIbanSontValides;
        }

        #endregion
    }
}
