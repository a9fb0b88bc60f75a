using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.Data.Licence;
using TypeAccesComptaCollaboratif = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.TypeAccesComptaCollaboratif;
using TypeAccesParametreComptaCollaboratif = Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Classe regroupant les règles du domaine : Gestion des droits
    /// </summary>
    public static class DroitsRules
    {
        #region Constantes

        /// <summary>
        /// Constante code du module applicatif Etiquettes analytiques
        /// </summary>
        private const string CodeModuleApplicatifAnalytique = "ANA";

        /// <summary>
        /// Constante code du module applicatif Etiquettes collecte analytique
        /// </summary>
        private const string CodeModuleApplicatifAnalytiqueCollecte = "ANACOLLECTE";

        /// <summary>
        /// Constante code du module applicatif Etiquette analytique Consultation
        /// </summary>
        private const string CodeModuleApplicatifAnalytiqueCons = "ANACONS";

        /// <summary>
        /// Constante code du module applicatif Etiquette analytique Editions
        /// </summary>
        private const string CodeModuleApplicatifAnalytiqueEdit = "ANAEDIT";

        /// <summary>
        /// Constante code du module applicatif Etiquette analytique Paramétrage
        /// </summary>
        private const string CodeModuleApplicatifAnalytiqueParam = "ANAPARAM";

        /// <summary>
        /// Constante code du module applicatif Assistants
        /// </summary>
        private const string CodeModuleApplicatifAssistants = "ASSISTANTS";

        /// <summary>
        /// Constante code du module applicatif Etiquette Consultations
        /// </summary>
        private const string CodeModuleApplicatifCons = "CONS";

        /// <summary>
        /// Constante code du module applicatif Etiquette Consultations Balance
        /// </summary>
        private const string CodeModuleApplicatifConsBalance = "CONSBALANCE";

        /// <summary>
        /// Constante code du module applicatif Etiquette Consultations Grand livre
        /// </summary>
        private const string CodeModuleApplicatifConsGrandLivre = "CONSGL";

        /// <summary>
        /// Constante code du module applicatif Etiquette Consultations Journauxx
        /// </summary>
        private const string CodeModuleApplicatifConsJournal = "CONSJNL";

        /// <summary>
        /// Constante code du module applicatif Etiquette Consultations Recherche écritures
        /// </summary>
        private const string CodeModuleApplicatifConsRecherche = "CONSRECHERCHE";

        /// <summary>
        /// Constante code du module applicatif Etiquette Ecritures Périodiques
        /// </summary>
        private const string CodeModuleApplicatifEcriPer = "ECRIPER";

        /// <summary>
        /// Constante code du module applicatif Etiquette Resultats Editions comptables
        /// </summary>
        private const string CodeModuleApplicatifEditionsC = "EDITIONSC";

        /// <summary>
        /// Constante code du module applicatif Etiquette Général
        /// </summary>
        private const string CodeModuleApplicatifGeneral = "GENERAL";

        /// <summary>
        /// Constante code du module applicatif Interfaces liées à Etiquette interfaces
        /// </summary>
        private const string CodeModuleApplicatifInterf = "INTERF";

        /// <summary>
        /// Constante code du module applicatif Paramétrage liées à Etiquette interfaces
        /// </summary>
        private const string CodeModuleApplicatifInterfParam = "INTERFPARAM";

        /// <summary>
        /// Constante code du module applicatif de Cynebex sur liens
        /// </summary>
        private const string CodeModuleApplicatifCynebex = "CYNEBEX";

        /// <summary>
        /// Constante code du module applicatif Lettrage
        /// </summary>
        private const string CodeModuleApplicatifLettrageA = "LETTRAGEA";

        /// <summary>
        /// Constante code du module applicatif Etiquette Resultats Mes Editions
        /// </summary>
        private const string CodeModuleApplicatifMesEditions = "MESEDITIONS";

        /// <summary>
        /// Constante code du module applicatif Etiquette Modèles d'écritures du menu Traitements périodiques
        /// </summary>
        private const string CodeModuleApplicatifModeleEcr = "MODELEECR";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages
        /// </summary>
        private const string CodeModuleApplicatifParam = "PARAM";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages Libellés automatiques
        /// </summary>
        private const string CodeModuleApplicatifParamLib = "PARAMLIB";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages Plan comptable
        /// </summary>
        private const string CodeModuleApplicatifParamPc = "PARAMPC";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages Saisie de pièces
        /// </summary>
        private const string CodeModuleApplicatifParamSaisie = "PARAMSAISIE";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages Options de saisie liées au dossier
        /// </summary>
        private const string CodeModuleApplicatifParamSaisieDoss = "PARAMSAISIEDOSS";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages Options de saisie liées à l'utilisateur
        /// </summary>
        private const string CodeModuleApplicatifParamSaisiePie = "PARAMSAISIEPIE";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages Fiches de tiers
        /// </summary>
        private const string CodeModuleApplicatifParamTiers = "PARAMTIERS";

        /// <summary>
        /// Constante code du module applicatif Etiquette Paramétrages Codes de TVA
        /// </summary>
        private const string CodeModuleApplicatifParamTva = "PARAMTVA";

        /// <summary>
        /// Constante code du module applicatif Etiquette Traitements comptables Pointage-rapprochement
        /// </summary>
        private const string CodeModuleApplicatifPointage = "POINTAGE";

        /// <summary>
        /// Constante code du module applicatif Etiquette Régularisations fournisseurs d'avances
        /// </summary>
        private const string CodeModuleApplicatifRegFrsAvance = "REGFRSAVANCE";

        /// <summary>
        /// Constante code du module applicatif Etiquette Relevés bancaires
        /// </summary>
        private const string CodeModuleApplicatifReleveBancaire = "RELEVEBAN";

        /// <summary>
        /// Constante code du module applicatif Etiquette Saisie de pièces de type Balance
        /// </summary>
        private const string CodeModuleApplicatifSaisieBalance = "SAISIEBAL";

        /// <summary>
        /// Constante code du module applicatif Etiquette Saisie de pièces de type Bordereau
        /// </summary>
        private const string CodeModuleApplicatifSaisieBor = "SAISIEBOR";

        /// <summary>
        /// Constante code du module applicatif Etiquettes Saisie de pièces
        /// </summary>
        private const string CodeModuleApplicatifSaisiePie = "SAISIEPIE";

        /// <summary>
        /// Constante code du module applicatif Etiquette Saisie de pièces de type Saisie simple
        /// </summary>
        private const string CodeModuleApplicatifSaisieSimple = "SAISIESIMPL";

        /// <summary>
        /// Constante code du module applicatif Etiquette Résultats Tableaux de bord
        /// </summary>
        private const string CodeModuleApplicatifTabBord = "TABBORD";

        /// <summary>
        /// Constante code du module applicatif Etiquette Résultats Tableaux de bord pour les tiers
        /// </summary>
        private const string CodeModuleApplicatifTabBordTiers = "TABBORDTIERS";

        /// <summary>
        /// Constante code du module applicatif Calculs liés à Etiquette TVA
        /// </summary>
        private const string CodeModuleApplicatifTvaCalc = "TVACALC";

        /// <summary>
        /// Constante code du module applicatif Etiquette TVA Déclaration | Paiement liés à Etiquette TVA
        /// </summary>
        private const string CodeModuleApplicatifTvaDecl = "TVADECL";

        /// <summary>
        /// Constante code du module applicatif Etiquette TVA Récapitulative liée à Etiquette TVA
        /// </summary>
        private const string CodeModuleApplicatifTvaRecap = "TVARECAP";

        /// <summary>
        /// Constante code du module collaboratif de Tortalia Collaboratifs analytiques
        /// </summary>
        private const string CodeModuleCollaboratifAnalytique = "ANALYTIQUE";

        /// <summary>
        /// Constante code du module collaboratif de Tortalia Collaboratifs caisse
        /// </summary>
        private const string CodeModuleCollaboratifCaisse = "CAISSE";

        /// <summary>
        /// Constante code du module collaboratif de Tortalia Collaboratifs qualification RBQ
        /// </summary>
        private const string CodeModuleCollaboratifQualificationReleveBancaire = "QUALIBANQ";

        #endregion Constantes

        #region Methodes globales

        /// <summary>
        /// Détermine si la fonctionnalité fait partie des fonctionnalités que le client collaboratif possède
        /// </summary>
        /// <param name="codeFonctionnalite">le code de la fonctionnalité concernée</param>
        /// <param name="listeFonctionnalitesAyantDroit">La liste des fonctionnalités que le client collaboratif possède</param>
        private static bool EstFonctionnaliteAyantDroit(string codeFonctionnalite, List<Fonctionnalite> listeFonctionnalitesAyantDroit)
        {
            // A null list means no rights, so the result is false.
            if (listeFonctionnalitesAyantDroit != null)
            {
                foreach (var fonctionnaliteAyantDroit in listeFonctionnalitesAyantDroit)
                {
                    // Ordinal and case-sensitive match, unlike the module code matches elsewhere
                    // in this class, which ignore case. A null code matches a null code.
                    if (string.Equals(fonctionnaliteAyantDroit.Code, codeFonctionnalite))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A feature is granted only if all three conditions hold: its parent feature is granted,
        /// its application module is active, and its code appears in the granted list.
        /// </summary>
        public static bool DetermineDroitFonctionnalite(Fonctionnalite fonctionnalite, List<Fonctionnalite> listeFonctionnalitesAyantDroit, bool droitFonctionnaliteParente, ModuleCollection listeModulesActifs)
        {
            var droitFonctionnalite = false;
            // Si le module applicatif de la fonctionnalité possède une fonctionnalité mère accessible
            if (droitFonctionnaliteParente && listeModulesActifs.Where(modules => string.Equals(modules.Code, fonctionnalite.ModuleApplicatifCode, StringComparison.OrdinalIgnoreCase)).FirstOrDefault() != null)
            {
                if (EstFonctionnaliteAyantDroit(fonctionnalite.Code, listeFonctionnalitesAyantDroit))
                {
                    droitFonctionnalite = true;
                }
            }
            return droitFonctionnalite;
        }

        /// <summary>
        /// Détermine si le produit est un produit blanc
        /// </summary>
        /// <param name="tag">le tag du produit</param>
        public static bool EstProduitBlanc(short tag)
        {
            // Tags 1 to 99 inclusive are white products. For example, 1 and 99 give true, while 0,
            // 100 and negative tags give false.
            return tag >= 1 && tag < 100;
        }

        /// <summary>
        /// Permet de savoir si le simulateur fiscal est actif
        /// </summary>
        /// <param name="simulateurBAActif">Booléen simulateur BA actif</param>
        /// <param name="simulateurBICActif">Booléen simulateur BIC actif</param>
        /// <param name="specificitesDossierSimulateurActive">Specificité dossier SimulateurV1 fiscal actif</param>
        /// <param name="categorieRevenu">Categorie de revenu</param>
        /// <param name="estPrestataire">er = Oui</param>
        /// <returns>Retourne vrai si le simulateur est actif</returns>
        public static bool EstSimulateurFiscalActif(bool simulateurBAActif, bool simulateurBICActif, bool specificitesDossierSimulateurActive, string categorieRevenu, bool estPrestataire)
        {
            // Both the file specificity and the provider flag must be true. The category match is
            // exact and case-sensitive, so "ba" or "Bic" never enables the simulator.
            return specificitesDossierSimulateurActive && estPrestataire && ((string.Equals(categorieRevenu, "BA", StringComparison.Ordinal) && simulateurBAActif) || (string.Equals(categorieRevenu, "BIC", StringComparison.Ordinal) && simulateurBICActif));
        }

        /// <summary>
        /// Permet de savoir si le dossier analysé est archivé
        /// </summary>
        /// <param name="codeEntreprise">code de l'entreprise</param>
        /// <returns>Retourne vrai si le code entreprise commence par @ (indique un dossier archivé)</returns>
        public static bool EstDossierArchive(string codeEntreprise)
        {
            bool estArchive = false;
            // A null or empty code is treated as not archived.
            if (!string.IsNullOrEmpty(codeEntreprise))
            {
                // Only the first character is tested. For example, "@ABC" is archived and "A@BC"
                // is not.
                if (codeEntreprise[0] == '@')
                {
                    estArchive = true;
                }
            }
            return estArchive;
        }

        /// <summary>
        /// vérifie si le dossier est d'un pays europen
        /// </summary>
        /// <param name="codePays">Le code du pays du dossier</param>
        /// <returns>Renvoi true si le dossier en cours est en export false dans les autres cas</returns>
        public static bool EstExport(string codePays)
        {
            // Anything other than "FR", ignoring case, is export. A null or empty code therefore
            // also counts as export.
            return !string.Equals(codePays, "FR", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// vérifie si le dossier est espagnole
        /// </summary>
        /// <param name="codePays">Le code du pays du dossier</param>
        /// <returns>Renvoi true si le dossier en cours est espagnole false dans les autres cas</returns>
        public static bool EstEspagne(string codePays)
        {
            // Only "ES", ignoring case, is true. Null and empty codes give false.
            return string.Equals(codePays, "ES", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstInstancePrincipale(string typeInstance)
        {
            var typeInstanceATester = "";
            // A missing type is treated as the main instance, so null or empty returns true.
            if (string.IsNullOrEmpty(typeInstance))
            {
                typeInstanceATester = "MASTER";
            }
            else
            {
                typeInstanceATester = typeInstance;
            }
            // The comparison uses the current culture while ignoring case. The result can
            // therefore depend on the culture the process runs under.
            return string.Compare(typeInstanceATester, "MASTER", StringComparison.CurrentCultureIgnoreCase) == 0;
        }

        /// <summary>
        /// Détermine si le dossier est en version compta auxiliaire (dossier de saisie).
        /// </summary>
        public static bool EstComptaAuxiliaire(ModuleCollection listeModulesLicence)
        {
            // La licence Tortalia comptabilités auxiliaires permet d'autoriser l'accès à la modification d'un dossier
            // Dans les autres cas : dossier en lecture seule
            return !EstModuleLicenceActif(listeModulesLicence, IdentifiantsModuleLicence.SaisiePiece);
        }

        /// <summary>
        /// Détermine si le module de licence souhaité est actif dans la liste des modules licence
        /// </summary>
        /// <returns>Renvoi true si le module de licence souhaité est actif dans la liste des modules licence, false dans le cas contraire</returns>
        public static bool EstModuleLicenceActif(ModuleCollection listeModulesLicence, string codeModule)
        {
            // The code is compared using the current culture while ignoring case. A null module
            // list throws, because LINQ does not accept a null source.
            return listeModulesLicence.FirstOrDefault(m => string.Compare(m.Code, codeModule, StringComparison.CurrentCultureIgnoreCase) == 0) != null;
        }

        /// <summary>
        /// Permet de contrôler si l'utilisateur est ayant droit à la spécificté agricole
        /// </summary>
        /// <param name="modeFonctionnementAppli">Mode de fonctionnement applicatif Autonome/Partenaire.
        /// Si le mode applicatif est partenaire, alors il n'est pas nécessaire de posséder le module AGRICOLE </param>
        /// <param name="modules">Liste des modules de compta générale</param>
        /// <param name="specificiteAgricole">Spécificité agricole</param>
        public static bool EstCollaborateurAyantDroitSpecificiteAgricole(ModeFonctionnementApplication modeFonctionnementAppli, ModuleCollection modules, bool specificiteAgricole)
        {
            bool estCollaborateurAyantDroitSpecifiteAgricole = false;
            // Only Individuel mode needs the AGRICOLE licence module, and then it returns the
            // specificity flag as given. Partenaire mode is always granted. Any other mode gives
            // false.
            if (modeFonctionnementAppli == ModeFonctionnementApplication.Individuel)
            {
                if (EstModuleLicenceActif(modules, "AGRICOLE"))
                {
                    estCollaborateurAyantDroitSpecifiteAgricole = specificiteAgricole;
                }
            }
            else if (modeFonctionnementAppli == ModeFonctionnementApplication.Partenaire)
            {
                estCollaborateurAyantDroitSpecifiteAgricole = true;
            }
            return estCollaborateurAyantDroitSpecifiteAgricole;
        }

        /// <summary>
        /// Méthode permettant la lecture d'un volume de licence par son code les modules de licence actif
        /// </summary>
        /// <param name="codeVolume">le code du volume</param>
        /// <param name="listeVolumesLicence">La liste des volumes du client</param>
        public static double LireVolumeParCode(string codeVolume, VolumeCollection listeVolumesLicence)
        {
            // Zero is returned both when the list is empty and when the code is absent. A caller
            // cannot tell these cases apart from a volume whose stored value is zero.
            double valeurDeVolumeActif = 0;
            // Count is read directly, so a null collection throws instead of returning zero.
            if (listeVolumesLicence.Count > 0)
            {
                // Codes are matched ignoring case, and the first match wins if a code is listed
                // twice.
                Volume volumeActif = listeVolumesLicence.Where(volumes => string.Equals(volumes.Code, codeVolume, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (volumeActif != null)
                {
                    valeurDeVolumeActif = volumeActif.Value;
                }
            }
            return valeurDeVolumeActif;
        }

        /// <summary>
        /// Vérifie si le module dont le code est passé en paramètre est actif et correspond à l'accès passé en paramètre
        /// </summary>
        /// <param name="listeModuleCollaboratif">Liste des modules</param>
        /// <param name="code">le code du module que l'on teste</param>
        /// <param name="typeAcces">typeAcces est Facultatif (cas Premium) peut être renseigné (cas Explorer)</param>
        /// <returns>Vrai si le module dont le code est passé en paramètre est actif et correspond à l'accès passé en paramètre</returns>
        private static bool EstModuleCollaboratifActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, string code, TypeAccesComptaCollaboratif? typeAcces)
        {
            // A null or empty list returns false. So does a code with no entry in the list.
            if (listeModuleCollaboratif != null && listeModuleCollaboratif.Any())
            {
                // Cas Explorer : Licence est (en principe) paramétrée, le module doit exister esloclairef avec l'accès passé en paramètre
                if (typeAcces.HasValue)
                {
                    // Maps the local access enum to the V1 enum. Explorer maps to Explorer, and
                    // every other value maps to Premium.
                    var typeAccesGi = typeAcces.Value == TypeAccesComptaCollaboratif.Explorer ? TypeAccesComptaCollaboratifV1.Explorer : TypeAccesComptaCollaboratifV1.Premium;
                    // Takes the first module that matches both the access type and the code (code
                    // compared case-insensitively). Its Actif flag is returned as is, even when
                    // false, and later entries with the same code and access are never looked at.
                    var module = listeModuleCollaboratif.FirstOrDefault(module => module.TypeAccesComptaCollaboratif == typeAccesGi && string.Equals(module.Code, code, StringComparison.OrdinalIgnoreCase));
                    if (module != null)
                    {
                        return module.Actif;
                    }
                }
                else
                {
                    // Cas Premium avec type accès facultatif ou dossier local Cas I610687 : Cas Premium avec type accès obligatoire
                    IEnumerable<ModuleComptaCollaboratifV1> listeModulesCollaboratif = listeModuleCollaboratif.Where(module => string.Equals(module.Code, code, StringComparison.OrdinalIgnoreCase));

                    if (listeModulesCollaboratif.HasElement())
                    {
                        foreach (ModuleComptaCollaboratifV1 module in listeModulesCollaboratif)
                        {
                            // les droits sont calculés à partir de la licence réelle du client.
                            if (module.Actif)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module analytique du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module analytique du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleAnalytiquePartenaireActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, DroitsRules.CodeModuleCollaboratifAnalytique, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module de consultation du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module de consultation du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleConsultationPartenaireActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "CONSULTWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module de saisie du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module de saisie du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleSaisiePartenaireActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "SAISIEWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module declaration TVA du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module declaration TVA du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleDeclTVAPartenaireActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, IdentifiantsFonctionnalites.TVA.TVADeclaration, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module reglement fournisseur partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module reglement fournisseur du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleRegltFournisseurPartenaireActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, IdentifiantsFonctionnalites.Tiers.ReglementsFournisseurs, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module caisse collaboratif de Tortalia est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module caisse collaboratif de Tortalia est actif sinon false</returns>
        public static bool EstModuleCaisseCollaboratifActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, CodeModuleCollaboratifCaisse, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module qualification RBQ collaboratif de Tortalia est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module qualification RBQ collaboratif de Tortalia est actif sinon false</returns>
        public static bool EstModuleQualifRBqCollaboratifActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, CodeModuleCollaboratifQualificationReleveBancaire, typeAcces);
        }
        // Fin methode métier

        #endregion Methodes globales

        #region methods Partenaire

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si un module de compta collaboratif est actif
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si un module de compta collaboratif est actif sinon false</returns>
        private static bool EstModulePartenaireActif(IEnumerable<ModuleComptaCollaboratifV1> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            // Only consultation, entry, VAT declaration, supplier payments and analytics count
            // toward partner access. Cash and bank-statement qualification are checked separately
            // in UnModuleCollaboratifEstAccessible.
            return EstModuleConsultationPartenaireActif(listeModuleCollaboratif, typeAcces)
                || EstModuleSaisiePartenaireActif(listeModuleCollaboratif, typeAcces)
                || EstModuleDeclTVAPartenaireActif(listeModuleCollaboratif, typeAcces)
                || EstModuleRegltFournisseurPartenaireActif(listeModuleCollaboratif, typeAcces)
                || EstModuleAnalytiquePartenaireActif(listeModuleCollaboratif, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération métier vérifiant les droits dossier collaboratif et retournant un booleen 'est modulePartenaireActif'
        /// </summary>
        /// <param name="clientV1">Le client collaboratif</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>Retourne vrai si clientV1 n'est pas null et qu'un module de compta collaboratif est actif, sinon retourne faux</returns>
        public static bool UnModulePartenaireEstAccessible(ClientCollaboratifV1 clientV1, TypeAccesComptaCollaboratif? typeAcces)
        {
            var estModulePartenaireActif = false;
            // A null client, a null module list and an empty module list all give false without
            // calling the module checks.
            if (clientV1 != null && clientV1.ListeModulesComptaCollaboratif != null && clientV1.ListeModulesComptaCollaboratif.Any())
            {
                estModulePartenaireActif = EstModulePartenaireActif(clientV1.ListeModulesComptaCollaboratif, typeAcces);
            }

            return estModulePartenaireActif;
        }

        /// <summary>
        /// Méthode métier vérifiant si un module collaboratif de TortaLia est accessible
        /// </summary>
        /// <param name="clientV1">Le client collaboratif</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        public static bool UnModuleCollaboratifEstAccessible(ClientCollaboratifV1 clientV1, TypeAccesComptaCollaboratif? typeAcces)
        {
            var estModuleCollaboratifActif = false;
            if (clientV1 != null && clientV1.ListeModulesComptaCollaboratif != null && clientV1.ListeModulesComptaCollaboratif.Any())
            {
                // Evaluation short-circuits. Cash is tested first, then bank-statement
                // qualification, then the partner modules, and the first true result ends the
                // check.
                estModuleCollaboratifActif = EstModuleCaisseCollaboratifActif(clientV1.ListeModulesComptaCollaboratif, typeAcces)
                                            || EstModuleQualifRBqCollaboratifActif(clientV1.ListeModulesComptaCollaboratif, typeAcces)
                                            || UnModulePartenaireEstAccessible(clientV1, typeAcces);
            }

            return estModuleCollaboratifActif;
        }
        #endregion methods Partenaire

        #region methods Utilisateur

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si un module de TortaLia est actif
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si un module de TortaLia est actif sinon false</returns>
        private static bool EstModuleCollaboratifActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, string code, TypeAccesComptaCollaboratif? typeAcces)
        {
            // A null or empty list returns false. So does a code with no entry in the list.
            if (listeModuleCollaboratif != null && listeModuleCollaboratif.Any())
            {
                // Cas Explorer : Licence est (en principe) paramétrée, le module doit exister esloclairef avec l'accès passé en paramètre
                if (typeAcces.HasValue)
                {
                    // Compares the access type directly, since both sides use the same enum here,
                    // unlike the V1 overload, which maps it first. Only the first matching entry
                    // decides, even if its Actif flag is false.
                    var module = listeModuleCollaboratif.FirstOrDefault(module => module.TypeAccesCollaboratif == typeAcces.Value && string.Equals(module.Code, code, StringComparison.OrdinalIgnoreCase));

                    if (module != null)
                    {
                        return module.Actif;
                    }
                }
                else
                {
                    // Cas Premium avec type accès facultatif ou dossier local Cas I610687 : Cas Premium avec type accès obligatoire
                    IEnumerable<ModuleComptaCollaboratif> listeModulesCollaboratif = listeModuleCollaboratif.Where(module => string.Equals(module.Code, code, StringComparison.OrdinalIgnoreCase));
                    if (listeModulesCollaboratif.HasElement())
                    {
                        foreach (ModuleComptaCollaboratif module in listeModulesCollaboratif)
                        {
                            // les droits sont calculés à partir de la licence réelle du client.
                            if (module.Actif)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        #region methods publics

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module analytique du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module analytique du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleAnalytiquePartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, DroitsRules.CodeModuleCollaboratifAnalytique, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module de consultation du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module de consultation du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleConsultationPartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "CONSULTWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération métier vérifiant si le module de saisie du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module de saisie du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleSaisiePartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "SAISIEWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module declaration TVA du partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module declaration TVA du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleDeclTVAPartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            // This overload looks for "TVAWEB". The V1 overload with the same name looks up
            // IdentifiantsFonctionnalites.TVA.TVADeclaration, so the two overloads do not test the
            // same code.
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "TVAWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module reglement fournisseur partenaire (Explorateur ou Premium) est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module reglement fournisseur du partenaire (Explorateur ou Premium) est actif sinon false</returns>
        public static bool EstModuleRegltFournisseurPartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            // Uses the literal "REGFRAVANCEWEB". The V1 overload uses
            // IdentifiantsFonctionnalites.Tiers.ReglementsFournisseurs.
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "REGFRAVANCEWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération métier vérifiant si le module reglement fournisseur interface partenaire est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module reglement fournisseur interface partenaire est actif sinon false</returns>
        public static bool EstModuleInterfaceParametrablePartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "INTERFPARAMWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération métier vérifiant si le module tableau d'activité partenaire du client est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module tableau d'activité partenaire du client est actif sinon false</returns>
        public static bool EstModuleTableauActivitePartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            // Tests the same "CONSULTWEB" code as EstModuleConsultationPartenaireActif. For a
            // given list and access type, the two results are therefore always equal.
            return EstModuleCollaboratifActif(listeModuleCollaboratif, "CONSULTWEB", typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si un module collaboratif est actif
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si un module collaboratif est actif sinon false</returns>
        private static bool EstModulePartenaireActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            // Only five modules count toward partner access. An active interface-parametrable
            // module on its own, or a tableau-activite module on its own, makes this return false.
            return EstModuleConsultationPartenaireActif(listeModuleCollaboratif, typeAcces)
                               || EstModuleSaisiePartenaireActif(listeModuleCollaboratif, typeAcces)
                               || EstModuleDeclTVAPartenaireActif(listeModuleCollaboratif, typeAcces)
                               || EstModuleRegltFournisseurPartenaireActif(listeModuleCollaboratif, typeAcces)
                               || EstModuleAnalytiquePartenaireActif(listeModuleCollaboratif, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module de caisse collaboratif d'Tortalia est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module de caisse collaboratif d'Tortalia est actif sinon false</returns>
        public static bool EstModuleCaisseCollaboratifActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, CodeModuleCollaboratifCaisse, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération de métier vérifiant si le module de qualification RBQ collaboratif d'Tortalia est actif ou non
        /// </summary>
        /// <param name="listeModuleCollaboratif">Module collaboratif de l'entreprise</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>True si le module de qualification RBQ collaboratif d'Tortalia est actif sinon false</returns>
        public static bool EstModuleQualifRBqCollaboratifActif(IEnumerable<ModuleComptaCollaboratif> listeModuleCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            return EstModuleCollaboratifActif(listeModuleCollaboratif, CodeModuleCollaboratifQualificationReleveBancaire, typeAcces);
        }

        /// <summary>
        /// Méthode executant l'opération métier vérifiant les droits collaboratif et retournant un booleen 'est modulePartenaireActif'
        /// </summary>
        /// <param name="clientV1">Le client collaboratif</param>
        /// <param name="typeAcces">Type access de la compta collaboratif</param>
        /// <returns>Retourne vrai si clientV1 n'est pas null et qu'un module de compta collaboratif est actif, sinon retourne faux</returns>
        public static bool UnModulePartenaireEstAccessible(DossierClientCollaboratif clientV1, TypeAccesComptaCollaboratif? typeAcces)
        {
            var estModulePartenaireActif = false;
            // A null client, a null module list and an empty module list all give false.
            if (clientV1 != null && clientV1.ListeModulesComptaCollaboratif != null && clientV1.ListeModulesComptaCollaboratif.Any())
            {
                estModulePartenaireActif = EstModulePartenaireActif(clientV1.ListeModulesComptaCollaboratif, typeAcces);
            }
            return estModulePartenaireActif;
        }


        /// <summary>
        /// Retourne la liste des fonctionnalités non utilisateurs que le client collaboratif possède
        /// </summary>
        /// <param name="dossierClientCollaboratif">l'utilsateur</param>
        public static List<Fonctionnalite> ObtenirListeFonctionnaliteAccessibleModePartenaire(DossierClientCollaboratif dossierClientCollaboratif, TypeAccesComptaCollaboratif? typeAcces)
        {
            // dossierClientCollaboratif must not be null, because its property is read here
            // directly. A null module list is tolerated: every check then returns false.
            var estAnalytiqueActif = EstModuleAnalytiquePartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif, typeAcces);
            var estConsultationActif = EstModuleConsultationPartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif, typeAcces);
            var estSaisieEcrituresActif = EstModuleSaisiePartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif, typeAcces);
            var estDeclarationTvaActif = EstModuleDeclTVAPartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif, typeAcces);

            var estReglementFournisseurActif = EstModuleRegltFournisseurPartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif, typeAcces);
            var estInterfaceParametrableActif = EstModuleInterfaceParametrablePartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif, typeAcces);
            var estTableauActiviteActif = EstModuleTableauActivitePartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif, typeAcces);

            // These seven features are always returned, even when no partner module is active. All
            // of them sit under the GENERAL application module.
            List<Fonctionnalite> listeFonctionnalitePartenaire = new List<Fonctionnalite>
            {
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Divers.Tortalia,
                    ModuleApplicatifCode = CodeModuleApplicatifGeneral
                },
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Dossier.DossierEtiquette,
                    ModuleApplicatifCode = CodeModuleApplicatifGeneral
                },
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Dossier.OuvrirDossier,
                    ModuleApplicatifCode = CodeModuleApplicatifGeneral
                },
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Dossier.OuvrirAutreDossier,
                    ModuleApplicatifCode = CodeModuleApplicatifGeneral
                },
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Ecritures.EtiquetteEcritures,
                    ModuleApplicatifCode = CodeModuleApplicatifGeneral
                },
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Divers.MisesAJour,
                    ModuleApplicatifCode = CodeModuleApplicatifGeneral
                },
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Divers.InformationsBBS,
                    ModuleApplicatifCode = CodeModuleApplicatifGeneral
                }
            };

            // The order of these calls matters. The consultation step runs before the entry step,
            // and both can add PreferencesEtiquette; the entry step only adds it when it is not
            // already present. Moving entry before consultation would let both add it, so the list
            // would hold that code twice.
            AjouterFonctionnalitesModuleCynebex(listeFonctionnalitePartenaire);
            AjouterFonctionnalitesSiConsultationActif(estConsultationActif, listeFonctionnalitePartenaire);
            AjouterFonctionnalitesSiSaisieEcrituresActif(estSaisieEcrituresActif, listeFonctionnalitePartenaire);
            AjouterFonctionnalitesSiInterfaceParametrableActif(estInterfaceParametrableActif, listeFonctionnalitePartenaire);
            AjouterFonctionnalitesSiTableauActiviteActif(estTableauActiviteActif, listeFonctionnalitePartenaire);
            AjouterFonctionnalitesSiAnalytiqueActif(estAnalytiqueActif, listeFonctionnalitePartenaire);
            AjouterFonctionnalitesSiDeclarationTvaActif(estDeclarationTvaActif, listeFonctionnalitePartenaire);
            AjouterFonctionnalitesSiReglementFournisseurActif(estReglementFournisseurActif, listeFonctionnalitePartenaire);
            return listeFonctionnalitePartenaire;
        }


        #endregion methods publics

        /// <summary>
        /// Calcule si la case comptaCollaboratif est cochée pour un module (saisie, consultation, TVA et reglt frs).
        /// </summary>
        /// <param name="entreprise">L'entreprise</param>
        /// <param name="module">Le module dont on calcule le droit</param>
        /// <param name="accesATester">Soit Null si la case Compta collaboratif est cochée, soit le type d'accès si une case à cocher est présente.</param>
        public static bool EstModuleActifSurEntreprise(Entreprise entreprise, TypeModuleComptaCollaboratif module, TypeAccesParametreComptaCollaboratif? accesATester = null)
        {
            bool estModuleActifSurEntreprise = false;
            // A null company, a null description, null accounting information or a null parameter
            // list each give false.
            if (entreprise?.Description?.InformationsComptables != null && entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif != null)
            {
                // With an access type, only parameters for that access are considered. Without
                // one, a parameter of any access type can grant the module.
                if (accesATester.HasValue)
                {
                    // TypeModuleComptaCollaboratifId holds combined flags. HasFlag is true when
                    // every bit of the requested module is set; for example, a parameter holding
                    // entry and VAT matches a request for VAT.
                    estModuleActifSurEntreprise = entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif
                        .Exists(p => (p.TypeAccesComptaCollaboratifId == accesATester.Value)
                            && p.TypeModuleComptaCollaboratifId.HasValue && (p.TypeModuleComptaCollaboratifId.Value.HasFlag(module)));
                }
                else
                {
                    // Parameters with no module value are skipped, because HasValue is tested
                    // before reading Value.
                    estModuleActifSurEntreprise = entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif
                        .Exists(p => p.TypeModuleComptaCollaboratifId.HasValue && (p.TypeModuleComptaCollaboratifId.Value.HasFlag(module)));
                }
            }
            return estModuleActifSurEntreprise;
        }

        /// <summary>
        /// The Cynebex features are added unconditionally, so every partner list holds these four
        /// entries.
        /// </summary>
        private static void AjouterFonctionnalitesModuleCynebex(List<Fonctionnalite> listeFonctionnalite)
        {
            listeFonctionnalite.Add(
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = "APPLIWEB",
                    ModuleApplicatifCode = CodeModuleApplicatifCynebex
                });
            listeFonctionnalite.Add(
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = "ISANETFA",
                    ModuleApplicatifCode = CodeModuleApplicatifCynebex
                });
            listeFonctionnalite.Add(
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Liens.CynebexFactRecevoir,
                    ModuleApplicatifCode = CodeModuleApplicatifCynebex
                });
            listeFonctionnalite.Add(
                new Fonctionnalite
                {
                    ApplicationId = Application.Tortalia,
                    Code = IdentifiantsFonctionnalites.Liens.CynebexFactAccesSite,
                    ModuleApplicatifCode = CodeModuleApplicatifCynebex
                });
        }

        private static void AjouterFonctionnalitesSiAnalytiqueActif(bool estAnalytiqueActif, List<Fonctionnalite> listeFonctionnalite)
        {
            // When the analytics module is inactive, nothing is added, and the list is returned to
            // the caller unchanged.
            if (estAnalytiqueActif)
            {
                // Ajout des fonctionnalités du module analytique
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytique
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.EditionsAnalytiques,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueEdit
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.ConsultationGLAnalytique,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueCons
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.ConsultationBalanceAnalytique,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueCons
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.ParametrerActivites,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueParam
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.ParametrerAxes,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueParam
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.ParametrerQuantites,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueParam
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.RepartitionActiviteSurAutres,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueParam
                    });
            }
        }

        private static void AjouterFonctionnalitesSiConsultationActif(bool estConsultationActif, List<Fonctionnalite> listeFonctionnalite)
        {
            if (estConsultationActif)
            {
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Consultations.ConsultationsEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifCons
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre,
                        ModuleApplicatifCode = CodeModuleApplicatifConsGrandLivre
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Consultations.ConsultationBalance,
                        ModuleApplicatifCode = CodeModuleApplicatifConsBalance
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Consultations.ConsultationJournaux,
                        ModuleApplicatifCode = CodeModuleApplicatifConsJournal
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Consultations.RechercheEcriture,
                        ModuleApplicatifCode = CodeModuleApplicatifConsRecherche
                    });
                // Automatic lettering is granted with the consultation module, not with the entry
                // module.
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Lettrage.LettrageAutomatique,
                        ModuleApplicatifCode = CodeModuleApplicatifLettrageA
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Resultats.ResultatsEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Resultats.ResultatsMesEditions,
                        ModuleApplicatifCode = CodeModuleApplicatifMesEditions
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Preferences.PreferencesEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Preferences.PreferencesVues,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Preferences.PreferencesVuesParametrageUtilisateur,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Divers.Apropos,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
            }
        }


        private static void AjouterFonctionnalitesSiDeclarationTvaActif(bool estDeclarationTvaActif, List<Fonctionnalite> listeFonctionnalite)
        {
            // The assistants feature is granted only through the VAT declaration module.
            if (estDeclarationTvaActif)
            {
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Assistants,
                        ModuleApplicatifCode = CodeModuleApplicatifAssistants
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.TVA.TVAEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifTvaCalc
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.TVA.TVACalculer,
                        ModuleApplicatifCode = CodeModuleApplicatifTvaCalc
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.TVA.TVADeclaration,
                        ModuleApplicatifCode = CodeModuleApplicatifTvaDecl
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.TVA.TVARecapitulative,
                        ModuleApplicatifCode = CodeModuleApplicatifTvaRecap
                    });
            }
        }

        private static void AjouterFonctionnalitesSiInterfaceParametrableActif(bool estInterfaceParametrableActif, List<Fonctionnalite> listeFonctionnalite)
        {
            // The import from other software is granted only through the interface-parametrable
            // module.
            if (estInterfaceParametrableActif)
            {
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.ImportAutresLogiciels,
                        ModuleApplicatifCode = CodeModuleApplicatifInterfParam
                    });
            }
        }

        private static void AjouterFonctionnalitesSiReglementFournisseurActif(bool estReglementFournisseurActif, List<Fonctionnalite> listeFonctionnalitePartenaire)
        {
            // Supplier advance payments give both the list feature and the create or modify
            // feature.
            if (estReglementFournisseurActif)
            {
                listeFonctionnalitePartenaire.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Tiers.ReglementsFournisseursAvance,
                        ModuleApplicatifCode = CodeModuleApplicatifRegFrsAvance
                    });
                listeFonctionnalitePartenaire.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Tiers.CreerModifierReglementsAvance,
                        ModuleApplicatifCode = CodeModuleApplicatifRegFrsAvance
                    });
            }
        }

        private static void AjouterFonctionnalitesSiSaisieEcrituresActif(bool estSaisieEcrituresActif, List<Fonctionnalite> listeFonctionnalite)
        {
            // The entry module grants, besides entry itself, the interfaces, the accounting
            // outputs, the parameter screens and the preferences. Revoking this module removes all
            // of them at once.
            if (estSaisieEcrituresActif)
            {
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.SaisiePiece,
                        ModuleApplicatifCode = CodeModuleApplicatifSaisiePie
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.SaisieBordereau,
                        ModuleApplicatifCode = CodeModuleApplicatifSaisieBor
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.SaisieAchat,
                        ModuleApplicatifCode = CodeModuleApplicatifSaisieSimple
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.SaisieVente,
                        ModuleApplicatifCode = CodeModuleApplicatifSaisieSimple
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.SaisieTresorerie,
                        ModuleApplicatifCode = CodeModuleApplicatifSaisieSimple
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.SaisieOD,
                        ModuleApplicatifCode = CodeModuleApplicatifSaisieSimple
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.EcrituresPeriodiques,
                        ModuleApplicatifCode = CodeModuleApplicatifEcriPer
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.RelevesBancaires,
                        ModuleApplicatifCode = CodeModuleApplicatifReleveBancaire
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.ImportEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Saisies.SaisieBalance,
                        ModuleApplicatifCode = CodeModuleApplicatifSaisieBalance
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.PointageRapprochement,
                        ModuleApplicatifCode = CodeModuleApplicatifPointage
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.ModelesEcritures,
                        ModuleApplicatifCode = CodeModuleApplicatifModeleEcr
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Ecritures.ModelesEcrituresClassique,
                        ModuleApplicatifCode = CodeModuleApplicatifModeleEcr
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.InterfacesEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.HistoriqueInterfaces,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.InterfaceSortie,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.InterfaceSortieBalance,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.InterfaceSortieEcritures,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.InterfaceEntree,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeFormatWindows,
                        ModuleApplicatifCode = CodeModuleApplicatifInterf
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Resultats.ResultatsEditionsComptables,
                        ModuleApplicatifCode = CodeModuleApplicatifEditionsC
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBord,
                        ModuleApplicatifCode = CodeModuleApplicatifTabBord
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers,
                        ModuleApplicatifCode = CodeModuleApplicatifTabBordTiers
                    });
                // AnalytiqueEtiquette is added here without a presence check. When the analytics
                // module is also active, the list holds this code twice.
                // EstFonctionnaliteAyantDroit stops at the first match, so the duplicate does not
                // change its result.
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytique
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Modules.Analytique.CollecteAnalytique,
                        ModuleApplicatifCode = CodeModuleApplicatifAnalytiqueCollecte
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifParam
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresPlanComptable,
                        ModuleApplicatifCode = CodeModuleApplicatifParamPc
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresCreerModifierCompte,
                        ModuleApplicatifCode = CodeModuleApplicatifParamPc
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresPlanComptableMultilingue,
                        ModuleApplicatifCode = CodeModuleApplicatifParamPc
                    });

                // The tiers, VAT codes and automatic label parameter screens are tied to the entry
                // module only. They cannot be granted without it.
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresFicheTiers,
                        ModuleApplicatifCode = CodeModuleApplicatifParamTiers
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresCodesTVA,
                        ModuleApplicatifCode = CodeModuleApplicatifParamTva
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresAffectationCodesTVA,
                        ModuleApplicatifCode = CodeModuleApplicatifParamTva
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParamLibAuto,
                        ModuleApplicatifCode = CodeModuleApplicatifParamLib
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresSaisie,
                        ModuleApplicatifCode = CodeModuleApplicatifParamSaisie
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesDossier,
                        ModuleApplicatifCode = CodeModuleApplicatifParamSaisieDoss
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesUtilisateur,
                        ModuleApplicatifCode = CodeModuleApplicatifParamSaisiePie
                    });

                // Consultation may already have added PreferencesEtiquette. This check keeps that
                // code from appearing twice. The match is ordinal and case-sensitive.
                if (!listeFonctionnalite.Any(fonction => string.Equals(fonction.Code, IdentifiantsFonctionnalites.Preferences.PreferencesEtiquette)))
                {
                    listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Preferences.PreferencesEtiquette,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
                }
                // PreferencesGenerales is added without a presence check, since no other step in
                // this list adds it.
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Preferences.PreferencesGenerales,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Divers.AideEnLigne,
                        ModuleApplicatifCode = CodeModuleApplicatifGeneral
                    });
            }
        }
        private static void AjouterFonctionnalitesSiTableauActiviteActif(bool estTableauActiviteActif, List<Fonctionnalite> listeFonctionnalite)
        {
            if (estTableauActiviteActif)
            {
                // This feature is attached to the CONS application module.
                // DetermineDroitFonctionnalite will only grant it when CONS is among the active
                // modules.
                listeFonctionnalite.Add(
                    new Fonctionnalite
                    {
                        ApplicationId = Application.Tortalia,
                        Code = IdentifiantsFonctionnalites.Resultats.TableauDeBordUtilisation,
                        ModuleApplicatifCode = CodeModuleApplicatifCons
                    });
            }
        }
        #endregion methods Utilisateur
    }
}
