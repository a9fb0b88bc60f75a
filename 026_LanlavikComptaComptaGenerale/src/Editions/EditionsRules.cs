using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Holds the EditionsRules logic.
    /// </summary>
    public static class EditionsRules
    {
        #region Méthodes publiques statiques

        /// <summary>
        /// Détermine le répertoire de sauvegarde des documents.
        /// </summary>
        /// <param name="cheminPref">Le répertoire défini par défaut dans les préférences de l'utilisateur.</param>
        /// <param name="modeFonctionnement">Le mode de fonctionnement de l'application.</param>
        /// <param name="modeStockage">Le mode de stockage défini lors de la génération et sauvegarde d'une édition.</param>
        /// <param name="estTortaliaLive">Indique si TORTALIA est en live ou non.</param>
        /// <returns>Le répertoire de sauvegarde des documents.</returns>
        public static string DeterminerRepertoireGenerationEdition(string cheminPref, ModeFonctionnementApplication modeFonctionnement, StockageEdition modeStockage, bool estTortaliaLive)
        {
            var repertoireGenerationEdition = cheminPref;
            // Collaborative mode ignores the user's preferred folder entirely and builds a fixed
            // tree under the collaborative root; the live flag is not looked at in this mode.
            if (modeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                repertoireGenerationEdition = @"C:\TORTALIA_Collaboratif";
                switch (modeStockage)
                {
                    case StockageEdition.DocumentsMetier:
                        repertoireGenerationEdition += @"\GED";
                        break;
                    case StockageEdition.Publication:
                        repertoireGenerationEdition += @"\PUBLICATION_PDF";
                        break;
                    // Every storage mode other than business documents and publication, including
                    // values added to the enum later, lands in the PDF archive folder.
                    default:
                        repertoireGenerationEdition += @"\ARCHIVES_PDF";
                        break;
                }

                // The %DOSSIER% and %FIN_EXO% tokens are left as they are; they have to be
                // replaced downstream, per file and fiscal year, before the path is used. For
                // example, business documents give
                // C:\TORTALIA_Collaboratif\GED\%DOSSIER%\%FIN_EXO%\RESTITUTION.
                repertoireGenerationEdition += @"\%DOSSIER%\%FIN_EXO%";
                // Only business documents get the extra RESTITUTION level, and it goes below the
                // fiscal-year folder, so this step must come after the token segment.
                if (modeStockage == StockageEdition.DocumentsMetier)
                {
                    repertoireGenerationEdition += @"\RESTITUTION";
                }
            }
            else if (estTortaliaLive)
            {
                repertoireGenerationEdition = System.IO.Path.GetTempPath();
            }

            return repertoireGenerationEdition;
        }

        /// <summary>
        /// Détermine le nom du fichier PDF qui sera généré.
        /// </summary>
        /// <param name="nomFichierPref">Le nom du fichier défini dans les préférences de l'utilisateur.</param>
        /// <param name="estTortaliaLive">Indique si TORTALIA est en live ou non.</param>
        /// <returns>Le nom du fichier PDF qui sera généré.</returns>
        public static string DeterminerNomFichierPDF(string nomFichierPref, bool estTortaliaLive)
        {
            var nomFichierDocument = nomFichierPref;
            // In live mode the preferred name is replaced by a token pattern, for example
            // %DOSSIER%_%FIN_EXO%.pdf, which still has to be expanded by the caller.
            if (estTortaliaLive)
            {
                nomFichierDocument = "%DOSSIER%_%FIN_EXO%.pdf";
            }

            return nomFichierDocument;
        }

        /// <summary>
        /// Obtient les informations d'identification d'une structure de mise en page des éditions.
        /// </summary>
        /// <param name="formeInfo">Informations d'identification d'une structure au format texte.</param>
        /// <param name="listeVuePerimetre">Liste des Vues sur les Périmètres.</param>
        /// <param name="domaineUtiId">Identifiant de la structure globale à laquelle l'utilisateur est rattaché.</param>
        /// <returns>Le nom de la structure stockée dans le mode de fonctionnement du document pour chaque édition.</returns>
        public static IdentifiantForme ObtenirIdentifiantForme(string formeInfo, List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listeVuePerimetre, int domaineUtiId)
        {
            IdentifiantForme identifiantForme = null;

            // Both the list and the string must be non-empty; otherwise null is returned and the
            // caller has to handle a missing layout identifier.
            if (listeVuePerimetre.IsNotNullOrEmpty() && formeInfo.IsNotNullOrEmpty())
            {
                // The text must hold at least three ';'-separated parts (code;type;property);
                // fewer parts throw IndexOutOfRangeException here, and any parts after the third
                // are ignored.
                var typeFormeInfo = formeInfo.Split(';');
                var codeInfo = typeFormeInfo[0];
                var typeInfo = typeFormeInfo[1];
                var propInfo = typeFormeInfo[2];

                // The early return means identifiantForme is still null only when the guard above
                // fails.
                return ObtenirIdentifiantForme(codeInfo, typeInfo, propInfo, listeVuePerimetre, domaineUtiId);
            }

            return identifiantForme;
        }

        /// <summary>
        /// Obtient les informations d'identification d'une structure de mise en page des éditions.
        /// </summary>
        /// <param name="codeInfo">Informations sur le code d'une structure du document.</param>
        /// <param name="typeInfo">Informations sur le type d'une structure du document.</param>
        /// <param name="propInfo">Informations sur la propriété d'une structure du document.</param>
        /// <param name="listeVuePerimetre">Liste des Vues sur les Périmètres.</param>
        /// <param name="domaineUtiId">Identifiant de la structure globale à laquelle l'utilisateur est rattaché.</param>
        /// <returns>Les informations d'identification d'une structure de mise en page des éditions.</returns>
        private static IdentifiantForme ObtenirIdentifiantForme(string codeInfo, string typeInfo, string propInfo,
            List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listeVuePerimetre, int domaineUtiId)
        {
            // ObtenirVuePerimetre may return null when no scope matches the domain, and then
            // no identifier is built and null is returned.
            var vuePerimetre = ObtenirVuePerimetre(propInfo, listeVuePerimetre, domaineUtiId);
            if (vuePerimetre == null)
            {
                return null;
            }

            return new IdentifiantForme
            {
                Code = codeInfo,
                TypeForme = TypeFormeRules.DonnerValeurEnumTypeForme(typeInfo),
                PerimetreId = vuePerimetre.Id
            };
        }

        /// <summary>
        /// Obtient les informations d'identification du périmètre d'une structure de mise en page des éditions.
        /// </summary>
        /// <param name="propInfo">Informations sur la propriété d'une structure du document.</param>
        /// <param name="listeVuePerimetre">Liste des Vues sur les Périmètres.</param>
        /// <param name="domaineUtiId">Identifiant de la structure globale à laquelle l'utilisateur est rattaché.</param>
        /// <returns>Les informations d'identification du périmètre d'une structure de mise en page des éditions.</returns>
        private static Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre ObtenirVuePerimetre(string propInfo,
            List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listeVuePerimetre, int domaineUtiId)
        {
            Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre vuePerimetre;

            // A file-property layout is looked up in the scope of the platform domain; any other
            // property value, including an unknown one, falls back to the user's own domain. The
            // comparison is ordinal, so case and culture matter.
            if (string.Equals(EditionRules.ObtientCodeChaineTypePropriete(
                        TypePropriete.PropFichier),
                    propInfo,
                    StringComparison.Ordinal))
            {
                // FirstOrDefault keeps the first matching scope when several share a domain, so
                // the order of the list decides the result.
                vuePerimetre = listeVuePerimetre
                    .FirstOrDefault(per => per.DomaineId ==
                        Lanlavik.CFGIP.Common.Rules.DomaineRules.ObtenirDomaineLanlavik());
            }
            else
            {
                vuePerimetre = listeVuePerimetre
                    .FirstOrDefault(per => per.DomaineId == domaineUtiId);
            }

            return vuePerimetre;
        }

        /// <summary>
        /// Détermine si on peut fusionner les structures d'en-tête et bas de document à la forme.
        /// </summary>
        /// <param name="forme">La forme qui servira pour le document final généré.</param>
        /// <returns>Vrai si les structures doivent être fusionnées.</returns>
        public static bool EstFormeAccepteFusionStructure(Forme forme)
        {
            // Accepting either a footer or a header is enough, so a form with only one of them
            // still allows merging.
            return forme.Version.AccepteBasDocument || forme.Version.AccepteHautDocument;
        }

        /// <summary>
        /// Détermine la structure à prendre en compte.
        /// </summary>
        /// <param name="structureEtat">La structure définie pour l'état.</param>
        /// <param name="structureParDefaut">La structure par défaut.</param>
        /// <returns>La structure à prendre en compte.</returns>
        public static IdentifiantForme DeterminerStructureAPrendreEnCompte(IdentifiantForme structureEtat, IdentifiantForme structureParDefaut)
        {
            // The state's own layout wins over the default. Both null gives null, which the final
            // return would also give, so the inner test changes nothing.
            if (structureEtat == null)
            {
                if (structureParDefaut == null)
                {
                    return null;
                }

                return structureParDefaut;
            }

            return structureEtat;
        }

        /// <summary>
        /// Détermine si la liste des flux des structures contient des structures à fusionner.
        /// </summary>
        /// <param name="listFluxStructures">Liste des flux des structures.</param>
        /// <returns>Vrai si la liste des structures, à fusionner, ne sont pas vide.</returns>
        public static bool ContientStructureAFusionner(List<System.IO.Stream> listFluxStructures)
        {
            // The list must hold exactly two streams, header and footer in whichever order callers
            // agree on; one of them may be null. Any other count, including an empty list, means
            // there is nothing to merge.
            return listFluxStructures != null
                && listFluxStructures.Count == 2
                && (listFluxStructures[0] != null
                || listFluxStructures[1] != null);
        }

        /// <summary>
        /// Renvoie la valeur de l'énumération correspondant au type d'état correspondant.
        /// </summary>
        /// <param name="typeEtat">Le type d'état pour l'édition générée.</param>
        /// <returns>La valeur de l'énumération correspondant au type d'état correspondant.</returns>
        public static TypeForme TransformeTypeEtatEnTypeFormePourCriteres(TypeEtat typeEtat)
        {
            // Several report types share one layout type, for example the journal variants and
            // entry lists all map to PassageEcriture. Any type not listed, including new enum
            // values, silently falls back to PassageEcriture, so a new report type needs its own
            // case here if it uses a different layout.
            switch (typeEtat)
            {
                case TypeEtat.BalanceComptable:
                    return TypeForme.Balance;
                case TypeEtat.BilanComptable:
                    return TypeForme.Bilan;
                case TypeEtat.CompteDeResultat:
                    return TypeForme.CompteResultat;
                case TypeEtat.EcrituresComptables:
                    return TypeForme.PassageEcriture;
                case TypeEtat.ControleEcritures:
                    return TypeForme.ControleDesEcritures;
                case TypeEtat.ControleTVA:
                    return TypeForme.ControleTVA;
                case TypeEtat.EcrituresNonValidees:
                    return TypeForme.PassageEcriture;
                case TypeEtat.Devis:
                    return TypeForme.DevisFacture;
                case TypeEtat.EmargementComptable:
                case TypeEtat.EmargementPartiel:
                    return TypeForme.Emargement;
                case TypeEtat.EcrituresValideesNonCloturees:
                    return TypeForme.PassageEcriture;
                case TypeEtat.ControleComptabilité:
                    return TypeForme.ControleDeLaComptabilite;
                case TypeEtat.ExportComptabilite:
                case TypeEtat.ExportImmobilisations:
                case TypeEtat.ExportFEC:
                    return TypeForme.Export;
                case TypeEtat.FicheCloture:
                    return TypeForme.FicheDeClotureComptabilite;
                case TypeEtat.JournalComptable:
                    return TypeForme.PassageEcriture;
                case TypeEtat.MouvementsImmobilisations:
                case TypeEtat.EtatMvtImmoCorporelle:
                case TypeEtat.EtatMvtImmoIncorporelle:
                case TypeEtat.EtatMvtImmoFinanciere:
                    return TypeForme.MouvementsImmobilisations;
                case TypeEtat.JournalComptable5Col:
                    return TypeForme.PassageEcriture;
                case TypeEtat.FluxEDI:
                    return TypeForme.FluxEDI;
                case TypeEtat.JournalPeriodique:
                    return TypeForme.PassageEcriture;
                case TypeEtat.ReportANouveaux:
                    return TypeForme.ReportANouveau;
                case TypeEtat.StatistiquesPeriodiques:
                    return TypeForme.StatistiquesPeriodiques;
                case TypeEtat.FicheCloturePeriode:
                    return TypeForme.FicheDemandeDeCloture;
                case TypeEtat.FicheClotureExercice:
                    return TypeForme.FicheDeClotureComptabilite;
                case TypeEtat.Quitus:
                    return TypeForme.Quittance;
                case TypeEtat.BalanceAgePDetail:
                    return TypeForme.DetailDesEcritures;
                case TypeEtat.DecompositionRegularisation:
                    return TypeForme.ControleDesEcritures;
                case TypeEtat.JournalPieCptCentrClients:
                    return TypeForme.PassageEcriture;
                case TypeEtat.ResultatFiscal:
                    return TypeForme.ResultatFiscal;
                case TypeEtat.SuivisProvisions:
                    return TypeForme.SuivisProvisions;
                case TypeEtat.ControleLettrage:
                    return TypeForme.ControleDesEcritures;
                case TypeEtat.BalanceAgeSynthese:
                    return TypeForme.SyntheseDesEcritures;
                case TypeEtat.RelevéComptes:
                    return TypeForme.PassageEcriture;
                case TypeEtat.SuiviImmobilision:
                case TypeEtat.ResultatIntermediaire:
                    return TypeForme.NoteContributive;
                case TypeEtat.RapprochementBancaire:
                    return TypeForme.ControleDeLaComptabilite;
                case TypeEtat.ElementSubvention:
                    return TypeForme.ElementsSubvention;
                case TypeEtat.AssistantRegularisation:
                    return TypeForme.ControleDeLaComptabilite;
                default:
                    return TypeForme.PassageEcriture;
            }
        }

        /// <summary>
        /// Vérifie si l'état est bien celui correspondant à l'identifiant d'état.
        /// </summary>
        /// <param name="etat">Etat à tester.</param>
        /// <param name="identEtat">Identifiant d'état.</param>
        /// <returns>Vrai si l'état est correspondant à l'identifiant d'état. Faux sinon.</returns>
        public static bool EstEtatCorrespondAIdentifiantEtat(Etat etat, IdentifiantEtat identEtat)
        {
            // Two nulls count as matching and a single null counts as a mismatch; the same null
            // rule is repeated in the four comparison methods below.
            if (etat == null)
            {
                if (identEtat == null)
                {
                    return true;
                }

                return false;
            }

            if (identEtat == null)
            {
                return false;
            }

            // string.Equals on Code is ordinal and case-sensitive, and the static Equals on the
            // other two fields boxes the values, so both sides must have the same runtime type to
            // compare equal.
            return string.Equals(etat.Code, identEtat.Code) &&
                   Equals(etat.TypeEtat, identEtat.TypeEtat) &&
                   Equals(etat.PerimetreId, identEtat.PerimetreId);
        }

        /// <summary>
        /// Vérifie si la forme est bien celle correspondant à l'identifiant de forme.
        /// </summary>
        /// <param name="forme">Forme à tester.</param>
        /// <param name="identForme">Identifiant de forme.</param>
        /// <returns>Vrai si la forme est correspondant à l'identifiant de forme. Faux sinon.</returns>
        public static bool EstFormeCorrespondAIdentifiantForme(Forme forme, IdentifiantForme identForme)
        {
            if (forme == null)
            {
                if (identForme == null)
                {
                    return true;
                }

                return false;
            }

            if (identForme == null)
            {
                return false;
            }

            return string.Equals(forme.Code, identForme.Code) &&
                   Equals(forme.TypeForme, identForme.TypeForme) &&
                   Equals(forme.PerimetreId, identForme.PerimetreId);
        }


        /// <summary>
        /// Vérifie si l'état forme est bien celui correspondant à l'identifiant de forme.
        /// </summary>
        /// <param name="etatforme">EtatForme à tester.</param>
        /// <param name="identForme">Identifiant de forme.</param>
        /// <returns>Vrai si la forme est correspondant à l'identifiant de forme. Faux sinon.</returns>
        public static bool EstEtatFormeCorrespondAIdentifiantForme(EtatForme etatforme, IdentifiantForme identForme)
        {
            if (etatforme == null)
            {
                if (identForme == null)
                {
                    return true;
                }

                return false;
            }

            if (identForme == null)
            {
                return false;
            }

            // EtatForme keeps its type and scope in differently named fields; if they are
            // nullable, a null value never equals the identifier's value.
            return string.Equals(etatforme.CodeForme, identForme.Code) &&
                   Equals(etatforme.TypeFormeId, identForme.TypeForme) &&
                   Equals(etatforme.PerimetreIdForme, identForme.PerimetreId);
        }

        /// <summary>
        /// Vérifie si les deux identifiants d'état est bien identiques.
        /// </summary>
        /// <param name="identifiantEtat1">Identifiant d'état 1.</param>
        /// <param name="identifiantEtat2">Identifiant d'état 2.</param>
        /// <returns>Vrai si l'état est correspondant à l'identifiant d'état. Faux sinon.</returns>
        public static bool IdentifiantEtatIdentique(IdentifiantEtat identifiantEtat1, IdentifiantEtat identifiantEtat2)
        {
            if (identifiantEtat1 == null)
            {
                if (identifiantEtat2 == null)
                {
                    return true;
                }

                return false;
            }

            if (identifiantEtat2 == null)
            {
                return false;
            }

            return string.Equals(identifiantEtat1.Code, identifiantEtat2.Code) &&
                   Equals(identifiantEtat1.TypeEtat, identifiantEtat2.TypeEtat) &&
                   Equals(identifiantEtat1.PerimetreId, identifiantEtat2.PerimetreId);
        }

        /// <summary>
        /// Vérifie si les deux identifiants de forme est bien identiques.
        /// </summary>
        /// <param name="identifiantForme1">Identifiant de forme 1.</param>
        /// <param name="identifiantForme2">Identifiant de forme 2.</param>
        /// <returns>Vrai si la forme est correspondant à l'identifiant de forme. Faux sinon.</returns>
        public static bool IdentifiantFormeIdentique(IdentifiantForme identifiantForme1, IdentifiantForme identifiantForme2)
        {
            if (identifiantForme1 == null)
            {
                if (identifiantForme2 == null)
                {
                    return true;
                }

                return false;
            }

            if (identifiantForme2 == null)
            {
                return false;
            }

            return string.Equals(identifiantForme1.Code, identifiantForme2.Code) &&
                   Equals(identifiantForme1.TypeForme, identifiantForme2.TypeForme) &&
                   Equals(identifiantForme1.PerimetreId, identifiantForme2.PerimetreId);
        }

        /// <summary>
        /// Donne la valeur de la classe de l'ecriture d'état en fonction de la classe de l'écriture de saisie.
        /// </summary>
        /// <param name="typeEcriture">Classe ecriture.</param>
        /// <returns>La classe de l'écriture en état.</returns>
        public static Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat DonnerClasseEcritureEtatEnFonctionSaisieClasseEcriture(ClasseEcriture typeEcriture)
        {
            // Classes missing from this switch map to A, the same as A itself, so an unknown class
            // cannot be told apart from A afterwards.
            switch (typeEcriture)
            {
                case ClasseEcriture.A:
                    return Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat.A;

                case ClasseEcriture.N:
                    return Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat.N;

                case ClasseEcriture.R:
                    return Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat.R;

                default:
                    return Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat.A;
            }
        }

        /// <summary>
        /// Construit l'identifiant d'état à partir d'un état.
        /// </summary>
        /// <param name="etat">Etat.</param>
        /// <returns>L'identifiant d'état.</returns>
        public static IdentifiantEtat DonnerIdentifiantEtat(Etat etat)
        {
            // etat must not be null; no guard is made here.
            return new IdentifiantEtat
            {
                Code = etat.Code,
                PerimetreId = etat.PerimetreId,
                TypeEtat = etat.TypeEtat
            };
        }

        /// <summary>
        /// Construit l'identifiant de forme à partir d'un etatForme.
        /// </summary>
        /// <param name="etatForme">Etat Forme.</param>
        /// <returns>L'identifiant de forme.</returns>
        public static IdentifiantForme DonnerIdentifiantForme(EtatForme etatForme)
        {
            // The form fields of etatForme must be set. .Value throws InvalidOperationException
            // when the scope or the type is null, for example on a state that has no form
            // attached.
            return new IdentifiantForme
            {
                Code = etatForme.CodeForme,
                PerimetreId = etatForme.PerimetreIdForme.Value,
                TypeForme = etatForme.TypeFormeId.Value
            };
        }
        #endregion
    }
}
