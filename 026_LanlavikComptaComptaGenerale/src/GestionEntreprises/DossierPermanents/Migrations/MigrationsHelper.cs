/*
 * Maps raw string codes to nullable enums and booleans, and maps the V2 client models (associates,
 * legal, tax) to their V1 counterparts for migrations. The string converters run an exact switch
 * over private constants and return null for any code they do not list, so unknown input never
 * throws. The V2-to-V1 side is layered. ConvertirListeInformationClientAssocies calls the private
 * per-associate converter, which calls the enum converters and the periodic-list converter.
 * ConvertirInformationClientJuridiques and ConvertirInformationClientFiscales call the procedure
 * and perimeter converters. The class holds no mutable state, so calls can be made in any order.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Classe d'outil pour les migrations.
    /// </summary>
    static class MigrationsHelper
    {
        #region Attributs
        /// <summary>
        /// Conjugal-status codes read by ConvertirStringEnStatutConjoint. Several codes share one
        /// result: SSAT and AUCUN both give Aucun, and COLL, COLLA and COLLS all give
        /// ConjointCollaborateur.
        /// </summary>
        private const string CODE_SITUATION_CONJUGUALE_SSAT = "SSAT";
        private const string CODE_SITUATION_CONJUGUALE_AUCUN = "AUCUN";
        private const string CODE_SITUATION_CONJUGUALE_ASS = "ASS";
        private const string CODE_SITUATION_CONJUGUALE_COLL = "COLL";
        private const string CODE_SITUATION_CONJUGUALE_COLLA = "COLLA";
        private const string CODE_SITUATION_CONJUGUALE_COLLS = "COLLS";
        private const string CODE_SITUATION_CONJUGUALE_SAL = "SAL";
        private const string CODE_SITUATION_CONJUGUALE_PWENT = "PWENT";

        /// <summary>
        /// Affiliation codes read by ConvertirStringEnTypeAffiliation. 1TNS, 4BTP, 5AUT and ENIM
        /// all collapse to AffiliationCFE, so the original code cannot be recovered from the enum.
        /// </summary>
        private const string CODE_TYPE_AFFILIATION_1TNS = "1TNS";
        private const string CODE_TYPE_AFFILIATION_2RSA = "2RSA";
        private const string CODE_TYPE_AFFILIATION_3MSA = "3MSA";
        private const string CODE_TYPE_AFFILIATION_4BTP = "4BTP";
        private const string CODE_TYPE_AFFILIATION_5AUT = "5AUT";
        private const string CODE_TYPE_AFFILIATION_ENIM = "ENIM";

        /// <summary>
        /// Matrimonial-regime codes, each mapped one-to-one by ConvertirStringEnRegimeMatrimonial.
        /// </summary>
        private const string CODE_REGIME_MATRIMONIAL_COMMA = "COMMA";
        private const string CODE_REGIME_MATRIMONIAL_COMRA = "COMRA";
        private const string CODE_REGIME_MATRIMONIAL_COMUN = "COMUN";
        private const string CODE_REGIME_MATRIMONIAL_PARTI = "PARTI";
        private const string CODE_REGIME_MATRIMONIAL_SEPAR = "SEPAR";

        /// <summary>
        /// Family-situation codes, each mapped one-to-one by ConvertirStringEnSituationFamiliale.
        /// No code here yields SituationFamiliale.Separe.
        /// </summary>
        private const string CODE_SITUATION_FAMILIALE_1MAR = "1MAR";
        private const string CODE_SITUATION_FAMILIALE_2CEL = "2CEL";
        private const string CODE_SITUATION_FAMILIALE_3CONC = "3CONC";
        private const string CODE_SITUATION_FAMILIALE_4DIVO = "4DIVO";
        private const string CODE_SITUATION_FAMILIALE_5VEUF = "5VEUF";
        private const string CODE_SITUATION_FAMILIALE_6PACS = "6PACS";
        private const string CODE_SITUATION_FAMILIALE_7AUT = "7AUT";

        /// <summary>
        /// Yes/no codes for ConvertirOuiNonEnBooleanNullable. Only these two strings give a value;
        /// anything else, such as "0", "O" or an empty string, gives null.
        /// </summary>
        private const string OUI = "1";
        private const string NON = "2";

        /// <summary>
        /// Procedure-nature codes. ConvertirStringEnNatureProcedure has no case for this first
        /// code, so "1" returns null, the same result as an unknown code.
        /// </summary>
        private const string CODE_NATURE_PROCEDURE_1 = "1"; //Vide
        private const string CODE_NATURE_PROCEDURE_2 = "2"; //Conciliation
        private const string CODE_NATURE_PROCEDURE_3 = "3"; //Redressement
        private const string CODE_NATURE_PROCEDURE_4 = "4"; //Sauvegarde
        private const string CODE_NATURE_PROCEDURE_5 = "5"; //Liquidation judiciaire
        #endregion

        #region Méthodes
        /// <summary>
        /// Méthode de conversion du statut conjoint.
        /// </summary>
        /// <param name="statutConjoint">statut conjoint à convertir.</param>
        /// <returns>Statut conjoint.</returns>
        public static StatutConjoint? ConvertirStringEnStatutConjoint(string statutConjoint)
        {
            // C# string switch matching is ordinal and case-sensitive, so "ass" or "ASS " fall to
            // default and return null; a null argument also reaches default instead of throwing.
            switch (statutConjoint)
            {
                case CODE_SITUATION_CONJUGUALE_ASS:
                    return StatutConjoint.ConjointAssocie;
                case CODE_SITUATION_CONJUGUALE_COLL:
                // These three codes fall through to one result, so a round trip back to a string
                // code could not tell them apart.
                case CODE_SITUATION_CONJUGUALE_COLLA:
                case CODE_SITUATION_CONJUGUALE_COLLS:
                    return StatutConjoint.ConjointCollaborateur;
                case CODE_SITUATION_CONJUGUALE_SAL:
                    return StatutConjoint.ConjointSalarie;
                case CODE_SITUATION_CONJUGUALE_PWENT:
                    return StatutConjoint.ConjointPowerEntrepreneur;
                // Two codes map to Aucun, which is not the same as null: null means the code was
                // not recognised.
                case CODE_SITUATION_CONJUGUALE_SSAT:
                case CODE_SITUATION_CONJUGUALE_AUCUN:
                    return StatutConjoint.Aucun;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Méthode de conversion du type d'affiliation.
        /// </summary>
        /// <param name="typeAffiliation">type d'affiliation à convertir.</param>
        /// <returns>Type d'affiliation.</returns>
        public static TypeAffiliation? ConvertirStringEnTypeAffiliation(string typeAffiliation)
        {
            // No code here produces TypeAffiliation.Ignore, even though
            // ConvertirTypeAffiliationEnTypeAffiliationV1 handles that value; Ignore can only come
            // from elsewhere.
            switch (typeAffiliation)
            {
                case CODE_TYPE_AFFILIATION_3MSA:
                    return TypeAffiliation.AffiliationMSA;
                case CODE_TYPE_AFFILIATION_2RSA:
                    return TypeAffiliation.AffiliationRSAC;
                // Four codes share the AffiliationCFE result through case fall-through; adding a
                // new code to this group only needs another case label.
                case CODE_TYPE_AFFILIATION_1TNS:
                case CODE_TYPE_AFFILIATION_4BTP:
                case CODE_TYPE_AFFILIATION_5AUT:
                case CODE_TYPE_AFFILIATION_ENIM:
                    return TypeAffiliation.AffiliationCFE;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Méthode de conversion de la situation familiale.
        /// </summary>
        /// <param name="situationFamiliale">situation familiale à convertir.</param>
        /// <returns>Situation familiale.</returns>
        public static SituationFamiliale? ConvertirStringEnSituationFamiliale(string situationFamiliale)
        {
            // Exact, case-sensitive match; for example "1MAR" returns Marie, while "1mar", null or
            // "8XYZ" return null.
            switch (situationFamiliale)
            {
                case CODE_SITUATION_FAMILIALE_1MAR:
                    return SituationFamiliale.Marie;
                case CODE_SITUATION_FAMILIALE_2CEL:
                    return SituationFamiliale.Celibataire;
                case CODE_SITUATION_FAMILIALE_3CONC:
                    return SituationFamiliale.Concubin;
                case CODE_SITUATION_FAMILIALE_4DIVO:
                    // Divocre is the enum member's own spelling and must be kept for the mapping
                    // to compile.
                    return SituationFamiliale.Divocre;
                case CODE_SITUATION_FAMILIALE_5VEUF:
                    return SituationFamiliale.Veuf;
                case CODE_SITUATION_FAMILIALE_6PACS:
                    return SituationFamiliale.Pacs;
                case CODE_SITUATION_FAMILIALE_7AUT:
                    return SituationFamiliale.Autre;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Méthode de conversion du regime matrimonial.
        /// </summary>
        /// <param name="regimeMatrimonial">regime matrimonial à convertir.</param>
        /// <returns>regime matrimonial.</returns>
        public static RegimeMatrimonial? ConvertirStringEnRegimeMatrimonial(string regimeMatrimonial)
        {
            // One case per regime constant; any other string, including null, gives null.
            switch (regimeMatrimonial)
            {
                case CODE_REGIME_MATRIMONIAL_COMMA:
                    return RegimeMatrimonial.CommunautaireAvecAvenant;
                case CODE_REGIME_MATRIMONIAL_COMRA:
                    return RegimeMatrimonial.CommunautaireReduiteAuxAcquets;
                case CODE_REGIME_MATRIMONIAL_COMUN:
                    return RegimeMatrimonial.CommunautaireSansAvenant;
                case CODE_REGIME_MATRIMONIAL_PARTI:
                    return RegimeMatrimonial.Participatif;
                case CODE_REGIME_MATRIMONIAL_SEPAR:
                    return RegimeMatrimonial.Separatiste;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Convertir la nature de procédure.
        /// </summary>
        /// <param name="natureProcedure">Nature de procédure.</param>
        /// <returns>Nature de procédure.</returns>
        public static NatureProcedure? ConvertirStringEnNatureProcedure(string natureProcedure)
        {
            // Only codes "2" to "5" have cases. For example "3" returns RedressementJudiciaire,
            // while "1" and unlisted codes return null.
            switch (natureProcedure)
            {
                case CODE_NATURE_PROCEDURE_2:
                    return NatureProcedure.ConciliationAvecAccordHomologue;
                case CODE_NATURE_PROCEDURE_3:
                    return NatureProcedure.RedressementJudiciaire;
                case CODE_NATURE_PROCEDURE_4:
                    return NatureProcedure.JugementSauvegarde;
                case CODE_NATURE_PROCEDURE_5:
                    return NatureProcedure.LiquidationJudiciaire;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Convertit une valeur oui/non en booléen.
        /// </summary>
        /// <param name="valeur">Valeur -> oui/non.</param>
        /// <returns>booléen renseignée dans la valeur.</returns>
        public static bool? ConvertirOuiNonEnBooleanNullable(string valeur)
        {
            // Gives a three-state result so callers can tell an explicit "no" (false) from a
            // missing or unrecognised value (null).
            switch (valeur)
            {
                case OUI:
                    return true;
                case NON:
                    return false;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Convertit la situtation familliale en situation familliale V1.
        /// </summary>
        /// <param name="situationFamiliale"> Entité situation familliale.</param>
        /// <returns>Entité convertie.</returns>
        public static SituationFamilialeV1? ConvertirSituationFamilialeEnSituationFamilialeV1(SituationFamiliale? situationFamiliale)
        {
            // A null input, or an enum value with no case below, skips every branch and reaches
            // the final return null.
            if (situationFamiliale != null)
            {
                // Every member listed here has a same-named V1 member. Separe is handled here even
                // though no string code yields it.
                switch (situationFamiliale)
                {
                    case SituationFamiliale.Celibataire:
                        return SituationFamilialeV1.Celibataire;
                    case SituationFamiliale.Concubin:
                        return SituationFamilialeV1.Concubin;
                    case SituationFamiliale.Marie:
                        return SituationFamilialeV1.Marie;
                    case SituationFamiliale.Autre:
                        return SituationFamilialeV1.Autre;
                    case SituationFamiliale.Pacs:
                        return SituationFamilialeV1.Pacs;
                    case SituationFamiliale.Separe:
                        return SituationFamilialeV1.Separe;
                    case SituationFamiliale.Veuf:
                        return SituationFamilialeV1.Veuf;
                    case SituationFamiliale.Divocre:
                        return SituationFamilialeV1.Divocre;
                }
            }
            // Also reached for any SituationFamiliale value added later without a case here, so
            // such values become null in V1, not an error.
            return null;
        }

        /// <summary>
        /// Convertit le regime matrimonial en regime matrimonial V1.
        /// </summary>
        /// <param name="regimeMatrimonial"> Entité regime matrimonial.</param>
        /// <returns>Entité convertie.</returns>
        public static RegimeMatrimonialV1? ConvertirRegimeMatrimonialEnRegimeMatrimonialV1(RegimeMatrimonial? regimeMatrimonial)
        {
            // Null, or a regime without a case, returns null from the final line.
            if (regimeMatrimonial != null)
            {
                switch (regimeMatrimonial)
                {
                    case RegimeMatrimonial.CommunautaireAvecAvenant:
                        return RegimeMatrimonialV1.CommunautaireAvecAvenant;
                    case RegimeMatrimonial.CommunautaireReduiteAuxAcquets:
                        return RegimeMatrimonialV1.CommunautaireReduiteAuxAcquets;
                    // The V1 target member has a different name,
                    // CommunautaireReduiteAuxSansAvenant, so this is the one mapping in this
                    // switch that is not name-for-name.
                    case RegimeMatrimonial.CommunautaireSansAvenant:
                        return RegimeMatrimonialV1.CommunautaireReduiteAuxSansAvenant;
                    case RegimeMatrimonial.Participatif:
                        return RegimeMatrimonialV1.Participatif;
                    case RegimeMatrimonial.Separatiste:
                        return RegimeMatrimonialV1.Separatiste;
                }
            }
            return null;
        }

        /// <summary>
        /// Convertit le statut conjoint en statut conjoint V1.
        /// </summary>
        /// <param name="statutConjoint"> Entité statut conjoint.</param>
        /// <returns>Entité convertie.</returns>
        public static StatutConjointV1? ConvertirStatutConjointEnStatutConjointV1(StatutConjoint? statutConjoint)
        {
            // Null, or a status without a case, falls through to return null.
            if (statutConjoint != null)
            {
                // All five statuses that ConvertirStringEnStatutConjoint can produce have a case
                // here, so a string code converted and then mapped to V1 keeps its value.
                switch (statutConjoint)
                {
                    case StatutConjoint.Aucun:
                        return StatutConjointV1.Aucun;
                    case StatutConjoint.ConjointAssocie:
                        return StatutConjointV1.ConjointAssocie;
                    case StatutConjoint.ConjointCollaborateur:
                        return StatutConjointV1.ConjointCollaborateur;
                    case StatutConjoint.ConjointPowerEntrepreneur:
                        return StatutConjointV1.ConjointPowerEntrepreneur;
                    case StatutConjoint.ConjointSalarie:
                        return StatutConjointV1.ConjointSalarie;
                }
            }
            return null;
        }

        /// <summary>
        /// Convertit le type d'affiliation en type d'affiliation V1.
        /// </summary>
        /// <param name="typeAffiliation"> Entité type d'affiliation.</param>
        /// <returns>Entité convertie.</returns>
        public static TypeAffiliationV1? ConvertirTypeAffiliationEnTypeAffiliationV1(TypeAffiliation? typeAffiliation)
        {
            // Null, or an unlisted affiliation, gives null.
            if (typeAffiliation != null)
            {
                switch (typeAffiliation)
                {
                    case TypeAffiliation.AffiliationMSA:
                        return TypeAffiliationV1.AffiliationMSA;
                    case TypeAffiliation.AffiliationRSAC:
                        return TypeAffiliationV1.AffiliationRSAC;
                    case TypeAffiliation.AffiliationCFE:
                        return TypeAffiliationV1.AffiliationCFE;
                    // Ignore is mapped even though the string converter never produces it; it can
                    // only come from V2 data set elsewhere.
                    case TypeAffiliation.Ignore:
                        return TypeAffiliationV1.Ignore;
                }
            }
            return null;
        }

        /// <summary>
        /// Convertit la liste des informations client associé périodique V2 en informations client associé périodique V1.
        /// </summary>
        /// <param name="listeInformationClientAssociesPeriodique">Liste des informations client associé périodique V2.</param>
        /// <returns>Liste informations client associé périodique V1.</returns>
        public static List<InformationClientAssociesPeriodiqueV1> ConvertirListeInformationClientAssociesPeriodique(List<InformationClientAssociesPeriodique> listeInformationClientAssociesPeriodique)
        {
            // Unlike ConvertirListeInformationClientAssocies, this converter throws on a null
            // list. The private associate converter checks for null before calling it and
            // substitutes an empty list itself.
            if (listeInformationClientAssociesPeriodique == null)
            {
                throw new ArgumentNullException(nameof(listeInformationClientAssociesPeriodique));
            }

            List<InformationClientAssociesPeriodiqueV1> informationClientAssociesPeriodiqueV1s = new List<InformationClientAssociesPeriodiqueV1>();
            // Produces one V1 item per V2 item, in the same order. A null element would raise a
            // NullReferenceException when its properties are read.
            foreach (InformationClientAssociesPeriodique informationClientAssociesPeriodique in listeInformationClientAssociesPeriodique)
            {
                // Each V1 item takes its five values straight from the V2 item, with no conversion
                // or validation.
                InformationClientAssociesPeriodiqueV1 informationClientAssociesPeriodiqueV1 = new InformationClientAssociesPeriodiqueV1
                {
                    DateDebutExercice = informationClientAssociesPeriodique.DateDebutExercice,
                    NombreDroitsVote = informationClientAssociesPeriodique.NombreDroitsVote,
                    NombrePartsActions = informationClientAssociesPeriodique.NombrePartsActions,
                    NuePropriete = informationClientAssociesPeriodique.NuePropriete,
                    Usufruit = informationClientAssociesPeriodique.Usufruit
                };
                informationClientAssociesPeriodiqueV1s.Add(informationClientAssociesPeriodiqueV1);
            }
            return informationClientAssociesPeriodiqueV1s;
        }

        /// <summary>
        /// Convertir la nature de procédure en nature de procédure V1.
        /// </summary>
        /// <param name="natureProcedure">Entité nature procédure.</param>
        /// <returns>La nature de procédure V1.</returns>
        public static NatureProcedureV1? ConvertNatureProcedureV1EnNatureProcedure(NatureProcedure? natureProcedure)
        {
            // Despite the method name, the direction is V2 NatureProcedure to NatureProcedureV1,
            // as the parameter and return types show; null or an unlisted value returns null.
            if (natureProcedure != null)
            {
                switch (natureProcedure)
                {
                    // The V2 member ConciliationAvecAccordHomologue maps to the shorter V1 member
                    // Conciliation, and JugementSauvegarde maps to Sauvegarde.
                    case NatureProcedure.ConciliationAvecAccordHomologue:
                        return NatureProcedureV1.Conciliation;
                    case NatureProcedure.RedressementJudiciaire:
                        return NatureProcedureV1.Redressement;
                    case NatureProcedure.JugementSauvegarde:
                        return NatureProcedureV1.Sauvegarde;
                    case NatureProcedure.LiquidationJudiciaire:
                        return NatureProcedureV1.LiquidationJudiciaire;
                }
            }
            return null;
        }

        /// <summary>
        /// Convertir la valeur du périmètre intégration fiscal en périmètre intégration fiscal V1.
        /// </summary>
        /// <param name="perimetreIntegrationFiscale">Entité du périmètre d'intégration fiscale V2.</param>
        /// <returns>Entité du périmètre d'intégration fiscale V1.</returns>
        public static PerimetreIntegrationFiscaleV1? ConvertPerimetreIntegrationFiscaleEnPerimetreIntegrationFiscaleV1(PerimetreIntegrationFiscale? perimetreIntegrationFiscale)
        {
            // Null, or an unlisted perimeter, returns null from the final line.
            if (perimetreIntegrationFiscale != null)
            {
                // Seven perimeter values, each mapped to a same-named V1 member.
                switch (perimetreIntegrationFiscale)
                {
                    case PerimetreIntegrationFiscale.SocieteHorsGroupe:
                        return PerimetreIntegrationFiscaleV1.SocieteHorsGroupe;
                    case PerimetreIntegrationFiscale.TeteDeGroupe:
                        return PerimetreIntegrationFiscaleV1.TeteDeGroupe;
                    case PerimetreIntegrationFiscale.FilialeIntegree:
                        return PerimetreIntegrationFiscaleV1.FilialeIntegree;
                    case PerimetreIntegrationFiscale.SocieteIntermediaire:
                        return PerimetreIntegrationFiscaleV1.SocieteIntermediaire;
                    case PerimetreIntegrationFiscale.SocieteMere:
                        return PerimetreIntegrationFiscaleV1.SocieteMere;
                    case PerimetreIntegrationFiscale.SocieteEtrangere:
                        return PerimetreIntegrationFiscaleV1.SocieteEtrangere;
                    case PerimetreIntegrationFiscale.EntiteMereNonResidente:
                        return PerimetreIntegrationFiscaleV1.EntiteMereNonResidente;
                }
            }
            return null;
        }

        /// <summary>
        /// Convertit la liste d'informations associés V2 en Liste d'informations associés V1.
        /// </summary>
        /// <param name="listeInformationClientAssocies">liste informations client associés V2.</param>
        /// <returns>Liste d'informations clients associés V1.</returns>
        public static List<InformationClientAssociesV1> ConvertirListeInformationClientAssocies(List<InformationClientAssocies> listeInformationClientAssocies)
        {
            // The result list is created before the null check, so a null input gives an empty
            // list, never null.
            List<InformationClientAssociesV1> informationClientAssociesV1s = new List<InformationClientAssociesV1>();
            if (listeInformationClientAssocies != null)
            {
                foreach (InformationClientAssocies informationClientAssocies in listeInformationClientAssocies)
                {
                    // Each element goes through ConvertirEnInformationClientAssociesV1, which
                    // reads the element's properties at once, so a null element throws a
                    // NullReferenceException.
                    informationClientAssociesV1s.Add(ConvertirEnInformationClientAssociesV1(informationClientAssocies));
                }
            }
            return informationClientAssociesV1s;
        }

        /// <summary>
        /// Convertir les informations client juridiques V2 en informations client juridiques V1.
        /// </summary>
        /// <param name="informationClientJuridiques">Entité informations client juridiques V2.</param>
        /// <returns>Entité informations client juridiques V1.</returns>
        public static InformationClientJuridiquesV1 ConvertirInformationClientJuridiques(InformationClientJuridiques informationClientJuridiques)
        {
            // Stays null when the input is null, so callers must expect a null V1 legal block for
            // a missing V2 block.
            InformationClientJuridiquesV1 informationClientJuridiquesV1 = null;

            if (informationClientJuridiques != null)
            {
                // Most values are copied as they are. NatureProcedure goes through the procedure
                // converter, so an unmapped procedure becomes null. The periodic list goes through
                // the private list converter, which returns an empty list when the V2 list is
                // null.
                informationClientJuridiquesV1 = new InformationClientJuridiquesV1
                {
                    MotifCreation = informationClientJuridiques.MotifCreation,
                    DureeVieSociete = informationClientJuridiques.DureeVieSociete,
                    DateCession = informationClientJuridiques.DateCession,
                    DateDebutActivite = informationClientJuridiques.DateDebutActivite,
                    DateFinActivite = informationClientJuridiques.DateFinActivite,
                    DateLiquidation = informationClientJuridiques.DateLiquidation,
                    DateOuvertureProcedure = informationClientJuridiques.DateOuvertureProcedure,
                    EstPartsSocialesDemembrees = informationClientJuridiques.EstPartsSocialesDemembrees,
                    NatureProcedure = ConvertNatureProcedureV1EnNatureProcedure(informationClientJuridiques.NatureProcedure),
                    DateCreation = informationClientJuridiques.DateCreation,
                    ListeInformationClientJuridiquesPeriodique = ConvertirListeInformationClientJuridiquesPeriodique(informationClientJuridiques.ListeInformationClientJuridiquesPeriodique)
                };
            }
            return informationClientJuridiquesV1;
        }

        /// <summary>
        /// Convertir les informations client fiscales V2 en informations client fiscales V1.
        /// </summary>
        /// <param name="informationClientFiscales">Entité informations client fiscales V2.</param>
        /// <returns>Entité informations client fiscales V1.</returns>
        public static InformationClientFiscalesV1 ConvertirInformationClientFiscales(InformationClientFiscales informationClientFiscales)
        {
            // Stays null when the input is null; otherwise only the four listed values are set on
            // the new V1 object.
            InformationClientFiscalesV1 informationClientFiscalesV1 = null;

            if (informationClientFiscales != null)
            {
                informationClientFiscalesV1 = new InformationClientFiscalesV1
                {
                    /*Uniquement les données suivante sont regroupées spécificiquement dans InformationClientFiscales*/
                    DateEntree = informationClientFiscales.DateEntree,
                    DateSortie = informationClientFiscales.DateSortie,
                    EstIntegrationFiscale = informationClientFiscales.EstIntegrationFiscale,
                    Perimetre = ConvertPerimetreIntegrationFiscaleEnPerimetreIntegrationFiscaleV1(informationClientFiscales.Perimetre),
                };
            }
            return informationClientFiscalesV1;
        }

        /// <summary>
        /// Convertit la liste des informations client juridiques périodique V2 en information client juridiques périodique V1.
        /// </summary>
        /// <param name="listeInformationClientJuridiquesPeriodique">Liste des informations client juridiques périodique V2.</param>
        /// <returns>Liste des informations client juridiques périodique V1.</returns>
        private static List<InformationClientJuridiquesPeriodiqueV1> ConvertirListeInformationClientJuridiquesPeriodique(List<InformationClientJuridiquesPeriodique> listeInformationClientJuridiquesPeriodique)
        {
            // Null input returns this empty list, so ListeInformationClientJuridiquesPeriodique in
            // the V1 legal block is never null.
            List<InformationClientJuridiquesPeriodiqueV1> informationClientJuridiquesPeriodiqueV1s = new List<InformationClientJuridiquesPeriodiqueV1>();
            if (listeInformationClientJuridiquesPeriodique != null)
            {
                // One V1 item per V2 item, in the same order. Every start- and end-of-year count,
                // value and capital amount is copied without conversion.
                foreach (InformationClientJuridiquesPeriodique informationClientJuridiquesPeriodique in listeInformationClientJuridiquesPeriodique)
                {
                    InformationClientJuridiquesPeriodiqueV1 informationClientJuridiquesPeriodiqueV1 = new InformationClientJuridiquesPeriodiqueV1
                    {
                        DateDebutExercice = informationClientJuridiquesPeriodique.DateDebutExercice,
                        NombrePartsDebutExercice = informationClientJuridiquesPeriodique.NombrePartsDebutExercice,
                        NombrePartsFinExercice = informationClientJuridiquesPeriodique.NombrePartsFinExercice,
                        ValeurPartDebutExercice = informationClientJuridiquesPeriodique.ValeurPartDebutExercice,
                        ValeurPartFinExercice = informationClientJuridiquesPeriodique.ValeurPartFinExercice,
                        CapitalSocialDebutExercice = informationClientJuridiquesPeriodique.CapitalSocialDebutExercice,
                        CapitalSocialFinExercice = informationClientJuridiquesPeriodique.CapitalSocialFinExercice,
                        NombreAssociesPersonnesMoralesDebutExercice = informationClientJuridiquesPeriodique.NombreAssociesPersonnesMoralesDebutExercice,
                        NombreAssociesPersonnesMoralesFinExercice = informationClientJuridiquesPeriodique.NombreAssociesPersonnesMoralesFinExercice,
                        NombreAssociesPersonnesPhysiquesDebutExercice = informationClientJuridiquesPeriodique.NombreAssociesPersonnesPhysiquesDebutExercice,
                        NombreAssociesPersonnesPhysiquesFinExercice = informationClientJuridiquesPeriodique.NombreAssociesPersonnesPhysiquesFinExercice,
                        NombreDroitsVoteDebutExercice = informationClientJuridiquesPeriodique.NombreDroitsVoteDebutExercice,
                        NombreDroitsVoteFinExercice = informationClientJuridiquesPeriodique.NombreDroitsVoteFinExercice
                    };
                    // A null element in the V2 list would already have thrown when its properties
                    // were read in the initializer above.
                    informationClientJuridiquesPeriodiqueV1s.Add(informationClientJuridiquesPeriodiqueV1);
                }
            }
            return informationClientJuridiquesPeriodiqueV1s;
        }

        /// <summary>
        /// Convertit une information client associé V2 en une information client associé V1.
        /// </summary>
        /// <param name="informationClientAssocies">Entité informations client associés V2.</param>
        /// <returns>Entité informations client associés V1.</returns>
        private static InformationClientAssociesV1 ConvertirEnInformationClientAssociesV1(InformationClientAssocies informationClientAssocies)
        {
            // Id, start date, death date and the operating flag are copied directly. The
            // enum-valued properties are set below only when the V2 value is present.
            InformationClientAssociesV1 informationClientAssociesV1 = new InformationClientAssociesV1
            {
                Id = informationClientAssocies.Id,
                DateDebutActiviteProfessionnelle = informationClientAssocies.DateDebutActiviteProfessionnelle,
                DateDeces = informationClientAssocies.DateDeces,
                ParticipeAExploitation = informationClientAssocies.ParticipeAExploitation,
            };

            var v2RegimeMatrimonial = informationClientAssocies.RegimeMatrimonial;
            // When the V2 regime is null, the V1 property is left at whatever value the V1 object
            // gets on construction.
            if (v2RegimeMatrimonial != null)
            {
                informationClientAssociesV1.RegimeMatrimonial = ConvertirRegimeMatrimonialEnRegimeMatrimonialV1(v2RegimeMatrimonial);
            }

            var v2SituationFamille = informationClientAssocies.SituationFamille;
            // Same pattern as the regime: a null V2 situation leaves the V1 property untouched;
            // otherwise the V1 converter maps it and may still return null for an unlisted value.
            if (v2SituationFamille != null)
            {
                informationClientAssociesV1.SituationFamille = ConvertirSituationFamilialeEnSituationFamilialeV1(v2SituationFamille);
            }

            var v2StatutConjoint = informationClientAssocies.StatutConjoint;
            // The status is converted only when present; an absent status leaves the V1 default in
            // place.
            if (v2StatutConjoint != null)
            {
                informationClientAssociesV1.StatutConjoint = ConvertirStatutConjointEnStatutConjointV1(v2StatutConjoint);
            }

            var v2TypeAffiliation = informationClientAssocies.TypeAffiliation;
            // The affiliation is converted only when present, and Ignore passes through to V1 as
            // Ignore.
            if (v2TypeAffiliation != null)
            {
                informationClientAssociesV1.TypeAffiliation = ConvertirTypeAffiliationEnTypeAffiliationV1(v2TypeAffiliation);
            }

            var v2ListeInformationClientAssociesPeriodique = informationClientAssocies.ListeInformationClientAssociesPeriodique;
            // This null check is needed because ConvertirListeInformationClientAssociesPeriodique
            // throws ArgumentNullException on null.
            if (v2ListeInformationClientAssociesPeriodique != null)
            {
                informationClientAssociesV1.ListeInformationClientAssociesPeriodique = ConvertirListeInformationClientAssociesPeriodique(v2ListeInformationClientAssociesPeriodique);
            }
            else
            {
                // Substitutes an empty list, so the V1 associate always has a non-null periodic
                // list.
                informationClientAssociesV1.ListeInformationClientAssociesPeriodique = new List<InformationClientAssociesPeriodiqueV1>();
            }

            // Returns a new V1 object; only Id, dates, flag and periodic entries are always
            // carried over, while the enum fields depend on the checks above.
            return informationClientAssociesV1;
        }
        #endregion

        #region Attributs

        /// <summary>
        /// Attribut static de la valeur minimal de date du delphi.
        /// </summary>
        public static readonly DateTime MIN_DATE_DELPHI = new DateTime(1899, 12, 30);

        #endregion
    }
}
