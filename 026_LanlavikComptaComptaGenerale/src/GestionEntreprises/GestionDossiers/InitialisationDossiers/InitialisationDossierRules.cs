/*
 * Validates the parameters used to create an accounting folder, and turns import-file lines into
 * those parameters. Each check builds a BusinessResult and adds an error, keyed by a resource id,
 * when a rule fails. Callers merge these results and usually run the next check only while the
 * merged result still reports success, so a failing stage stops the stages after it. Some checks
 * read data through IFournisseurDonneesInitDossier or IFournisseurLicenceInitialisationDossier: a
 * folder by code, a company, a billing flag, and licence volume. InterpreterLigneFichierInd
 * produces the same ParamInitialisationDossier type that ControlerInitialisationDossier checks. An
 * EventArgs type carries a resource id, its parameters and a Continuer flag that starts true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.Reflection;
using System.Text.RegularExpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using static Lanlavik.Constants;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Security;
using StringHelper = Lanlavik.StringHelper;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Stateless rule set: every member is static, and the only fields are constants or read-only
    /// values, so the checks do not depend on call order.
    /// </summary>
    public static class InitialisationDossierRules
    {
        /// <summary>
        /// Codes accepted by ControlerCategorieRevenu, gathered by
        /// DonnerListeCategorieRevenuAutorise.
        /// </summary>
        private const string _catRevenuAssoc = "ASSOC";
        private const string _catRevenuBA = "BA";
        private const string _catRevenuBIC = "BIC";
        private const string _catRevenuBNC = "BNC";
        private const string _catRevenuRFonc = "RFONC";
        /// <summary>
        /// Digits and upper-case letters, the same character set that the pattern in
        /// ControleFormatCodeDossier accepts for folder codes.
        /// </summary>
        public static readonly string AlphaNumerique = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Length that ControlerEntrepriseSiren truncates a company name to, without raising an
        /// error; the one-argument ControlerLibelleDossier rejects labels over 35 characters
        /// instead.
        /// </summary>
        public static readonly int LongueurMaxLibelleDossier = 80;

        #region  Fonctions de contrôle

        /// <summary>
        /// Runs in stages, each stage only when the earlier ones succeeded: code and label, then
        /// duplicate code (unless initSocieteGCGI), then period dates, then the base folder when
        /// CodeDossierBase is set. For example, an empty code with a valid label stops after the
        /// first stage, so no data lookup or date check happens.
        /// </summary>
        public static BusinessResult ControlerInitialisationDossier(ParamInitialisationDossier param, bool initSocieteGCGI, IFournisseurDonneesInitDossier fournisseur)
        {
            BusinessResult businessResult = new BusinessResult();
            // Code and label are both merged before IsSuccess is tested, so both of their errors
            // can be reported together.
            businessResult.Merge(ControlerCodeDossier(param.Code));
            businessResult.Merge(ControlerLibelleDossier(param.Libelle));

            if (businessResult.IsSuccess)
            {
                // With initSocieteGCGI the code may match an existing folder, so the duplicate
                // check is skipped.
                if (!initSocieteGCGI)
                {
                    businessResult.Merge(ControlerExistanceDossier(param.Code, fournisseur));
                }

                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(ControlerDatesExercices(param.DateDebutExo1, param.DateFinExo1, param.DateDebutExo2, param.DateFinExo2, param.EstACreerExo2));
                    // With no base folder code, no base-folder checks run at all.
                    if (businessResult.IsSuccess && !string.IsNullOrEmpty(param.CodeDossierBase))
                    {
                        // Controle spécifiques à un type de dossier (entreprise, concentrateur, etalon)
                        businessResult.Merge(ControlerDossierBase(param.CodeDossierBase, param.EstDossierEtalon, initSocieteGCGI, param.TypeDossierId, fournisseur, param.EstInitialisationMinimaliste));
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Vérification des paramètres pour la création d'un dossier à partir d'une entreprise
        /// </summary>
        public static BusinessResult ControlerEntrepriseSiren(EntrepriseSiren entreprise, string pays)
        {
            // Each rule runs only if every earlier one passed, so at most one group of errors
            // comes back. The method also changes entreprise.Libelle: a 95-character name becomes
            // its first 80 characters, with no error.
            BusinessResult businessResult = new BusinessResult();
            businessResult.Merge(ControlerNumeroSiren(entreprise.Siren));

            if (businessResult.IsSuccess)
            {
                businessResult.Merge(ControlerCodeNic(entreprise.Nic));
            }

            if (businessResult.IsSuccess)
            {
                BusinessResult<string> resultatControle = ControlerLibelleDossier(entreprise.Libelle, LongueurMaxLibelleDossier);
                businessResult.Merge(resultatControle);
                if (businessResult.IsSuccess)
                {
                    // The truncated name is written back into the caller's object, so both the
                    // next check and the caller see at most LongueurMaxLibelleDossier characters.
                    entreprise.Libelle = resultatControle.Value;
                }
            }

            if (businessResult.IsSuccess)
            {
                businessResult.Merge(ControlerNomEntreprise(entreprise.Libelle, entreprise.Nom));
            }

            if (businessResult.IsSuccess)
            {
                businessResult.Merge(ControlerCodeFormeJuridique(entreprise.FormeJuridique));
            }

            if (businessResult.IsSuccess)
            {
                businessResult.Merge(ControlerNumeroTva(entreprise.NrTva, pays));
            }

            return businessResult;
        }

        /// <summary>
        /// Fails only when both the label and the natural-person name are null or empty; either one
        /// alone is enough.
        /// </summary>
        public static BusinessResult ControlerNomEntreprise(string libelle, string nomPersonnePhysique)
        {
            BusinessResult businessResult = new BusinessResult();
            if (string.IsNullOrEmpty(libelle) && string.IsNullOrEmpty(nomPersonnePhysique))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.NomObligatoire");
            }

            return businessResult;
        }

        public static BusinessResult ControlerNumeroTva(string numeroTva, string pays)
        {
            BusinessResult businessResult = new BusinessResult();
            // Only the prefix is checked, ignoring case: with pays "FR", "fr123" passes and
            // "BE123" fails. An empty number passes. pays must be non-null whenever a number is
            // given, because StartsWith throws on a null argument.
            if (!string.IsNullOrEmpty(numeroTva) && !numeroTva.StartsWith(pays, StringComparison.OrdinalIgnoreCase))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.NumTvaIncorrect");
            }

            return businessResult;
        }

        /// <summary>
        /// Contrôle format Nic
        /// </summary>
        public static BusinessResult ControlerCodeNic(string nic)
        {
            // The NIC is optional. When given, it must be exactly five digits. Length is tested
            // first and returns early, so "123" gets only the size error, while "1234A" passes the
            // length test and fails the digit pattern.
            BusinessResult businessResult = new BusinessResult();
            if (!string.IsNullOrEmpty(nic))
            {
                if (nic.Length != 5)
                {
                    businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.TailleCodeNicIncorrecte");
                    return businessResult;
                }

                // The length is already fixed at 5 here, so this pattern only has to reject
                // non-digit characters. RegexDefaultMatchTimeout comes from the static Constants
                // import.
                Regex regex = new Regex("^[0-9]+$", RegexOptions.ECMAScript, RegexDefaultMatchTimeout);
                if (!regex.IsMatch(nic))
                {
                    businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.CodeNicIncorrect");
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Contrôle format Siren
        /// </summary>
        public static BusinessResult ControlerNumeroSiren(string numeroSiren)
        {
            // The SIREN is required and must be nine digits, not all zero. Every failure returns
            // at once, so exactly one error is reported. For example, "12345678" fails on size and
            // never reaches the digit test.
            BusinessResult businessResult = new BusinessResult();
            if (string.IsNullOrEmpty(numeroSiren))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.NumeroSirenObligatoire");
                return businessResult;
            }

            if (numeroSiren.Length != 9)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ErreurTailleNumeroSiren");
                return businessResult;
            }

            Regex regex = new Regex("^[0-9]+$", RegexOptions.ECMAScript, RegexDefaultMatchTimeout);
            if (!regex.IsMatch(numeroSiren))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ErreurFormatNumeroSiren");
                return businessResult;
            }

            // Nine zeros pass the length and digit tests above, so they are rejected separately.
            if (string.Equals(numeroSiren, "000000000", StringComparison.Ordinal))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ErreurNumeroSiren");
            }

            return businessResult;
        }

        /// <summary>
        /// Controle la validité du code dossier (format et longueur)
        /// </summary>
        public static BusinessResult<string> ControleFormatCodeDossier(string code)
        {
            // Both rules run independently, so "ab12345678" collects two errors: a bad character
            // and a length over 7. code must be non-null, because Regex.IsMatch throws on null;
            // ControlerCodeDossier checks for that before calling.
            BusinessResult<string> businessResult = new BusinessResult<string>();
            // No IgnoreCase, so lower-case letters fail. InterpreterLigneFichierInd upper-cases
            // the codes it reads from files.
            Regex regexAlpha = new Regex("^([0-9A-Z]+)$", RegexOptions.None, RegexDefaultMatchTimeout);

            if (!regexAlpha.IsMatch(code))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire,
                                        "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.CodeDossierAlpha");
            }

            if (code.Length > 7)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                        "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.LongueurCode");
            }

            return businessResult;
        }

        /// <summary>
        /// A null or empty code gives only the required error. Any other code gives the format
        /// result, and Value is never filled in either case.
        /// </summary>
        public static BusinessResult<string> ControlerCodeDossier(string code)
        {
            BusinessResult<string> businessResult = new BusinessResult<string>();
            if (StringHelper.IsNullOrEmpty(code))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire,
                                        "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.CodeDossierObligatoire");
            }
            else
            {
                // The result is replaced rather than merged; the result created above is still
                // empty at this point, so nothing is lost.
                businessResult = ControleFormatCodeDossier(code);
            }

            return businessResult;
        }

        /// <summary>
        /// Only checks that a type was chosen; any value of TypeDossier passes.
        /// </summary>
        public static BusinessResult ControlerTypeActivite(TypeDossier? typeDossier)
        {
            BusinessResult businessResult = new BusinessResult();
            if (!typeDossier.HasValue)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.TypeActiviteObligatoire");
            }

            return businessResult;
        }

        /// <summary>
        /// Truncates instead of rejecting: with a limit of 80, a 100-character label succeeds, and
        /// Value holds its first 80 characters. An empty label gives an error, and Value keeps the
        /// original input.
        /// </summary>
        public static BusinessResult<string> ControlerLibelleDossier(string libelle, int longueurLibelle)
        {
            BusinessResult<string> businessResult = new BusinessResult<string> { Value = libelle };
            if (StringHelper.IsNullOrEmpty(businessResult.Value))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire,
                                        "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.LibelleDossierObligatoire");
            }
            else if (businessResult.Value.Length > longueurLibelle)
            {
                businessResult.Value = businessResult.Value.Substring(0, longueurLibelle);
            }

            return businessResult;
        }

        /// <summary>
        /// Strict variant: a 36-character label gives LongueurLibelle instead of being shortened.
        /// </summary>
        public static BusinessResult ControlerLibelleDossier(string libelle)
        {
            BusinessResult businessResult = new BusinessResult();
            if (StringHelper.IsNullOrEmpty(libelle))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire,
                                        "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.LibelleDossierObligatoire");
            }
            else if (libelle.Length > 35)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                        "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.LongueurLibelle");
            }

            return businessResult;
        }

        /// <summary>
        /// Only presence and an exact length of four characters are checked, not the content.
        /// </summary>
        public static BusinessResult ControlerCodeFormeJuridique(string codeFormeJuridique)
        {
            BusinessResult businessResult = new BusinessResult();
            if (string.IsNullOrEmpty(codeFormeJuridique))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.CodeFormeJuridiqueObligatoire");
            }
            else if (codeFormeJuridique.Length != 4)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.TailleCodeFormeJuridique");
            }

            return businessResult;
        }

        public static BusinessResult ControlerTypeEntrepriseCOGC(TypeFonctionnaliteEntreprise typeEntrepriseCOGC)
        {
            BusinessResult businessResult = new BusinessResult();
            // Aucun is the only rejected value.
            if (typeEntrepriseCOGC == TypeFonctionnaliteEntreprise.Aucun)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.TypeEntrepriseNonRenseigne");
            }

            return businessResult;
        }

        /// <summary>
        /// Vérifie si la volumétrie est déjà est atteinte
        /// </summary>
        /// <returns>Vrai , si la volumétrie est atteinte</returns>
        public static BusinessResult<bool> EstVolumetrieDepassee(bool estAutonome, IFournisseurLicenceInitialisationDossier fournisseur)
        {
            // Autonomous installations skip the licence lookup and get a new result whose Value is
            // never set here.
            return EstVolumetrieAControler(estAutonome)
                       ? EstVolumetrieDepassee(fournisseur)
                       : new BusinessResult<bool>();
        }

        private static bool EstVolumetrieAControler(bool estAutonome)
        {
            // Volume is controlled only for non-autonomous installations.
            return !estAutonome;
        }

        private static BusinessResult<bool> EstVolumetrieDepassee(IFournisseurLicenceInitialisationDossier fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            // A limit of zero or less is treated below as no limit.
            double volumetrieAutorisee = fournisseur.FournirVolumetrieAutorisee("Entreprises");

            BusinessResult<int> resultatNombreDossierInitialise = fournisseur.FournirNombreDossierInitialise();
            // Errors from the count are merged for the caller, and Value then stays unset.
            resultat.Merge(resultatNombreDossierInitialise);

            if (resultat.IsSuccess)
            {
                // Example: a limit of 50 with 50 folders gives true, 49 folders gives false, and a
                // limit of 0 always gives false.
                resultat.Value = (volumetrieAutorisee > 0) && (resultatNombreDossierInitialise.Value >= volumetrieAutorisee);
            }

            return resultat;
        }

        /// <summary>
        /// Errors only when the lookup succeeds and returns a folder. A failed lookup is not merged
        /// and counts as no folder, and an empty code passes without a lookup.
        /// </summary>
        public static BusinessResult ControlerExistanceDossier(string code, IFournisseurDonneesInitDossier fournisseur)
        {
            BusinessResult businessResult = new BusinessResult();

            bool dossierExiste = false;
            if (!StringHelper.IsNullOrEmpty(code))
            {
                BusinessResult<Dossier> resultatDossier = fournisseur.DonnerDossierParCode(code);

                if (resultatDossier.IsSuccess && resultatDossier.Value != null)
                {
                    dossierExiste = true;
                }
            }

            if (dossierExiste)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.CodeDossierExistant", code);
            }

            return businessResult;
        }

        public static bool EstInitialisationMinimaliste(ParamInitialisationDossier paramInitialisation)
        {
            return EstInitialisationMinimaliste(paramInitialisation.EstInitialisationMinimaliste);
        }

        internal static bool EstInitialisationMinimaliste(bool? estInitialisationMinimaliste)
        {
            // Null counts as false.
            return estInitialisationMinimaliste.HasValue && estInitialisationMinimaliste.Value;
        }

        /// <summary>
        /// Fonction qui contrôle que l'utilisateur sélectionne le bon dossier base
        /// </summary>
        public static BusinessResult ControlerDossierBase(string codeDossierBase, bool initDossierEtalon, bool initSocieteGCGI, TypeDossier? typeDossier, IFournisseurDonneesInitDossier fournisseur, bool? estInitialisationMinimaliste)
        {
            // The base folder must exist. An etalon base is refused unless an etalon or minimalist
            // initialisation is requested. Otherwise the method checks in order: billing company,
            // matching folder type, then the assembly's major.minor version against the version of
            // the base's last manipulation. A failed lookup is merged and stops everything after
            // it.
            BusinessResult businessResult = new BusinessResult();
            string codeTypeDossier = string.Empty;

            if (!StringHelper.IsNullOrEmpty(codeDossierBase))
            {
                BusinessResult<Dossier> resultatDossier = fournisseur.DonnerDossierParCode(codeDossierBase);
                businessResult.Merge(resultatDossier);

                if (businessResult.IsSuccess)
                {
                    if (resultatDossier.Value == null)
                    {
                        businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DossierBaseInexistant", codeDossierBase);
                    }
                    else if (resultatDossier.Value.EstEtalon && !initDossierEtalon)
                    {
                        // A minimalist initialisation accepts an etalon base with no further
                        // checks, because all the remaining checks sit in the else branch below.
                        if (!EstInitialisationMinimaliste(estInitialisationMinimaliste))
                        {
                            businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire,
                                                    "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DossierBaseEtalonImpossible");
                        }
                    }
                    else
                    {
                        // For GCGI initialisation a billing company may serve as base, so the
                        // check is skipped.
                        if (!initSocieteGCGI)
                        {
                            BusinessResult<bool> resultatControleSCF = fournisseur.EstEntrepriseFacturante(resultatDossier.Value.Id);
                            businessResult.Merge(resultatControleSCF);

                            if (resultatControleSCF.IsSuccess && resultatControleSCF.Value)
                            {
                                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DossierBaseSocieteFacturante");
                            }
                        }

                        // codeTypeDossier is set here: for a company base, from the company's
                        // accounting type resource id; for an etalon base, from
                        // DossierEtalon.TypeDossierCode. For any other base it stays empty.
                        if (resultatDossier.Value.EstEntreprise)
                        {
                            if (resultatDossier.Value.DossierEntreprise == null || resultatDossier.Value.DossierEntreprise.EntrepriseId.IsNullOrEmpty())
                            {
                                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DossierBaseNonPresent");
                            }
                            else
                            {
                                BusinessResult<Entreprise> result = fournisseur.DonnerEntreprise(resultatDossier.Value.DossierEntreprise.EntrepriseId);
                                businessResult.Merge(result);

                                if (result.IsSuccess && result.Value != null)
                                {
                                    // A company with no type leaves codeTypeDossier empty, so any
                                    // requested type then fails the comparison below.
                                    if (result.Value.Description.InformationsComptables.TypeDossierId != null)
                                    {
                                        codeTypeDossier = EnumHelper.GetResourceId(result.Value.Description.InformationsComptables.TypeDossierId.Value);
                                    }
                                }
                            }
                        }
                        else if (resultatDossier.Value.EstEtalon)
                        {
                            codeTypeDossier = resultatDossier.Value.DossierEtalon.TypeDossierCode;
                        }

                        if (businessResult.IsSuccess)
                        {
                            // Compares resource ids ignoring case. The check is skipped for GCGI
                            // initialisation or when no type is requested.
                            if (!initSocieteGCGI && typeDossier != null && !string.Equals(EnumHelper.GetResourceId(typeDossier.Value), codeTypeDossier, StringComparison.OrdinalIgnoreCase))
                            {
                                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.TypeDossierDifferent", codeDossierBase, codeTypeDossier);
                            }

                            if (businessResult.IsSuccess)
                            {
                                Version versionDllSiFact = Assembly.GetExecutingAssembly().GetName().Version;

                                if (resultatDossier.Value.Versions == null || resultatDossier.Value.Versions.DerniereManipulation == null || versionDllSiFact.Major != resultatDossier.Value.Versions.DerniereManipulation.Major || versionDllSiFact.Minor != resultatDossier.Value.Versions.DerniereManipulation.Minor)
                                {
                                    businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.VersionDossierBaseDifferente");
                                }
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        public static BusinessResult ControlerCodeInitialisationParFichier(string codeDossierBase, string codeModele)
        {
            BusinessResult businessResult = new BusinessResult();
            // A file line must name either a base folder or a model; having both is allowed.
            if (string.IsNullOrEmpty(codeDossierBase) && string.IsNullOrEmpty(codeModele))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.LigneFichierIndIncorrect");
            }

            return businessResult;
        }

        /// <summary>
        /// Remplit l'objet param suivant le contenu du fichier InND
        /// </summary>
        /// <param name="donneesLigne">Données de la ligne du fichier</param>
        public static BusinessResult<ParamInitialisationDossier> InterpreterLigneFichierInd(string[] donneesLigne)
        {
            // Column layout: 0 code, 1 base, 2 label, 3–6 start and end dates of both periods, 7
            // password, 8 initialisation date, 13 optional model. Columns 9–12 are not read. The
            // array needs at least nine entries, otherwise indexing throws. Dates that fail
            // DateTime.TryParse, which uses the current culture, leave their property unset
            // instead of adding an error.
            BusinessResult<ParamInitialisationDossier> resultat = new BusinessResult<ParamInitialisationDossier>();
            ParamInitialisationDossier parametre = new ParamInitialisationDossier
            {
                Code = donneesLigne[0].ToUpper(CultureInfo.CurrentUICulture),
                CodeDossierBase = donneesLigne[1],
                Libelle = donneesLigne[2]
            };

            DateTime dateDebExo1;
            if (DateTime.TryParse(donneesLigne[3], out dateDebExo1))
            {
                parametre.DateDebutExo1 = dateDebExo1;
            }

            DateTime dateFinExo1;
            if (DateTime.TryParse(donneesLigne[4], out dateFinExo1))
            {
                parametre.DateFinExo1 = dateFinExo1;
            }

            DateTime dateDebExo2;
            if (DateTime.TryParse(donneesLigne[5], out dateDebExo2))
            {
                parametre.DateDebutExo2 = dateDebExo2;
            }

            DateTime dateFinExo2;
            if (DateTime.TryParse(donneesLigne[6], out dateFinExo2))
            {
                parametre.DateFinExo2 = dateFinExo2;
            }

            // The second period is flagged for creation only when both of its dates were parsed.
            if (parametre.DateDebutExo2 != null)
            {
                if (parametre.DateFinExo2 != null)
                {
                    parametre.EstACreerExo2 = true;
                }
            }

            // The password column goes through PasswordHelper.CryptPassword, and only that output
            // is stored in the parameters.
            parametre.Mdp = PasswordHelper.CryptPassword(donneesLigne[7]);
            DateTime dateInit;
            if (DateTime.TryParse(donneesLigne[8], out dateInit))
            {
                parametre.DateInitialisation = dateInit;
            }

            if (donneesLigne.Length > 13)
            {
                parametre.CodeModele = donneesLigne[13];
            }

            // Value is set only on success, so a line naming neither base nor model gives an error
            // with no parameters.
            resultat.Merge(ControlerCodeInitialisationParFichier(parametre.CodeDossierBase, parametre.CodeModele));

            if (resultat.IsSuccess)
            {
                resultat.Value = parametre;
            }

            return resultat;
        }

        public static bool EstPreferenceDocEnLigneAModifier(CO_PrefGenerale preference)
        {
            // Only false when documents online is on and also mandatory. A null setting counts as
            // off, so it returns true.
            return !preference.DocumentsEnLigne.GetValueOrDefault() || !preference.EstDocumentsEnLigneObligatoire;
        }

        public static bool EstPreferenceNouveauxModuleAModifier(CO_PrefGenerale preference)
        {
            // A null setting counts as false.
            return preference.NouveauxModules != null && preference.NouveauxModules.Value;
        }

        /// <summary>
        /// Construit l'objet ParametreInitialisationDossierSauvegardePfI
        /// </summary>
        public static ParametreInitialisationDossierSauvegardePfI ConstruireParametreInitialisationDossier(Guid dossierId)
        {
            // Fixed choices: a minimal initialisation of the given folder, flagged as a billing
            // company.
            return new ParametreInitialisationDossierSauvegardePfI
            {
                DossierId = dossierId,
                TypeInitialisationDossier = TypeInitialisationDossier.InitialisationAMinima,
                EstEntrepriseFacturante = true
            };
        }

        #endregion Fonctions de contrôle

        /// <summary>
        /// The first period's dates are required. The second period is checked only when
        /// creerExercice2 is set, the first period is valid, and both second dates exist. If
        /// creerExercice2 is true but a second date is missing, no error is raised here.
        /// </summary>
        public static BusinessResult ControlerDatesExercices(DateTime? dateDebExo1, DateTime? dateFinExo1, DateTime? dateDebExo2,
                                                             DateTime? dateFinExo2, bool creerExercice2)
        {
            BusinessResult businessResult = new BusinessResult();

            if (!dateDebExo1.HasValue || !dateFinExo1.HasValue)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DateExerciceObligatoire");
            }
            else
            {
                Exercice exercice = new Exercice { DtDeb = dateDebExo1.Value, DtFin = dateFinExo1.Value };

                BusinessResult resultatTemp = ControlerDatesExerciceValide(exercice);
                // Complete is applied to this period's result alone, before merging, with the
                // localized first-period label, so it does not touch errors from other checks.
                resultatTemp.Complete(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierForm.Exercice1", CultureInfo.CurrentUICulture));

                businessResult.Merge(resultatTemp);

                if (businessResult.IsSuccess & creerExercice2 && dateDebExo2.HasValue && dateFinExo2.HasValue)
                {
                    // Date début d'exercice 2 doit commencer le lendemain de la date fin de l'exercice1
                    if (!dateDebExo2.Value.IsEqualTo(ExerciceRules.CalculerDateDebutNouvelExercice(exercice), DateComparisonType.DateOnly))
                    {
                        businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.DateDebExo2Invalide");
                    }
                    else
                    {
                        Exercice exercice2 = new Exercice { DtDeb = dateDebExo2.Value, DtFin = dateFinExo2.Value };
                        BusinessResult resultatTemp2 = ControlerDatesExerciceValide(exercice2);
                        resultatTemp2.Complete(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierForm.Exercice2", CultureInfo.CurrentUICulture));

                        businessResult.Merge(resultatTemp2);
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Duration is checked only once the end date is valid, so an invalid period reports one
        /// kind of error at a time.
        /// </summary>
        public static BusinessResult ControlerDatesExerciceValide(Exercice exercice)
        {
            BusinessResult resultatTemp = new BusinessResult();

            BusinessResult verificationDates = ExerciceRules.EstDateFinExerciceValide(exercice.DtDeb, exercice.DtFin);
            resultatTemp.Merge(verificationDates);

            if (resultatTemp.IsSuccess)
            {
                BusinessResult verificationDuree = ExerciceRules.EstDureeExerciceValide(exercice);
                resultatTemp.Merge(verificationDuree);
            }

            return resultatTemp;
        }

        public static BusinessResult ControlerCategorieRevenu(string categorieRevenu)
        {
            BusinessResult resultat = new BusinessResult();

            // Null passes. Matching is exact and case-sensitive, so "BIC" is accepted and "bic" is
            // rejected with ErreurInattendue.
            if (categorieRevenu != null && !DonnerListeCategorieRevenuAutorise().Contains(categorieRevenu))
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.CategorieRevenuNonAutorisee", categorieRevenu);
            }

            return resultat;
        }

        /// <summary>
        /// A new list is built on every call, so callers may change it without affecting later
        /// checks.
        /// </summary>
        private static List<string> DonnerListeCategorieRevenuAutorise()
        {
            return new List<string>
            {
                _catRevenuAssoc,
                _catRevenuBA,
                _catRevenuBIC,
                _catRevenuBNC,
                _catRevenuRFonc
            };
        }

        /// <summary>
        /// Deletion requires an existing folder: an error is added when the lookup reports
        /// DossierInexistant or returns no folder.
        /// </summary>
        public static BusinessResult ControlerSuppressionDossier(string code, IFournisseurDonneesInitDossier fournisseur)
        {
            BusinessResult resultat = new BusinessResult();
            BusinessResult<Dossier> resultatDossier = fournisseur.DonnerDossierParCode(code);

            if (resultatDossier.HasViolations(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant) || resultatDossier.Value == null)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.SuppressionImpossible", code);
            }

            return resultat;
        }

    }

    /// <summary>
    /// Carries a resource id and its parameters; BusinessErrorKind is optional. Continuer starts
    /// true and is settable, so a receiver can clear it.
    /// </summary>
    public class InitialisationDossiersRulesEventArgs : EventArgs
    {
        private string _ressourceId;

        public InitialisationDossiersRulesEventArgs(string ressourceId, object[] ressourceParam)
        {
            Continuer = true;
            _ressourceId = ressourceId;
            _ressourceParam = ressourceParam;
        }

        public bool Continuer { get; set; }

        public int? BusinessErrorKind { get; set; }

        public string RessourceId
        {
            get { return _ressourceId; }
        }

        private object[] _ressourceParam { get; set; }


        /// <summary>
        /// Returns the same array that was given to the constructor, not a copy.
        /// </summary>
        public object[] RessourceParam()
        {
            return _ressourceParam;
        }
    }

}
