namespace Lanlavik.CFGIP.Common.Rules
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Classe donnant les informations pour les domaines (comme RESEAU, MWC, ...)
    /// </summary>
    public static class DomaineRules
    {
        /// <summary>
        /// Identifiant du domaine commun. Dans les sites, il faut récupérer cette valeur à partir des constantes dans la classe [IP.Commun]BaseGlobaleCommun
        /// </summary>
        private const int NumeroDomaineCommun = 100;

        /// <summary>
        /// Identifiant du domaine LANLAVIK. Dans les sites, il faut récupérer cette valeur à partir des constantes dans la classe [IP.Commun]BaseGlobaleCommun
        /// </summary>
        private const int NumeroDomaineLanlavik = 101;

        /// <summary>
        /// Numéro pour le domaine Référentel Test Anglais
        /// </summary>
        private const int NumeroDomaineReferentielTestAnglais = 102;

        /// <summary>
        /// Numéro pour le domaine Référentiel Belgique-Néerlandais, France spécifique
        /// </summary>
        private const int NumeroDomaineReferentielBelgiqueNeerlandais = 103;

        /// <summary>
        /// Numéro pour le domaine Référentiel Belgique-Français, France spécifiq
        /// </summary>
        private const int NumeroDomaineReferentielBelgiqueFrancais = 104;

        /// <summary>
        /// Numéro pour le domaine Référentiel Suisse-Français, France spécifique
        /// </summary>
        private const int NumeroDomaineReferentielSuisseFrancais = 105;

        /// <summary>
        /// Numéro pour le domaine Référentiel Canada-Français, France spécifique
        /// </summary>
        private const int NumeroDomaineReferentielCanadaFrancais = 106;

        /// <summary>
        /// Numéro pour le domaine Référentiel Pays-Bas
        /// </summary>
        private const int NumeroDomaineReferentielPaysBas = 107;

        /// <summary>
        /// Numéro pour le domaine Référentiel Italie
        /// </summary>
        private const int NumeroDomaineReferentielItalie = 109;

        /// <summary>
        /// Numéro pour le domaine Référentiel Espagne
        /// </summary>
        private const int NumeroDomaineReferentielEspagne = 110;

        /// <summary>
        /// Numéro pour le domaine Référentiel Portugal
        /// </summary>
        private const int NumeroDomaineReferentielPortugal = 111;

        /// <summary>
        /// Identifiant du périmétre LANLAVIK France (Domaine Lanlavik sur France)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielFrance = new Guid("9e09541f-9786-4b42-aef9-fe970a2b0813"); 

        /// <summary>
        /// Identifiant du périmétre LANLAVIK ANGLAIS (Domaine Lanlavik sur Anglais)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielAnglais = new Guid("3d044509-3c10-4f81-8502-a21afd9a60c3");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Belgique-Neerlandais (Domaine Lanlavik sur Belgique Neerlandais)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielBelgiqueNeerlandais = new Guid("4a5cf67e-9a29-4f2c-8c75-e47a063b830c");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Belgique-Français (Domaine Lanlavik sur Belgique Français)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielBelgiqueFrancais = new Guid("1fb76085-15f3-4509-8931-447aa2b6d7e1");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Suisse-Français (Domaine Lanlavik sur Suisse Français)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>       
        private static readonly Guid IdentifiantPerimetreReferentielSuisseFrancais = new Guid("2f57d2a0-5db5-4ae5-897e-edc3840a1d0c");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Canada-Français (Domaine Lanlavik sur Canada Français)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielCanadaFrancais = new Guid("1fbe338b-c617-4d9c-b1b4-32ef891ece81");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Pays Bas (Domaine Lanlavik sur Pays Bas)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielPaysBas = new Guid("3e12c430-56cb-4b41-861f-cc404a8adae6");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Italie (Domaine Lanlavik sur Italie)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielItalie = new Guid("e7ce8bd2-7ef6-492e-9cfe-e1beafcd169a");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Espagne (Domaine Lanlavik sur Espagne)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielEspagne = new Guid("19da487e-ae56-4946-8d17-1a9bf9dff7e8");

        /// <summary>
        /// Identifiant du périmétre LANLAVIK Portugal (Domaine Lanlavik sur Portugal)
        /// Utilisation des identifiants des périmétres des sites de Lanlavik.Engine.
        /// </summary>
        private static readonly Guid IdentifiantPerimetreReferentielPortugal = new Guid("beb600d9-7fe1-443b-983e-10a8369b4331");

        /// <summary>
        /// Vérifie si le domaine est un domaine référentiel
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>
        ///    <c>true</c> if the specified domaine id is domaine reférentiel; otherwise, <c>false</c>.
        /// </returns>
        public static bool EstDomaineReferentiel(int domaineId)
        {
            // Domain 100 (the common domain) is not in this list, so EstDomaineReferentiel(100) is
            // false; EstDomaineCommun is the check for it. Domain 101 (Lanlavik) does count as a
            // reference domain. No constant holds 108, so 108 also returns false. This set must
            // stay identical to the one in RetournerListeDomaineReferentiel.
            switch (domaineId)
            {
                case NumeroDomaineLanlavik:
                case NumeroDomaineReferentielBelgiqueFrancais:
                case NumeroDomaineReferentielSuisseFrancais:
                case NumeroDomaineReferentielCanadaFrancais:
                case NumeroDomaineReferentielItalie:
                case NumeroDomaineReferentielEspagne:
                case NumeroDomaineReferentielPortugal:
                case NumeroDomaineReferentielTestAnglais:
                case NumeroDomaineReferentielPaysBas:
                case NumeroDomaineReferentielBelgiqueNeerlandais:
                    return true;

                // Any number outside the ten constants listed above is not a reference domain,
                // including negative numbers and zero.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Vérifie si le périmétre fait parti des périmétres référentiels d'LANLAVIK
        /// </summary>
        /// <param name="identifiantPerimetre">Identifiant du périmétre</param>
        /// <returns>Vrai si le périmétre est référentiel. Faux si il ne l'est pas.</returns>
        public static bool EstPerimetreReferentiel(Guid identifiantPerimetre)
        {
            // The Lanlavik France perimeter counts as a reference perimeter here, just as domain
            // 101 does in EstDomaineReferentiel. Guid comparison is by value, so a Guid parsed
            // from a string with the same digits matches whatever its letter case. Guid.Empty
            // never matches.
            return identifiantPerimetre.Equals(IdentifiantPerimetreReferentielFrance) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielBelgiqueFrancais) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielSuisseFrancais) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielCanadaFrancais) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielItalie) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielEspagne) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielPortugal) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielAnglais) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielPaysBas) ||
                   identifiantPerimetre.Equals(IdentifiantPerimetreReferentielBelgiqueNeerlandais);
        }

        /// <summary>
        /// Donner le numéro du domaine référentiel associé à la licence
        /// </summary>
        /// <param name="nomLicence">Nom Licence du domaine</param>
        /// <returns>le numéro du domaine référentiel</returns>
        public static int DonneDomaineReferentiel(string nomLicence)
        {
            // A license name that matches none of the codes below falls back to the Lanlavik domain
            // (101), never to the common domain (100). A null nomLicence throws
            // NullReferenceException on the first Equals, because it is called on the argument
            // itself.
            var retour = NumeroDomaineLanlavik;

            // The comparison is ordinal and ignores case, so "bel" and "Bel" both match. It does
            // not trim, so " BEL" falls through to 101.
            if (nomLicence.Equals("BEL", StringComparison.OrdinalIgnoreCase))
            {
                // "BEL" always maps to Belgique-Français (104). No license code leads to
                // Belgique-Néerlandais (103), so that domain can only be reached through
                // ObtenirDomaineReferentielBelgiqueNeerlandais.
                retour = NumeroDomaineReferentielBelgiqueFrancais;
            }
            else if (nomLicence.Equals("CHE", StringComparison.OrdinalIgnoreCase))
            {
                retour = NumeroDomaineReferentielSuisseFrancais;
            }
            else if (nomLicence.Equals("CAN", StringComparison.OrdinalIgnoreCase))
            {
                retour = NumeroDomaineReferentielCanadaFrancais;
            }
            else if (nomLicence.Equals("ITA", StringComparison.OrdinalIgnoreCase))
            {
                retour = NumeroDomaineReferentielItalie;
            }
            else if (nomLicence.Equals("ESP", StringComparison.OrdinalIgnoreCase))
            {
                retour = NumeroDomaineReferentielEspagne;
            }
            else if (nomLicence.Equals("PRT", StringComparison.OrdinalIgnoreCase))
            {
                retour = NumeroDomaineReferentielPortugal;
            }
            else if (nomLicence.Equals("GBR", StringComparison.OrdinalIgnoreCase))
            {
                // "GBR" leads to the test English domain (102).
                retour = NumeroDomaineReferentielTestAnglais;
            }
            else if (nomLicence.Equals("NLD", StringComparison.OrdinalIgnoreCase))
            {
                retour = NumeroDomaineReferentielPaysBas;
            }

            // The result is always one of the reference domains accepted by EstDomaineReferentiel.
            return retour;
        }

        /// <summary>
        /// Méthode qui donne la liste des domaines référentiels
        /// </summary>    
        /// <returns>la liste des domaines référentiels.</returns>
        public static string RetournerListeDomaineReferentiel()
        {            
         // The output is "101,104,105,106,109,110,111,102,107,103", a comma-separated list with no
         // spaces. It is built with the invariant culture, so the digits are never localized or
         // grouped. It must list the same domains as EstDomaineReferentiel, or the two checks will
         // disagree.
         return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
                                                   NumeroDomaineLanlavik,
                                                   NumeroDomaineReferentielBelgiqueFrancais,
                                                   NumeroDomaineReferentielSuisseFrancais,
                                                   NumeroDomaineReferentielCanadaFrancais,
                                                   NumeroDomaineReferentielItalie,
                                                   NumeroDomaineReferentielEspagne,
                                                   NumeroDomaineReferentielPortugal,
                                                   NumeroDomaineReferentielTestAnglais,
                                                   NumeroDomaineReferentielPaysBas,
                                                   NumeroDomaineReferentielBelgiqueNeerlandais);              
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine commun.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine Commun</returns>
        public static bool EstDomaineCommun(int domaineId)
        {
            // This is the only check for domain 100. EstDomaineReferentiel returns false for it.
            return domaineId == NumeroDomaineCommun;
        }

        /// <summary>
        /// Retourner l'ID du domaine Commun.
        /// </summary>
        /// <returns>L'id du domaine Commun.</returns>
        public static int ObtenirDomaineCommun()
        {
            return NumeroDomaineCommun;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine Lanlavik.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine Lanlavik</returns>
        public static bool EstDomaineLanlavik(int domaineId)
        {
            // This tests for 101 exactly. Use EstDomaineReferentiel to accept every reference
            // domain.
            return domaineId == NumeroDomaineLanlavik;
        }

        /// <summary>
        /// Retourner l'ID du domaine Lanlavik.
        /// </summary>
        /// <returns>L'id du domaine Lanlavik</returns>
        public static int ObtenirDomaineLanlavik()
        {
            return NumeroDomaineLanlavik;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Lanlavik France.
        /// </summary>
        /// <param name="perimetreId">ID du domaine</param>
        /// <returns>Vrai si le périmétre est le périmétre Lanlavik France</returns>
        public static bool EstPerimetreLanlavikFrance(Guid perimetreId)
        {
            // This matches only the France perimeter, not the other reference perimeters.
            return perimetreId.Equals(IdentifiantPerimetreReferentielFrance);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Lanlavik France.
        /// </summary>
        /// <returns>L'id du périmétre Lanlavik France</returns>
        public static Guid ObtenirPerimetreLanlavikFrance()
        {
            return IdentifiantPerimetreReferentielFrance;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel test anglais.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine test anglais</returns>
        public static bool EstDomaineReferentielTestAnglais(int domaineId)
        {
            // The test English domain is 102, which is the value "GBR" yields in
            // DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielTestAnglais;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel test anglais
        /// </summary>
        /// <returns>L'id du domaine test anglais</returns>
        public static int ObtenirDomaineReferentielTestAnglais()
        {
            return NumeroDomaineReferentielTestAnglais;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre test anglais Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du domaine</param>
        /// <returns>Vrai si le périmétre est le périmétre anglais Lanlavik</returns>
        public static bool EstPerimetreLanlavikAnglais(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielAnglais);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Lanlavik test anglais.
        /// </summary>
        /// <returns>L'id du périmétre Lanlavik test anglais</returns>
        public static Guid ObtenirPerimetreLanlavikAnglais()
        {
            return IdentifiantPerimetreReferentielAnglais;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Belgique-Neerlandais France.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Belgique-Neerlandais France</returns>
        public static bool EstDomaineReferentielBelgiqueNeerlandais(int domaineId)
        {
            // Domain 103 is reachable through this constant only. No license code returns it.
            return domaineId == NumeroDomaineReferentielBelgiqueNeerlandais;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Belgique-Neerlandais France.
        /// </summary>    
        /// <returns>L'id du domaine Belgique-Neerlandais France</returns>
        public static int ObtenirDomaineReferentielBelgiqueNeerlandais()
        {
            return NumeroDomaineReferentielBelgiqueNeerlandais;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Belgique-Neerlandais Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Belgique-Neerlandais Lanlavik</returns>
        public static bool EstPerimetreLanlavikBelgiqueNeerlandais(Guid perimetreId)
        {
            // This perimeter is accepted by EstPerimetreReferentiel like all the others.
            return perimetreId.Equals(IdentifiantPerimetreReferentielBelgiqueNeerlandais);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Belgique-Neerlandais Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Belgique-Neerlandais Lanlavik</returns>
        public static Guid ObtenirPerimetreIsagrBelgiqueNeerlandais()
        {
            // The name of this method uses "Isagr" where its siblings use "Lanlavik" or nothing. It
            // returns the same Belgique-Néerlandais perimeter that
            // EstPerimetreLanlavikBelgiqueNeerlandais tests for.
            return IdentifiantPerimetreReferentielBelgiqueNeerlandais;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Belgique-Français France.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Belgique-Français France</returns>
        public static bool EstDomaineReferentielBelgiqueFrancais(int domaineId)
        {
            // Domain 104 is what "BEL" yields in DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielBelgiqueFrancais;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Belgique-Français France.
        /// </summary>    
        /// <returns>L'id du domaine Belgique-Français France</returns>
        public static int ObtenirDomaineReferentielBelgiqueFrancais()
        {
            return NumeroDomaineReferentielBelgiqueFrancais;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Belgique-Français Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Belgique-Français Lanlavik</returns>
        public static bool EstPerimetreBelgiqueFrancais(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielBelgiqueFrancais);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Belgique-Français Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Belgique-Français Lanlavik</returns>
        public static Guid ObtenirPerimetreBelgiqueFrancais()
        {
            return IdentifiantPerimetreReferentielBelgiqueFrancais;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Suisse-Français Lanlavik.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Suisse-Français Lanlavik</returns>
        public static bool EstDomaineReferentielSuisseFrancais(int domaineId)
        {
            // Domain 105 is what "CHE" yields in DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielSuisseFrancais;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Suisse-Français.
        /// </summary>    
        /// <returns>L'id du domaine Suisse-Français</returns>
        public static int ObtenirDomaineReferentielSuisseFrancais()
        {
            return NumeroDomaineReferentielSuisseFrancais;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Suisse-Français Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Suisse-Français Lanlavik</returns>
        public static bool EstPerimetreSuisseFrancais(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielSuisseFrancais);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Suisse-Français Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Suisse-Français Lanlavik</returns>
        public static Guid ObtenirPerimetreSuisseFrancais()
        {
            return IdentifiantPerimetreReferentielSuisseFrancais;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Canada-Français Lanlavik.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Canada-Français Lanlavik</returns>
        public static bool EstDomaineReferentielCanadaFrancais(int domaineId)
        {
            // Domain 106 is what "CAN" yields in DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielCanadaFrancais;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Canada-Français.
        /// </summary>    
        /// <returns>L'id du domaine Canada-Français</returns>
        public static int ObtenirDomaineReferentielCanadaFrancais()
        {
            return NumeroDomaineReferentielCanadaFrancais;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Canada-Français Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Canada-Français Lanlavik</returns>
        public static bool EstPerimetreCanadaFrancais(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielCanadaFrancais);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Canada-Français Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Canada-Français Lanlavik</returns>
        public static Guid ObtenirPerimetreCanadaFrancais()
        {
            return IdentifiantPerimetreReferentielCanadaFrancais;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Pays-Bas Lanlavik.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Pays-Bas Lanlavik</returns>
        public static bool EstDomaineReferentielPaysBas(int domaineId)
        {
            // Domain 107 is what "NLD" yields in DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielPaysBas;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Pays-Bas.
        /// </summary>    
        /// <returns>L'id du domaine Pays-Bas</returns>
        public static int ObtenirDomaineReferentielPaysBas()
        {
            return NumeroDomaineReferentielPaysBas;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Pays-Bas Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Pays-Bas Lanlavik</returns>
        public static bool EstPerimetrePaysBas(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielPaysBas);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Pays-Bas Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Pays-Bas Lanlavik</returns>
        public static Guid ObtenirPerimetrePaysBas()
        {
            return IdentifiantPerimetreReferentielPaysBas;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Italie Lanlavik.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Italie Lanlavik</returns>
        public static bool EstDomaineReferentielItalie(int domaineId)
        {
            // Domain 109 is what "ITA" yields in DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielItalie;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Italie.
        /// </summary>
        /// <returns>L'id du domaine Italie</returns>
        public static int ObtenirDomaineReferentielItalie()
        {
            return NumeroDomaineReferentielItalie;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Italie Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Italie Lanlavik</returns>
        public static bool EstPerimetreItalie(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielItalie);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Italie Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Italie Lanlavik</returns>
        public static Guid ObtenirPerimetreItalie()
        {
            return IdentifiantPerimetreReferentielItalie;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Espagne Lanlavik.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Espagne Lanlavik</returns>
        public static bool EstDomaineReferentielEspagne(int domaineId)
        {
            // Domain 110 is what "ESP" yields in DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielEspagne;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Espagne.
        /// </summary>
        /// <returns>L'id du domaine Espagne</returns>
        public static int ObtenirDomaineReferentielEspagne()
        {
            return NumeroDomaineReferentielEspagne;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Espagne Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Espagne Lanlavik</returns>
        public static bool EstPerimetreEspagne(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielEspagne);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Espagne Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Espagne Lanlavik</returns>
        public static Guid ObtenirPerimetreEspagne()
        {
            return IdentifiantPerimetreReferentielEspagne;
        }

        /// <summary>
        /// Vérifier si le domaine donné est le domaine référentiel Portugal Lanlavik.
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <returns>Vrai si le domaine est le domaine référentiel Portugal Lanlavik</returns>
        public static bool EstDomaineReferentielPortugal(int domaineId)
        {
            // Domain 111 is what "PRT" yields in DonneDomaineReferentiel.
            return domaineId == NumeroDomaineReferentielPortugal;
        }

        /// <summary>
        /// Retourner l'ID du domaine référentiel Portugal.
        /// </summary>    
        /// <returns>L'id du domaine Portugal</returns>
        public static int ObtenirDomaineReferentielPortugal()
        {
            return NumeroDomaineReferentielPortugal;
        }

        /// <summary>
        /// Vérifier si le périmétre donné est le périmétre Portugal Lanlavik.
        /// </summary>
        /// <param name="perimetreId">ID du périmétre</param>
        /// <returns>Vrai si le périmétre est le périmétre Portugal Lanlavik</returns>
        public static bool EstPerimetrePortugal(Guid perimetreId)
        {
            return perimetreId.Equals(IdentifiantPerimetreReferentielPortugal);
        }

        /// <summary>
        /// Retourner l'ID du périmétre Portugal Lanlavik.
        /// </summary>    
        /// <returns>L'id du périmétre Portugal Lanlavik</returns>
        public static Guid ObtenirPerimetrePortugal()
        {
            return IdentifiantPerimetreReferentielPortugal;
        }
    }
}
