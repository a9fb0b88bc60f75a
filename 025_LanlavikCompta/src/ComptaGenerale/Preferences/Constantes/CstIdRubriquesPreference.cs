using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Constantes
{
    /// <summary>
    /// Fixed section identifiers, parsed to a new Guid on every read like the categories.
    /// </summary>
    public static class CstIdRubriquesPreference
    {
        /// <summary>
        /// Identifiant de la rubrique générale - Edition
        /// </summary>
        private const string _idRubriqueGeneraleEdition = "B334E312-9560-4EBA-9BDC-575A43671773";

        /// <summary>
        /// Identifiant de la rubrique Qualité Format Affichage
        /// </summary>
        private const string _idRubriqueQualiteFormatAffichage = "63643D68-10E0-4EC6-A8F3-3547C81115BC";

        /// <summary>
        /// Starts with a capital I, unlike the other private constants; its only use is
        /// RubriqueEditionsFormatPDF.
        /// </summary>
        private const string _IdRubriqueEditionsFormatPDF = "B44976EA-C1D9-40D1-921F-C3BE966AD258";

        /// <summary>
        /// Identifiant de la rubrique Sauvegarde et Restauration - Dossier
        /// </summary>
        private const string _idRubriqueSvgDossiers = "8fa6ff09-1482-4617-84a9-8e80df87bd8a";

        /// <summary>
        /// Identifiant de la rubrique Sauvegarde et Restauration - Manu
        /// </summary>
        private const string _idRubriqueSvgManu = "C85347FE-E252-4184-8817-D4BB4C949EFD";

        /// <summary>
        /// Identifiant de la rubrique Sauvegarde et Restauration - Auto
        /// </summary>
        private const string _idRubriqueSvgAuto = "AE2EE085-A34B-4955-8FF3-1A273E570852";

        /// <summary>
        /// Identifiant de la rubrique Web Transferts - Paramètres généraux
        /// </summary>
        private const string _idRubriqueWebTransfParamGen = "F6CF28C8-0B50-4654-B9F9-EB74C049B928";

        /// <summary>
        /// Identifiant de la rubrique Transferts Poste-Serveur - Paramètres généraux
        /// </summary>
        private const string _idRubriqueTransfPSParamGen = "F004AC7B-FE6B-4D4B-9D89-842FC05E0800";

        /// <summary>
        /// Identifiant de la rubrique Transferts Poste-Serveur - Applications associées
        /// </summary>
        private const string _idRubriqueTransfPSAppliAssociees = "07F8BC34-D838-461C-97C3-478B202E2A5C";

        /// <summary>
        /// Identifiant de la rubrique Web Transferts - Applications associées
        /// </summary>
        private const string _idRubriqueWebTransfertAppliAssociees = "ED39C80E-B98D-462C-95D7-B53C0DBDB6BC";

        /// <summary>
        /// Identifiant de la rubrique générale - Echanges comptables
        /// </summary>
        private const string _idRubriqueGeneralEchangesComptable = "2F69F170-E914-4CA9-817F-DCB5F3461E69";

        /// <summary>
        /// Identifiant de la rubrique générale - Devises
        /// </summary>
        private const string _idRubriqueGeneralDevises = "c608eed6-f2d0-442b-a5d9-c532a8139513";

        /// <summary>
        /// Identifiant de la rubrique Caisse
        /// </summary>
        private const string _idRubriqueCaisse = "1DD06DC0-2919-4519-A7DA-75713962704A";

        /// <summary>
        /// Identifiant de la rubrique Import paramétrable
        /// </summary>
        private const string _idRubriqueImportParametrable = "87bf61b8-1ecf-4d09-b73b-894d7275c4ee";

        /// <summary>
        /// Identifiant de la rubrique Compta en ligne
        /// </summary>
        private const string _idRubriqueComptaEnLigne = "7d0916c3-4f84-4699-930b-28993448e7d3";

        /// <summary>
        /// Identifiant de la rubrique Cynebex Fact
        /// </summary>
        private const string _idRubriqueCynebexFact = "eaa04b27-61ca-45fd-a389-3b68a1b03fcf";

        /// <summary>
        /// Identifiant de la rubrique Cynebex Fact > Paramétres journaux
        /// </summary>
        private const string _idRubriqueCynebexFactParamJournaux = "aae4f5fa-8aba-45e7-b913-fd0154469d1a";

        /// <summary>
        /// Identifiant de la rubrique Cynebex Fact > Paramétres Tva
        /// </summary>
        private const string _idRubriqueCynebexFactParamTva = "97b4232c-1fd4-41ce-a8aa-c2621cc813c2";

        /// <summary>
        /// Identifiant de la rubrique Cynebex Fact > Paramétres comptes
        /// </summary>
        private const string _idRubriqueCynebexFactParamComptes = "e3d7e8b9-e4dd-4ddf-ac3b-9a4cacee1249";

        /// <summary>
        /// Identifiant de la rubrique générale - Caractéristique du cabinet comptable
        /// </summary>
        private const string _idRubriqueCaracteristiqueCabinetComptable = "2F69F170-E914-4CA9-817F-DCB5F3461E69";

        /// <summary>
        /// Identifiant de la rubrique générale - Export et général Administration
        /// </summary>
        private const string _idRubriqueAdminGeneralesExport = "1c031d40-9e62-45ee-a6fa-48a214a787dc";

        /// <summary>
        /// Identifiant de la rubrique générale - Ecritures
        /// </summary>
        private const string _idRubriqueEcrituresImmobilisations = "ec3cbba6-c2cd-48c6-98ff-227675515d69";

        /// <summary>
        /// La rubrique générale - Edition
        /// </summary>
        public static Guid RubriqueGeneraleEdition
        {
            // Parsing happens on each call; cache the result if it is read in a tight loop.
            get { return new Guid(_idRubriqueGeneraleEdition); }
        }

        /// <summary>
        /// La rubrique de la qualité et du format de l'affichage
        /// </summary>
        public static Guid RubriqueQualiteFormatAffichage
        {
            // Values are matched as Guids, so changing the case of the string does not change the
            // id.
            get { return new Guid(_idRubriqueQualiteFormatAffichage); }
        }

        /// <summary>
        /// La rubrique des paramètres de format et de qualité pour les éditions PDF
        /// </summary>
        public static Guid RubriqueEditionsFormatPDF
        {
            get { return new Guid(_IdRubriqueEditionsFormatPDF); }
        }

        /// <summary>
        /// La rubrique de la sauvegarde et restauration - Dossiers
        /// </summary>
        public static Guid RubriqueSvgDossiers
        {
            get { return new Guid(_idRubriqueSvgDossiers); }
        }

        /// <summary>
        /// La rubrique de la sauvegarde et restauration - Manu
        /// </summary>
        public static Guid RubriqueSvgManu
        {
            get { return new Guid(_idRubriqueSvgManu); }
        }

        /// <summary>
        /// La rubrique de la sauvegarde et restauration - Auto
        /// </summary>
        public static Guid RubriqueSvgAuto
        {
            get { return new Guid(_idRubriqueSvgAuto); }
        }

        /// <summary>
        /// La rubrique des paramètres généraux de Web Transferts
        /// </summary>
        public static Guid RubriqueWebTransfParamGen 
        {
            get { return new Guid(_idRubriqueWebTransfParamGen); }
        }

        /// <summary>
        /// La rubrique des paramètres généraux de Transferts Poste-Serveur
        /// </summary>
        public static Guid RubriqueTransfPSParamGen 
        {
            get { return new Guid(_idRubriqueTransfPSParamGen); }
        }

        /// <summary>
        /// La rubrique des applications associées de Transferts Poste-Serveur
        /// </summary>
        public static Guid RubriqueTransfPSAppliAssociees 
        {
            get { return new Guid(_idRubriqueTransfPSAppliAssociees); }
        }


        /// <summary>
        /// La rubrique des applications associées Web Transferts
        /// </summary>
        public static Guid RubriqueWebTransfertAppliAssociees 
        {
            get { return new Guid(_idRubriqueWebTransfertAppliAssociees); }
        }

        /// <summary>
        /// La rubrique générale - Echanges comptable
        /// </summary>
        public static Guid RubriqueGeneralEchangesComptable
        {
            // Gives the same Guid as RubriqueCaracteristiqueCabinetComptable, since both constants
            // hold the same string.
            get { return new Guid(_idRubriqueGeneralEchangesComptable); }
        }

        /// <summary>
        /// La rubrique générale - Devises
        /// </summary>
        public static Guid RubriqueGeneralDevises
        {
            get { return new Guid(_idRubriqueGeneralDevises); }
        }

        /// <summary>
        /// La rubrique Caisse
        /// </summary>
        public static Guid RubriqueCaisse
        {
            get { return new Guid(_idRubriqueCaisse); }
        }

        /// <summary>
        /// La rubrique Import Paramétrable
        /// </summary>
        public static Guid RubriqueImportParametrable
        {
            get { return new Guid(_idRubriqueImportParametrable); }
        }

        /// <summary>
        /// La rubrique Compta En Ligne
        /// </summary>
        public static Guid RubriqueComptaEnLigne
        {
            get { return new Guid(_idRubriqueComptaEnLigne); }
        }

        /// <summary>
        /// La rubrique Cynebex Fact
        /// </summary>
        public static Guid RubriqueCynebexFact
        {
            // Parent section of the three Cynebex Fact sub-sections that follow.
            get { return new Guid(_idRubriqueCynebexFact); }
        }

        /// <summary>
        /// La rubrique Cynebex Fact > Paramétres journaux
        /// </summary>
        public static Guid RubriqueCynebexFactParamJournaux
        {
            // A child of RubriqueCynebexFact, going by its name and description.
            get { return new Guid(_idRubriqueCynebexFactParamJournaux); }
        }

        /// <summary>
        /// La rubrique Cynebex Fact > Paramétres Tva
        /// </summary>
        public static Guid RubriqueCynebexFactParamTva
        {
            get { return new Guid(_idRubriqueCynebexFactParamTva); }
        }

        /// <summary>
        /// La rubrique Cynebex Fact > Paramétres comptes
        /// </summary>
        public static Guid RubriqueCynebexFactParamComptes
        {
            get { return new Guid(_idRubriqueCynebexFactParamComptes); }
        }

        /// <summary>
        /// La rubrique générale - Caractéristique du cabinet comptable
        /// </summary>
        public static Guid RubriqueCaracteristiqueCabinetComptable
        {
            // Equal to RubriqueGeneralEchangesComptable; a lookup by id cannot tell these two
            // sections apart.
            get { return new Guid(_idRubriqueCaracteristiqueCabinetComptable); }
        }

        /// <summary>
        /// La rubrique générale - Export et général Administration
        /// </summary>
        public static Guid RubriqueAdminGeneralesExport
        {
            // Ids mix upper and lower case; parsing makes them compare equal either way.
            get { return new Guid(_idRubriqueAdminGeneralesExport); }
        }

        /// <summary>
        /// La rubrique Ecritures d'Immobilisations
        /// </summary>
        public static Guid RubriqueEcrituresImmobilisations
        {
            // Named for fixed-asset entries while the description of its constant reads only
            // "Ecritures".
            get { return new Guid(_idRubriqueEcrituresImmobilisations); }
        }
    }
}
