using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using LayerDescription = Lanlavik.Progiciel.Deployment.Patch.LayerDescription;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common.Attributes;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /************************************************************************/
    /// <summary>
    /// Règles sur les déclarations
    /// </summary>
    [ComptaRulesClass]
    public static class DeclarationRules
    {
        #region Données paramétrées

        /// <summary>
        /// These keys link the dictionary built below to the lookups in the Obtenir methods;
        /// renaming one on one side only makes the matching lookup fall back to its default.
        /// </summary>
        private const string CstDonneeTestDeCreation = "DonneeTestDeCreation",
                             CstDonneeDate = "DonneeDate",
                             CstDonneeMtInitial = "DonneeMtInitial",
                             CstDonneeDateLimiteEnvoi = "DonneeDateLimiteEnvoi";

        /// <summary>
        /// Méthode qui retourne un dictionnaire avec les données devant être évaluées à partir du critere de generation
        /// </summary>
        /// <param name="declCritGen"></param>
        /// <returns></returns>
        public static Dictionary<string, ExpressionAEvaluer> ObtenirDicoDonneePourCritereGeneration(DeclarationCritereGeneration declCritGen)
        {
            // Each configured expression is paired with the type it must evaluate to; the
            // evaluated results come back keyed the same way and are read by the Obtenir methods.
            return new Dictionary<string, ExpressionAEvaluer>
            {
                {CstDonneeTestDeCreation, new ExpressionAEvaluer(declCritGen.DonneeTestDeCreation, EnumTypeDonnee.Bool)},
                {CstDonneeDate, new ExpressionAEvaluer(declCritGen.DonneeDate, EnumTypeDonnee.Date)},
                {CstDonneeMtInitial, new ExpressionAEvaluer(declCritGen.DonneeMontantInitial, EnumTypeDonnee.Decimal)},
                {CstDonneeDateLimiteEnvoi, new ExpressionAEvaluer(declCritGen.DonneeDateLimiteEnvoi, EnumTypeDonnee.Date)},
            };
        }
            
        /// <summary>
        /// Méthode qui retourne la valeur pour la donnée TestDeCreation
        /// </summary>
        /// <param name="dicoValeur"></param>
        /// <returns></returns>
        public static bool ObtenirTestDeCreation(IDictionary<string, object> dicoValeur)
        {
            object valeur;
            bool typedValue;
            bool unboxed = false;

            // The value is parsed from its ToString() form, so a bool or a string such as "True"
            // both work; a missing key, a null or unparsable text gives false.
            if (dicoValeur.TryGetValue(CstDonneeTestDeCreation, out valeur) == true
                && valeur != null
                && bool.TryParse(valeur.ToString(), out typedValue) == true
            )
            {
                unboxed = typedValue;
            }

            return unboxed;
        }

        /// <summary>
        /// Méthode qui retourne la date de la déclaration :
        /// - si la donnée td critère gén. est paramétrée et contient une date, on retourne cette date
        /// - si la période en cours est une situation, on prend sa date fin
        /// - sinon, on prend la date de fin de l'exercice
        /// </summary>
        /// <param name="dicoValeur"></param>
        /// <param name="periode"></param>
        /// <param name="exo"></param>
        /// <returns></returns>
        public static DateTime ObtenirDateDeclaration(IDictionary<string, object> dicoValeur, Periode periode, Exercice exo)
        {
            object valeur;
            DateTime dateDeclaration, typedValue;

            // A date given by the generation criterion takes precedence; only when it is missing,
            // null or unparsable does the period or fiscal year decide.
            if (dicoValeur.TryGetValue(CstDonneeDate, out valeur) == true
                && valeur != null
                && DateTime.TryParse(valeur.ToString(), out typedValue) == true
            )
            {
                dateDeclaration = typedValue;
            }
            else
            {
                // For a situation period the declaration is dated at the period end, otherwise at
                // the fiscal year end.
                dateDeclaration = periode.EstSituation
                                      ? periode.DtFin
                                      : exo.DtFin;
            }

            return dateDeclaration;
        }

        /// <summary>
        /// Méthode qui retourne la date d'un acompte : si la donnée td critère gén. est paramétrée et contient une date, on retourne cette date
        /// sinon on retourne null
        /// </summary>
        /// <param name="dicoValeur"></param>
        /// <returns></returns>
        public static DateTime? ObtenirDateAcompte(IDictionary<string, object> dicoValeur)
        {
            object valeur;
            DateTime? dateAcompte = null;
            DateTime typedValue;

            // Reads the same key as the declaration date; unlike the declaration there is no
            // fallback here, so the caller decides what a missing date means.
            if (dicoValeur.TryGetValue(CstDonneeDate, out valeur) == true
                && valeur != null
                && DateTime.TryParse(valeur.ToString(), out typedValue) == true
            )
            {
                dateAcompte = typedValue;
            }

            return dateAcompte;
        }

        /// <summary>
        /// Méthode qui retourne la date limite d'envoi :
        /// si la donnée td critère gén. est paramétrée et contient une date, on retourne cette date
        /// sinon on retourne null
        /// </summary>
        /// <param name="dicoValeur"></param>
        /// <returns></returns>
        public static DateTime? ObtenirDateLimiteEnvoi(IDictionary<string, object> dicoValeur)
        {
            object valeur;
            DateTime? dateLimiteEnvoi = null;
            DateTime typedValue;

            // DateTime.TryParse uses the current culture, so the same text can parse differently
            // or fail depending on the culture the process runs under.
            if (dicoValeur.TryGetValue(CstDonneeDateLimiteEnvoi, out valeur) == true
                && valeur != null
                && DateTime.TryParse(valeur.ToString(), out typedValue) == true
            )
            {
                dateLimiteEnvoi = typedValue;
            }

            return dateLimiteEnvoi;
        }

        /// <summary>
        /// Méthode qui retourne le montant initial de la déclaration :
        /// si la donnée td critère gén. est paramétrée et contient une décimal, on retourne cette décimal
        /// sinon on retourne null
        /// </summary>
        /// <param name="dicoValeur"></param>
        /// <returns></returns>
        public static decimal? ObtenirMontantInitial(IDictionary<string, object> dicoValeur)
        {
            object valeur;
            decimal? mtInitial = null;
            decimal typedValue;

            // decimal.TryParse also uses the current culture, so the decimal separator in the
            // value text must match it or the amount comes back null.
            if (dicoValeur.TryGetValue(CstDonneeMtInitial, out valeur) == true
                && valeur != null
                && decimal.TryParse(valeur.ToString(), out typedValue) == true
            )
            {
                mtInitial = typedValue;
            }

            return mtInitial;
        }

        #endregion

        /// <summary>
        /// Méthode qui initialise une nouvelle déclaration
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="declParam"></param>
        /// <param name="declCritGen"></param>
        /// <param name="instanceClasseMetierPeriodeInstanceSourceId"></param>
        /// <param name="dicoValeur"></param>
        /// <param name="periode"></param>
        /// <param name="exo"></param>
        /// <returns></returns>
        public static Declaration InitialiserNouvelleDeclaration(
            Guid dossierId,
            DeclarationParametrage declParam,
            DeclarationCritereGeneration declCritGen,
            Guid instanceClasseMetierPeriodeInstanceSourceId,
            IDictionary<string, object> dicoValeur,
            Periode periode,
            Exercice exo)
        {
            // Every automatically created declaration starts active, not sent, with empty child
            // lists, so callers can add to them without null checks.
            var decla = new Declaration();

            //initialisation de l'entité
            decla.Id = Guid.NewGuid();
            decla.DossierId = dossierId;
            // Code shows the displayed code while DeclarationParametrageCode keeps the
            // configuration code used to find the setting again.
            decla.Code = declParam.CodeAffiche;
            decla.Libelle = declParam.Libelle;
            decla.InstanceClasseMetierPeriodeInstanceSourceId = instanceClasseMetierPeriodeInstanceSourceId;
            decla.DeclarationParametrageCode = declParam.Code;
            decla.DeclarationCritereGenerationCode = declCritGen.Code;
            decla.EstActive = true;
            decla.EstCreationAuto = true;
            decla.EtatEnvoi = EtatEnvoiDeclaration.NonDeclare;
            decla.ListeAcompte = new List<DeclarationAcompte>();
            decla.ListeCptBancaire = new List<DeclarationCptBancaire>();
            decla.ListeGeneration = new List<DeclarationGeneration>();
            decla.PeriodeId = periode.Id;
            // Stamps the application version that generated the declaration, with the layer
            // revision as fourth component.
            decla.VersionApplicationGeneration = DonnerNumeroVersionCompletApplication();

            //valeurs liées aux données
            decla.DateDeclaration = ObtenirDateDeclaration(dicoValeur, periode, exo);
            // Null when not configured; unlike the date, no fallback is applied.
            decla.DateLimiteEnvoi = ObtenirDateLimiteEnvoi(dicoValeur);
            decla.MontantInitial = ObtenirMontantInitial(dicoValeur);

            return decla;
        }

        /// <summary>
        /// Méthode qui initialise un nouveau acompte
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="declParam"></param>
        /// <param name="declCritGen"></param>
        /// <param name="decla"></param>
        /// <param name="instanceClasseMetierPeriodeInstanceSourceId"></param>
        /// <param name="dicoValeur"></param>
        /// <returns></returns>
        public static DeclarationAcompte InitialiserNouvelAcompte(
            Guid dossierId, DeclarationParametrage declParam,
            DeclarationCritereGeneration declCritGen, Declaration decla,
            Guid instanceClasseMetierPeriodeInstanceSourceId,
            IDictionary<string, object> dicoValeur)
        {
            // Same initialisation as a declaration, but the instalment is linked to its parent
            // through DeclarationId, so decla.Id must already be set.
            var decla_acompte = new DeclarationAcompte();

            //initialisation de l'entité
            decla_acompte.Id = Guid.NewGuid();
            decla_acompte.DossierId = dossierId;
            decla_acompte.Code = declParam.CodeAffiche;
            decla_acompte.Libelle = declParam.Libelle;
            decla_acompte.InstanceClasseMetierPeriodeInstanceSourceId = instanceClasseMetierPeriodeInstanceSourceId;
            decla_acompte.DeclarationParametrageCode = declParam.Code;
            decla_acompte.DeclarationCritereGenerationCode = declCritGen.Code;
            decla_acompte.EstCreationAuto = true;
            decla_acompte.EtatEnvoi = EtatEnvoiDeclaration.NonDeclare;
            decla_acompte.ListeCptBancaire = new List<DeclarationCptBancaire>();
            decla_acompte.ListeGeneration = new List<DeclarationGeneration>();
            decla_acompte.DeclarationId = decla.Id;
            decla_acompte.VersionApplicationGeneration = DonnerNumeroVersionCompletApplication();

            //valeurs liées aux données
            decla_acompte.DateAcompte = ObtenirDateAcompte(dicoValeur) ?? DateTime.MinValue;
            decla_acompte.DateLimiteEnvoi = ObtenirDateLimiteEnvoi(dicoValeur);
            decla_acompte.MontantInitial = ObtenirMontantInitial(dicoValeur);

            return decla_acompte;
        }

        /// <summary>
        /// Méthode qui retourne la version de l'application
        /// </summary>
        /// <returns></returns>
        public static Version DonnerNumeroVersionCompletApplication()
        {
            //ce système de numérotation de la compta est un peu différent de ce que l'on connait habituellement
            //la "revision" est remplie avec LayerDescription.RevisionNumberForCurrentLayer car son remplissage 
            //est automatiquement lancé au moment de la génération de la dernière livraison de l'assembly compilé
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            // The fourth component comes from the layer revision rather than the assembly
            // revision, as the comment above explains.
            var layerDescription = LayerDescription.RevisionNumberForCurrentLayer;
            return new Version(version.Major, version.Minor, version.Build, layerDescription);
        }

        /// <summary>
        /// Méthode qui retourne la version de la déclaration paramétrée à partir du no de version et du no de révision
        /// </summary>
        /// <param name="noVersApplicationCalcul"></param>
        /// <param name="noRevisionApplicationCalcul"></param>
        /// <returns></returns>
        public static Version CreerVersionDeclaration(int? noVersApplicationCalcul, int? noRevisionApplicationCalcul)
        {
            Version version = null;

            // Without a stored version number the result is null, and the revision alone is
            // ignored.
            if (noVersApplicationCalcul.HasValue == true)
            {
                //la version stockée au niveau de la déclaration est bien une version classique, pas possible d'utiliser la révision en cours, on
                //utilise donc celle qui a été enregistrée avec la déclaration
                var numVer = COVersionHelper.ConvertFrom(noVersApplicationCalcul.Value);
                // A missing revision becomes 0; e.g. a stored number converting to 2.5.3 with no
                // revision gives 2.5.3.0.
                version = new Version(numVer.Major, numVer.Minor, numVer.Build, noRevisionApplicationCalcul ?? 0);
            }

            return version;
        }

        /// <summary>
        /// Méthode qui modifie la déclaration à partir de dico de valeurs
        /// </summary>
        /// <param name="declaration"></param>
        /// <param name="dicoValeur"></param>
        public static void ModifierDeclaration(Declaration declaration, IDictionary<string, object> dicoValeur)
        {
            // The declaration date is not recomputed here, only the send deadline and amount; both
            // become null when their values are missing.
            declaration.DateLimiteEnvoi = ObtenirDateLimiteEnvoi(dicoValeur);
            declaration.MontantInitial = ObtenirMontantInitial(dicoValeur);
        }

        /// <summary>
        /// Méthode qui modifie l'acompte à partir de dico de valeurs
        /// </summary>
        /// <param name="acompte"></param>
        /// <param name="dicoValeur"></param>
        public static void ModifierAcompte(DeclarationAcompte acompte, IDictionary<string, object> dicoValeur)
        {
            //valeurs liées aux données
            acompte.DateAcompte = ObtenirDateAcompte(dicoValeur) ?? DateTime.MinValue;
            acompte.DateLimiteEnvoi = ObtenirDateLimiteEnvoi(dicoValeur);
            acompte.MontantInitial = ObtenirMontantInitial(dicoValeur);
        }

        /// <summary>
        /// Méthode qui vérifie que tous les comptes bancaires de la déclaration sont actifs
        /// </summary>
        /// <param name="listCptDecl"></param>
        /// <param name="listCptCFGIP"></param>
        /// <returns></returns>
        public static bool VerifierListeComptesBancairesActifs(List<DeclarationCptBancaire> listCptDecl, List<CompteBancaire> listCptCFGIP)
        {
            // An empty declaration list counts as all active.
            var actif = true;

            foreach (var cpt in listCptDecl)
            {
                actif = VerifierCompteBancaireActif(cpt.CompteBancaireId, listCptCFGIP);

                // Stops at the first inactive or unknown account.
                if (actif == false)
                {
                    break;
                }
            }

            return actif;
        }

        /// <summary>
        /// Méthode qui vérifie qu'un compte bancaire est actif en le comparant par son id avec ceux de la liste
        /// </summary>
        /// <param name="cptDeclId"></param>
        /// <param name="listCptCFGIP"></param>
        /// <returns></returns>
        public static bool VerifierCompteBancaireActif(Guid cptDeclId, List<CompteBancaire> listCptCFGIP)
        {
            var result = true;

            // With no reference accounts, no declaration account can be found, so it counts as
            // inactive.
            if (EnumerableHelper.IsNullOrEmpty(listCptCFGIP))
            {
                result = false;
            }
            else
            {
                var cpt = listCptCFGIP.Find(x => x.Id.IsEqual(cptDeclId));

                if (cpt != null)
                {
                    // An account is active only if it is neither closed nor deactivated; a missing
                    // id counts as inactive too.
                    result = cpt.DateCloture == null && cpt.DateDesactivation == null;
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode qui ajoute un prefixe pour une erreur d'initialisation d'une déclaration
        /// </summary>
        /// <param name="br"></param>
        /// <param name="declParamCode"></param>
        /// <param name="declCritereCode"></param>
        public static void AjouterPrefixeMessageErreur(BusinessResult br, string declParamCode, string declCritereCode)
        {
            // A null result is ignored so callers can pass it through unconditionally.
            if (br != null)
            {
                br.CompleteMessage(ApplicationResources.Instance.GetStringByLanguage(
                                                                @"ComptaGenerale.ComptaGenerale.Declarations.DeclarationsErrors.PrefixeErreurInitialisationDeclaration",
                                                                System.Globalization.CultureInfo.CurrentUICulture,
                                                                declParamCode,
                                                                declCritereCode));
            }
        }

        #region comparateurs à l'équivalence

        /// <summary>
        /// Méthode qui retourne un comparateur à l'équivalence d'une déclaration/acompte sur l'ID
        /// </summary>
        /// <returns></returns>
        public static GenericEqualityComparer<DeclarationBase> ObtenirComparateurDeclarationBaseSurId()
        {
            return new GenericEqualityComparer<DeclarationBase>((db1, db2) => db1.Id.IsEqual(db2.Id));
        }

        /// <summary>
        /// Méthode qui retourne un comparateur à l'équivalence des critères de générations basé sur le code du critère
        /// </summary>
        /// <returns></returns>
        public static GenericEqualityComparer<DeclarationCritereGeneration> ObtenirComparateurDeclarationCritereGeneration()
        {
            // Criteria codes are matched ignoring case, so codes differing only by case count as
            // the same criterion.
            return new GenericEqualityComparer<DeclarationCritereGeneration>((crit1, crit2) => string.Equals(crit1.Code, crit2.Code, StringComparison.InvariantCultureIgnoreCase));
        }

        #endregion comparateurs à l'équivalence

        /// <summary>
        /// Méthode qui vérifie si l'exercice doit initialiser des déclarations ou non, 
        /// c'est-à-dire que s'il est clos, sa date de cloture n'est pas plus petite que le 22/08/2013
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public static bool EstExercicePourInitialiserDeclarations(Exercice exercice)
        {
            // An active fiscal year always qualifies; otherwise only the date part of its end is
            // compared, strictly after the limit.
            return exercice.EtatExerciceId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert ||
                    DateHelper.IsGreaterThan(exercice.DtFin, DateLimiteExerciceClos, DateComparisonType.DateOnly);
        }

        /// <summary>
        /// Méthode qui retourne la date limite pour modifier un exercice : 22/08/2013
        /// </summary>
        public static readonly DateTime DateLimiteExerciceClos = DateTime.Parse(ApplicationResources.Instance.GetString(@"ComptaGenerale.ComptaGenerale.Declarations.ConsultationDeclarationForm.DateLimiteExerciceClos"));

        /// <summary>
        /// Methode qui mets à jour les prcentage associer au comptes bancaires rataché à une maison mère
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="compteBancaireIdAFusionner"></param>
        /// <param name="compteBancaireIdDestination"></param>
        /// <returns></returns>
        public static List<DeclarationCptBancaire> MettreAjourCompteBancaire(List<DeclarationCptBancaire> liste, Guid compteBancaireIdAFusionner, Guid compteBancaireIdDestination)
        {
            // Does nothing, and returns the list unchanged, if the list is empty or either id is
            // empty.
            if (!EnumerableHelper.IsNullOrEmpty(liste) && !GuidHelper.IsNullOrEmpty(compteBancaireIdAFusionner) && !GuidHelper.IsNullOrEmpty(compteBancaireIdDestination))
            {

                var compteIdAFusionner = liste.FirstOrDefault(c => c.CompteBancaireId.IsEqual(compteBancaireIdAFusionner));
                if (compteIdAFusionner != null)
                {
                    // Prc is the share carried by the merged account; it is moved onto the
                    // destination so the total stays the same.
                    var montantCompteAFusionner = compteIdAFusionner.Prc;

                    var compteIdDestination = liste.FirstOrDefault(c => c.CompteBancaireId.IsEqual(compteBancaireIdDestination));
                    if (compteIdDestination != null)
                    {
                        // E.g. merging 30 into an existing destination at 70 gives 100 on one
                        // line.
                        compteIdDestination.Prc += montantCompteAFusionner;
                    }
                    else
                    {
                        // When the destination has no line yet, a new line takes over the whole
                        // share.
                        liste.Add(new DeclarationCptBancaire { Prc = montantCompteAFusionner, CompteBancaireId = compteBancaireIdDestination });
                    }

                    // Removed last so the share is read before the line goes; only the first
                    // matching line is merged and removed.
                    liste.Remove(compteIdAFusionner);
                }
            }

            return liste;
        }
    }
}
