/*
 * Builds the keyed parameter data for a supplier payment batch. Each entry is stored under the key
 * "STD-RgltFrs.<code>". PreparerDonneesParametrees writes the payment type label and two flags
 * from the lot. It then resets every numbering and due-date code to null. Next it chooses, from
 * the lot's TypeReglement, which numbering, default-date and start/end-date codes to fill. The
 * numbering value comes from the first sorted payment number of the lot's due lines, passed
 * through NumeroReglementRules.DecrementerNumero and checked by ValiderNumReglement. The class
 * keeps no mutable state; every method works only on the dictionary it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Holds the data codes as read-only strings; InitialiserDonnee joins each code to the
    /// perimeter and class prefix before storing it.
    /// </summary>
    public static class DonneesParametreesReglementsTiersRules
    {
        /// <summary>
        /// The perimeter and class code make up the key prefix; for example, the code "TypeRglt" is
        /// stored under "STD-RgltFrs.TypeRglt".
        /// </summary>
        public static readonly string CstPerimetreSTD = "STD";
        public static readonly string CstCodeClasseReglementFournisseur = "RgltFrs";

        /// <summary>
        /// Start/end due-date codes come in one pair per payment type. Only the pair that matches
        /// the lot's type is filled; the other pairs stay in the dictionary with a null value.
        /// </summary>
        public static readonly string CstCodeDonneeDateEcheanceBilletOrdreDebut = "DtEchDebutBilletOrd";
        public static readonly string CstCodeDonneeDateEcheanceBilletOrdreFin = "DtEchFinBilletOrd";
        public static readonly string CstCodeDonneeDateEcheanceTraireDebut = "DtEchDebutTraite";
        public static readonly string CstCodeDonneeDateEcheanceTraireFin = "DtEchFinTraite";
        public static readonly string CstCodeDonneeDateEcheanceAutreDebut = "DtEchDebutAutre";
        public static readonly string CstCodeDonneeDateEcheanceAutreFin = "DtEchFinAutre";
        public static readonly string CstCodeDonneeDateEcheancePrelevementDebut = "DtEchDebutPrelvmnt";
        public static readonly string CstCodeDonneeDateEcheancePrelevementFin = "DtEchFinPrelvmnt";
        public static readonly string CstCodeDonneeDateEcheanceChequeDebut = "DtEchDebutChq";
        public static readonly string CstCodeDonneeDateEcheanceChequeFin = "DtEchFinChq";
        public static readonly string CstCodeDonneeDateEcheanceCBDebut = "DtEchDebutCB";
        public static readonly string CstCodeDonneeDateEcheanceCBFin = "DtEchFinCB";
        public static readonly string CstCodeDonneeDateEcheanceVirementDebut = "DtEchDebutVirt";
        public static readonly string CstCodeDonneeDateEcheanceVirementFin = "DtEchFinVirt";
        public static readonly string CstCodeDonneeDateEcheanceEspeceDebut = "DtEchDebutEsp";
        public static readonly string CstCodeDonneeDateEcheanceEspeceFin = "DtEchFinEsp";
        public static readonly string CstCodeDonneeDateEcheanceAucunDebut = "DtEchDebutAucun";
        public static readonly string CstCodeDonneeDateEcheanceAucunFin = "DtEchFinAucun";
        /// <summary>
        /// BilletAOrdre and Traite share this code as their default date, and both fill it from
        /// lot.DateEcheanceTraite.
        /// </summary>
        public static readonly string CstCodeDonneeDateEcheanceTraiteGlobal = "DtEchTraiteGlob";

        ///<summary>
        ///Flag Tel/Fax
        ///</summary>
        public static readonly string CstCodeDonneeFlagTelFax = "FlTelFax";

        ///<summary>
        ///Flag Adresse correspondance
        ///</summary>
        public static readonly string CstCodeDonneeFlagAdresseCorrespondance = "FlAdrCorresp";

        ///<summary>
        ///Flag Edition du 1 seul chèque par compte
        ///</summary>
        public static readonly string CstCodeDonneeFlagUnSeulChequeParCompte = "FlChqCpt";

        ///<summary>
        /// Code donnée contenant le flag pour editer les adresses
        ///</summary>
        public static readonly string CstCodeDonneeFlagEditionAdresse = "FlEdAdr";

        /// <summary>
        /// Flag pour l'édition des lignes en mode global
        /// </summary>
        public static readonly string CstCodeDonneeFlagEditionGlobale = "FlEdGlob";

        /// <summary>
        /// Flag négatif pour l'édition des lignes en mode global
        /// </summary>
        public static readonly string CstCodeDonneeFlagNonEditionGlobale = "FlNonEdGlob";

        /// <summary>
        /// Flag pour l'édition des n° de factures
        /// </summary>
        public static readonly string CstCodeDonneeFlagEditionNumeroFacture = "FlEdNumFact";

        /// <summary>
        /// Flag négatif pour l'édition des libellés des mouvements dans les courriers d'accompagnement
        /// </summary>
        public static readonly string CstCodeDonneeFlagNonEditionLibelleMouvementCourrierAccompagnement = "FlNonEdLibMvtAccompagnt";

        /// <summary>
        /// Flag négatif pour l'édition des libellés des mouvements dans les R-O
        /// </summary>
        public static readonly string CstCodeDonneeFlagNonEditionLibelleMouvementRecapOperation = "FlNonEdLibMvtRecapOp";

        ///<summary>
        ///Flag pour savoir si les montants sont globalisés.
        ///</summary>
        public static readonly string CstCodeDonneeFlagGlobaliserMontants = "FlGlobMt";

        /// <summary>
        /// Flag pour l'édition des n° de pièces
        /// </summary>
        public static readonly string CstCodeDonneeFlagEditionNumeroPiece = "FlEdNumPiece";

        /// <summary>
        /// Code donnée contenant le nom du signataire
        /// </summary>
        public static readonly string CstCodeDonneeNomSignataire = "NomSignat";

        /// <summary>
        /// Code donnée contenant le lieu de signature
        /// </summary>
        public static readonly string CstCodeDonneeLieuSignature = "LieuSign";

        /// <summary>
        /// Type du règlement
        /// </summary>
        public static readonly string CstCodeDonneeTypeReglement = "TypeRglt";

        /// <summary>
        /// Date d'exécution du virement SEPA
        /// </summary>
        public static readonly string CstCodeDonneeDateExecutionSEPA = "DtExecSepa";

        /// <summary>
        /// Le commentaire de la lettre d'accompagnement
        /// </summary>
        public static readonly string CstCodeDonneeCommentaireLettreAccompagnement = "CommLettreAccompagnt";

        /// <summary>
        /// Numero de cheque de debut
        /// </summary>
        public static readonly string CstCodeDonneeNumeroChequeDebut = "NumChqDebut";

        /// <summary>
        /// Numero d'ordre de traite
        /// </summary>
        public static readonly string CstCodeDonneeNumeroOrdreTraite = "NumOrdTraite";

        /// <summary>
        /// Numero d'ordre de virement
        /// </summary>
        public static readonly string CstCodeDonneeNumeroOrdreVirement = "NumOrdVirt";

        /// <summary>
        /// Sets only the dossier and domain identifiers. The period, plan type and end date are
        /// left null, and DateDebutPeriode gets default(DateTime) instead of null.
        /// </summary>
        public static ContexteTravail ContexteTravailReglementsFournisseurs(int domaineId, Guid dossierId)
        {
            return new ContexteTravail
            {
                DateAPrendreEnCompte = null,
                DossierId = dossierId,
                PeriodeId = null,
                TypePlanComptable = null,
                DossierDomaineId = domaineId,
                DateDebutPeriode = default(DateTime),
                DateFinPeriode = null
            };
        }

        
        /// <summary>
        /// Adds the entry or overwrites it under the full prefixed key, so calling again with the
        /// same code keeps the last value. For example, codeDonnee "NomSignat" gives the key
        /// "STD-RgltFrs.NomSignat". A null codeDonnee joins as an empty string and gives
        /// "STD-RgltFrs.".
        /// </summary>
        public static void InitialiserDonnee(Dictionary<string, object> donnees, string codeDonnee, object donnee)
        {
            string codeDonneeComplet = CstPerimetreSTD + "-" + CstCodeClasseReglementFournisseur + "." + codeDonnee;
            if (!donnees.ContainsKey(codeDonneeComplet))
            {
                donnees.Add(codeDonneeComplet, donnee);
            }
            else
            {
                donnees[codeDonneeComplet] = donnee;
            }
        }

        /// <summary>
        /// Writes null under each listed code. Each key then exists in the dictionary even when the
        /// current payment type does not use it.
        /// </summary>
        private static void ReinitialiserDonnees(Dictionary<string, object> donnees, List<string> codesDonneesAVider)
        {
            foreach (string codeDonnee in codesDonneesAVider)
            {
                InitialiserDonnee(donnees, codeDonnee, null);
            }
        }

        /// <summary>
        /// Returns the dictionary inside a BusinessResult. When the lot needs numbering but has no
        /// due lines, or the computed number is not valid, the result holds an error. The type, the
        /// flags and the null resets are still present, but no dates or numbering are written.
        /// </summary>
        public static BusinessResult<Dictionary<string, object>> PreparerDonneesParametrees(ReglementTiersLot lot)
        {
            BusinessResult<Dictionary<string, object>> result = new BusinessResult<Dictionary<string, object>>();

            result.Value = new Dictionary<string, object>();
            // The stored type is the localized resource text of the enum value, not the enum value
            // itself.
            InitialiserDonnee(result.Value, CstCodeDonneeTypeReglement, EnumHelper.GetResourceString(lot.TypeReglement));
            // The "globalize amounts" flag is the inverse of the detail flag: a lot that details
            // tiers movements stores false.
            InitialiserDonnee(result.Value, CstCodeDonneeFlagGlobaliserMontants, !lot.EstDetailMvtsTiers);
            InitialiserDonnee(result.Value, CstCodeDonneeFlagUnSeulChequeParCompte, lot.EstGenererUnRrgltParTiers);

            // These three selectors start as null and are set only by the switch below. A selector
            // still null afterwards means the payment type has no entry of that kind.
            string nomDonneeNumerotation = null;
            List<string> nomDonneesNumerotationAReinitialiser = new List<string>
            {
                CstCodeDonneeNumeroOrdreTraite,
                CstCodeDonneeNumeroChequeDebut,
                CstCodeDonneeNumeroOrdreVirement
            };

            string nomDonneeDateDefault = null;
            List<string> nomDonneesDateDefaultAReinitialiser = new List<string>
            {
                CstCodeDonneeDateEcheanceTraiteGlobal,
                CstCodeDonneeDateExecutionSEPA
            };
            // Stored as object so that the lot's date (DateEcheanceTraite or DateVirement) is
            // written into the dictionary exactly as the lot holds it.
            object donneeDateDefault = null;

            string nomDonneeDateDebut = null;
            List<string> nomDonneesDateDebutAReinitialiser = new List<string>
            {
                CstCodeDonneeDateEcheanceBilletOrdreDebut,
                CstCodeDonneeDateEcheanceTraireDebut,
                CstCodeDonneeDateEcheanceAutreDebut,
                CstCodeDonneeDateEcheancePrelevementDebut,
                CstCodeDonneeDateEcheanceChequeDebut,
                CstCodeDonneeDateEcheanceCBDebut,
                CstCodeDonneeDateEcheanceVirementDebut,
                CstCodeDonneeDateEcheanceEspeceDebut,
                CstCodeDonneeDateEcheanceAucunDebut
            };

            string nomDonneeDateFin = null;
            List<string> nomDonneesDateFinAReinitialiser = new List<string>
            {
                 CstCodeDonneeDateEcheanceBilletOrdreFin,
                 CstCodeDonneeDateEcheanceTraireFin,
                 CstCodeDonneeDateEcheanceAutreFin,
                 CstCodeDonneeDateEcheancePrelevementFin,
                 CstCodeDonneeDateEcheanceChequeFin,
                 CstCodeDonneeDateEcheanceCBFin,
                 CstCodeDonneeDateEcheanceVirementFin,
                 CstCodeDonneeDateEcheanceEspeceFin,
                 CstCodeDonneeDateEcheanceAucunFin
            };

            // Picks the codes for the lot's type. For Cheque it chooses numbering "NumChqDebut",
            // no default date, and dates "DtEchDebutChq"/"DtEchFinChq". For Virement it chooses
            // "NumOrdVirt", "DtExecSepa" filled from DateVirement, and the Virt date pair. A type
            // that is not listed here leaves all selectors null, and only the resets apply.
            switch (lot.TypeReglement)
            {
                case TypeReglement.Aucun:
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceAucunDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceAucunFin;
                    break;

                case TypeReglement.Autres:
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceAutreDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceAutreFin;
                    break;

                case TypeReglement.BilletAOrdre:
                    nomDonneeNumerotation  = CstCodeDonneeNumeroOrdreTraite;
                    nomDonneeDateDefault = CstCodeDonneeDateEcheanceTraiteGlobal;
                    donneeDateDefault = lot.DateEcheanceTraite;
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceBilletOrdreDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceBilletOrdreFin;
                    break;

                case TypeReglement.CarteBancaire:
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceCBDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceCBFin;
                    break;

                case TypeReglement.Cheque:
                    nomDonneeNumerotation = CstCodeDonneeNumeroChequeDebut;
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceChequeDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceChequeFin;
                    break;

                case TypeReglement.Especes:
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceEspeceDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceEspeceFin;
                    break;

                case TypeReglement.Prelevement:
                    nomDonneeDateDebut = CstCodeDonneeDateEcheancePrelevementDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheancePrelevementFin;
                    break;

                case TypeReglement.Traite:
                    nomDonneeNumerotation = CstCodeDonneeNumeroOrdreTraite;
                    nomDonneeDateDefault = CstCodeDonneeDateEcheanceTraiteGlobal;
                    donneeDateDefault = lot.DateEcheanceTraite;
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceTraireDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceTraireFin;
                    break;

                case TypeReglement.Virement:
                    nomDonneeNumerotation = CstCodeDonneeNumeroOrdreVirement;
                    nomDonneeDateDefault = CstCodeDonneeDateExecutionSEPA;
                    donneeDateDefault = lot.DateVirement;
                    nomDonneeDateDebut = CstCodeDonneeDateEcheanceVirementDebut;
                    nomDonneeDateFin = CstCodeDonneeDateEcheanceVirementFin;
                    break;
            }

            // The resets must run before the selected entries are filled. If they ran after, they
            // would overwrite the chosen numbering and dates with null.
            ReinitialiserDonnees(result.Value, nomDonneesNumerotationAReinitialiser);
            ReinitialiserDonnees(result.Value, nomDonneesDateDefaultAReinitialiser);
            ReinitialiserDonnees(result.Value, nomDonneesDateDebutAReinitialiser);
            ReinitialiserDonnees(result.Value, nomDonneesDateFinAReinitialiser);

            // Only BilletAOrdre, Cheque, Traite and Virement set a numbering code, so only these
            // types read the due lines.
            if (!string.IsNullOrEmpty(nomDonneeNumerotation))
            {
                // Sorts the due lines by payment number with NumeroReglementComparer, so First
                // below takes the lowest number as that comparer ranks it. The ordering is
                // evaluated lazily when it is enumerated.
                IEnumerable<EcheanceMouvement> lignesTriees = lot.ListeEcheances.OrderBy(ech => ech.NumeroReglement, new NumeroReglementComparer());

                // A lot that needs numbering but has no due lines gets a DonneeIncorrecte error.
                // The numbering stays null, and the date block below is skipped.
                if(lignesTriees.IsNullOrEmpty())
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.LotReglementSansEcheances");
                }
                else
                {
                    // Stores the result of DecrementerNumero applied to the first sorted payment
                    // number, not the first number itself.
                    string valeurPourNumerotationAssistee = NumeroReglementRules.DecrementerNumero(lignesTriees.First().NumeroReglement);
                    // Merging lets a validation error turn result.IsSuccess to false, so an
                    // invalid number is never stored.
                    result.Merge(ValiderNumReglement(lot.TypeReglement, valeurPourNumerotationAssistee));
                    if (result.IsSuccess)
                    {
                        InitialiserDonnee(result.Value, nomDonneeNumerotation, valeurPourNumerotationAssistee);
                    }
                }
            }
            // The dates are written only when no error came from the numbering step. On failure
            // the date entries keep the null written by the resets.
            if (result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(nomDonneeDateDefault))
                {
                    InitialiserDonnee(result.Value, nomDonneeDateDefault, donneeDateDefault);
                }

                if (!string.IsNullOrEmpty(nomDonneeDateDebut))
                {
                    // Every type reads the same lot.DateDebutEcheance and lot.DateFinEcheance;
                    // only the key chosen by the switch differs.
                    InitialiserDonnee(result.Value, nomDonneeDateDebut, lot.DateDebutEcheance);
                }

                if (!string.IsNullOrEmpty(nomDonneeDateFin))
                {
                    InitialiserDonnee(result.Value, nomDonneeDateFin, lot.DateFinEcheance);
                }
            }


            return result;
        }

        /// <summary>
        /// For Cheque, BilletAOrdre, Traite and Virement, the computed number must parse as an int.
        /// For example, "00125" passes, while "A12" or a value beyond the Int32 range fails. Any
        /// other type always returns a successful result.
        /// </summary>
        private static BusinessResult ValiderNumReglement(TypeReglement typeReglement, string numeroReglementCalcule)
        {
            BusinessResult result = new BusinessResult();
            if (typeReglement== TypeReglement.Cheque || typeReglement == TypeReglement.BilletAOrdre ||
                typeReglement == TypeReglement.Traite || typeReglement == TypeReglement.Virement)
            {
                // The parsed value is not used; TryParse is called only for its success flag.
                int dummy = 0;
                if(!int.TryParse(numeroReglementCalcule, out dummy))
                {
                    // The inner switch covers the same four types as the outer test, so nomType
                    // always gets a localized label here.
                    string nomType = "";
                    switch (typeReglement)
                    {
                        case TypeReglement.BilletAOrdre:
                            nomType = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersForm.BilletAOrdre");
                            break;
                        case TypeReglement.Cheque:
                            nomType = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersForm.Cheque");
                            break;
                        case TypeReglement.Traite:
                            nomType = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersForm.Traite");
                            break;
                        case TypeReglement.Virement:
                            nomType = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersForm.Virement");
                            break;
                    }
                    // The error carries the localized type name and the rejected number as message
                    // arguments.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.NumeroChequeInvalide", nomType, numeroReglementCalcule);
                }
            }

            return result;
        }
    }
}
