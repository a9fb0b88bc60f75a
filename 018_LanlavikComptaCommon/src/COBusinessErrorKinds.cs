/*
 * Builds the integer error codes for the accounting common layer. First a chain of private static
 * range bases is computed. The first range is requested from GetNewBaseId at ValeurDepart + 1, and
 * each later range at the previous base plus NbErrorKindsMaxParPlage + 1, all under
 * ApplicationsBusinessErrorKinds.COBase. Public static readonly fields then get each code from one
 * base and a small offset through GetNewId, either on the class itself or in nested sealed classes
 * grouped by area. Everything depends on C# running static field initializers in textual order, so
 * a base must be declared before anything that reads it.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// The class is sealed and its only constructor is private, so no instance or subclass can be
    /// made from outside; it only holds static ids. GetNewBaseId and GetNewId come through the
    /// BusinessErrorKinds base class, and every id here is computed once, when the type is
    /// initialized.
    /// </summary>
    public sealed class COBusinessErrorKinds : BusinessErrorKinds
    {
        /// <summary>
        /// This is the width of every range. It is passed as the size argument to each GetNewBaseId
        /// call, and it is also added, plus one, to a base to get the next range's requested start.
        /// Changing it shifts the requested start of every range after the first. The largest
        /// offset used in any group shown is 62.
        /// </summary>
        private const int NbErrorKindsMaxParPlage = 1000;

        /// <summary>
        /// This is the requested start of the whole chain: the first range asks for ValeurDepart +
        /// 1, that is 65001, and every other range is requested relative to the base just before
        /// it.
        /// </summary>
        private const int ValeurDepart = 65000;

        #region "Définition des identifiants Lanlavik.IP2.COM erreur"

        #region Plages
        private COBusinessErrorKinds()
        { }

        #region COBusinessErrorKinds
        /// <summary>
        /// First link of the chain and the base for the shared codes further down, requested from
        /// 65001. Each of the 22 links after it asks for the previous base plus 1001. If every call
        /// returned exactly its requested start, the last link would be requested from 65001 + 22 ×
        /// 1001 = 87023. Whatever this call actually returns feeds the next request, so a change
        /// here moves every later range.
        /// </summary>
        private static readonly int COBusinessErrorBase = Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                                                                                ApplicationsBusinessErrorKinds.COBase,
                                                                                ValeurDepart + 1,
                                                                                NbErrorKindsMaxParPlage);
        #endregion

        #region Administration
        /// <summary>
        /// This range is requested at the previous base plus 1001: if COBusinessErrorBase came back
        /// as 65001, this range would be asked for at 66002. The same +1001 step repeats for every
        /// link below. It must stay after COBusinessErrorBase, because an initializer that reads a
        /// static field declared later sees 0: that field's initializer has not run yet.
        /// </summary>
        private static readonly int AdministrationErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.COBusinessErrorBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region ComptaGenerale
        /// <summary>
        /// Same pattern, chained on the Administration base. The chain follows declaration order,
        /// so inserting a new range between two existing links changes the requested start of every
        /// link that follows it.
        /// </summary>
        private static readonly int ComptaGeneraleErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.AdministrationErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Contrats
        /// <summary>
        /// Removing any link, this one included, would lower the requested start of every later
        /// link by 1001 and so change the numbers behind their codes.
        /// </summary>
        private static readonly int ContratsErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.ComptaGeneraleErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Echanges
        /// <summary>
        /// The nested Echanges class further down does not read this base; each of its groups reads
        /// its own link, from Sauvegarde onward.
        /// </summary>
        private static readonly int EchangesErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.ContratsErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Emprunts
        private static readonly int EmpruntsErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.EchangesErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region GestionEntreprises
        /// <summary>
        /// Each link reads only the one directly above it, so a range's requested start can be
        /// traced upward, link by link, back to COBusinessErrorBase.
        /// </summary>
        private static readonly int GestionEntreprisesErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.EmpruntsErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Immobilisations
        private static readonly int ImmobilisationsErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.GestionEntreprisesErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region LibrairieTechniques
        private static readonly int LibrairieTechniquesErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.ImmobilisationsErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Migrations
        /// <summary>
        /// This is a separate link from MigrationGEErrorsBase further down; each has its own place
        /// in the chain.
        /// </summary>
        private static readonly int MigrationsErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.LibrairieTechniquesErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Periodes
        private static readonly int PeriodesErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.MigrationsErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Restitutions
        private static readonly int RestitutionsErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.PeriodesErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Stocks
        private static readonly int StocksErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.RestitutionsErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region GED
        private static readonly int GedErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.StocksErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Accés valeurs dictionnaire
        private static readonly int AccesValeursDicoErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            COBusinessErrorKinds.GedErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Droits
        /// <summary>
        /// Last link written with the COBusinessErrorKinds. prefix. The links below name the
        /// previous base unqualified, which resolves to the same private static field inside this
        /// class.
        /// </summary>
        private static readonly int DroitsErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                             ApplicationsBusinessErrorKinds.COBase,
                             COBusinessErrorKinds.AccesValeursDicoErrorsBase + NbErrorKindsMaxParPlage + 1,
                             NbErrorKindsMaxParPlage);
        #endregion

        #region Sauvegarde
        /// <summary>
        /// Base read by Echanges.Sauvegarde. When a nested class reads it, this class's static
        /// initialization is triggered first, so the value is set before the nested initializer
        /// uses it.
        /// </summary>
        private static readonly int SauvegardeErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            DroitsErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region TransfertsPosteServeur
        /// <summary>
        /// Base read by Echanges.TransfertsPosteServeur, whose offsets take 62 of the
        /// NbErrorKindsMaxParPlage slots requested here.
        /// </summary>
        private static readonly int TransfPSErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            SauvegardeErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Plateforme
        /// <summary>
        /// Base read by Echanges.Plateforme, which uses offsets 1 to 24.
        /// </summary>
        private static readonly int PlateformeErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            TransfPSErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion

        #region Migration GenerateurEtat
        /// <summary>
        /// Base read by Administration.GenerateurEtat, so those codes sit in the range requested
        /// right after the Plateforme one.
        /// </summary>
        private static readonly int MigrationGEErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            PlateformeErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);
        #endregion
        #region SYNCHRONISATION
        /// <summary>
        /// Base read by Echanges.Synchro. The two links declared after it chain on it in turn, so
        /// it has to stay above them.
        /// </summary>
        private static readonly int SynchroErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            MigrationGEErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);

        #endregion
        #region ELRENEX
        /// <summary>
        /// Plage des échanges de factures ElreNex, à la suite de la synchronisation.
        /// </summary>
        private static readonly int ElreNexErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            SynchroErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);

        #endregion
        #region INVOICESYNC
        /// <summary>
        /// Plage de la synchronisation des factures électroniques, à la suite d'ElreNex.
        /// </summary>
        private static readonly int InvoiceSyncErrorsBase =
            Lanlavik.Data.BusinessErrorKinds.GetNewBaseId(
                            ApplicationsBusinessErrorKinds.COBase,
                            ElreNexErrorsBase + NbErrorKindsMaxParPlage + 1,
                            NbErrorKindsMaxParPlage);

        #endregion
        #endregion

        #region CommonBusinessErrorKinds

        /// <summary>
        /// Each shared code is GetNewId(COBusinessErrorBase, n), with n running from 1 to 17
        /// without gaps. These fields are declared after every base, so COBusinessErrorBase is
        /// already set when they run. A new shared code takes offset 18; reusing an offset would
        /// pass GetNewId the same arguments as an existing field.
        /// </summary>
        public static readonly int DonneeObligatoire = GetNewId(COBusinessErrorBase, 1);
        public static readonly int DonneeIncorrecte = GetNewId(COBusinessErrorBase, 2);
        public static readonly int DonneeIntrouvable = GetNewId(COBusinessErrorBase, 3);
        public static readonly int DroitFonctionnalite = GetNewId(COBusinessErrorBase, 4);
        public static readonly int UniciteCode = GetNewId(COBusinessErrorBase, 5);
        public static readonly int ValeurHorsIntervalle = GetNewId(COBusinessErrorBase, 6);
        /// <summary>
        /// A field's number depends only on the offset written in its own initializer. Moving lines
        /// around keeps every id, but editing the offset of either of these two changes the id that
        /// code resolves to.
        /// </summary>
        public static readonly int ValeurDebutSuperieureValeurFin = GetNewId(COBusinessErrorBase, 7);
        public static readonly int ErreurInattendue = GetNewId(COBusinessErrorBase, 8);
        public static readonly int Panne = GetNewId(COBusinessErrorBase, 9);
        public static readonly int LienEtalonNonValide = GetNewId(COBusinessErrorBase, 10);
        public static readonly int SuppressionImpossible = GetNewId(COBusinessErrorBase, 11);
        public static readonly int TraitementEntreeDossier = GetNewId(COBusinessErrorBase, 12);
        public static readonly int FichierVide = GetNewId(COBusinessErrorBase, 13);
        public static readonly int TypeInvalide = GetNewId(COBusinessErrorBase, 14);
        public static readonly int DonneNonExportable = GetNewId(COBusinessErrorBase, 15);
        public static readonly int DonneExportableAvecAvertissement = GetNewId(COBusinessErrorBase, 16);
        /// <summary>
        /// Dossier dont la moulinette n'a pas été passée.
        /// </summary>
        public static readonly int DossierNonMoulinee = GetNewId(COBusinessErrorBase, 17);
        #endregion
        #region Plages
        #region Echanges

        /// <summary>
        /// Groups exchange-related codes by sub-area. The class holds no ids of its own; each
        /// nested group reads its own base from the outer class. The first read of any nested field
        /// triggers the outer class's static initialization, so every base is computed before the
        /// nested initializer uses it.
        /// </summary>
        public sealed class Echanges
        {
            /// <summary>
            /// Private, so this group is reached only through its nested classes.
            /// </summary>
            private Echanges()
            { }

            #region Sauvegarde
            /// <summary>
            /// Codes on SauvegardeErrorsBase, offsets 1 to 6; the next new code takes offset 7.
            /// </summary>
            public sealed class Sauvegarde
            {
                private Sauvegarde()
                { }

                /// <summary>
                /// Each field's number comes only from its offset, not from its position in the
                /// list. Fields can be reordered, but an offset already in use must not be changed
                /// or reused.
                /// </summary>
                public static readonly int ErreurParametrageFourniIncorrect = GetNewId(COBusinessErrorKinds.SauvegardeErrorsBase, 1);
                public static readonly int EchecCreation = GetNewId(COBusinessErrorKinds.SauvegardeErrorsBase, 2);
                public static readonly int EchecLectureSauvegarde = GetNewId(COBusinessErrorKinds.SauvegardeErrorsBase, 3);
                public static readonly int EchecRestauration = GetNewId(COBusinessErrorKinds.SauvegardeErrorsBase, 4);
                public static readonly int ErreurLocalisationRepertoireRacine = GetNewId(COBusinessErrorKinds.SauvegardeErrorsBase, 5);
                public static readonly int ErreurLocalisationFichier = GetNewId(COBusinessErrorKinds.SauvegardeErrorsBase, 6);
            }
            #endregion
            #region TransfertsPosteServeur
            /// <summary>
            /// Codes on TransfPSErrorsBase, with offsets 1 to 62 in unbroken order, so the next
            /// free offset is 63.
            /// </summary>
            public sealed class TransfertsPosteServeur
            {
                private TransfertsPosteServeur()
                { }
                public static readonly int ErreurTypeTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 1);
                public static readonly int ErreurDomaineConcerne = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 2);
                public static readonly int ErreurDossierConcerne = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 3);
                public static readonly int ErreurObtentionInformationDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 4);
                public static readonly int ErreurObtentionDonnees = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 5);
                public static readonly int EchecCompilationPaquet = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 6);
                public static readonly int EchecObtentionMetaDonnees = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 7);
                public static readonly int ErreurStockageDonnees = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 8);
                public static readonly int EchecExtractionPaquet = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 9);
                public static readonly int IncoherenceEtatDossierTypeTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 10);
                public static readonly int EchecLectureMetaDonnees = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 11);
                public static readonly int ErreurLieuPreparation = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 12);
                public static readonly int ErreurContexteIntegration = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 13);
                public static readonly int EchecAjoutElementPaquetTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 14);
                public static readonly int ErreurParametresPreparation = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 15);
                public static readonly int ErreurDescriptionPourIntegration = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 16);
                public static readonly int ErreurTypeIntegration = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 17);
                public static readonly int ErreurObtentionDestination = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 18);
                public static readonly int ErreurObtentionServiceServeur = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 19);
                public static readonly int ErreurObtentionDetenteur = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 20);
                public static readonly int ErreurObtentionPosteCourant = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 21);
                public static readonly int ErreurDetenteurSuppose = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 22);
                public static readonly int ErreurGuidSuiviTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 23);
                public static readonly int ErreurRepertoireSauvegardeServeur = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 24);
                public static readonly int ErreurAccesDestinationTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 25);
                public static readonly int ErreurServeurInaccessible = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 26);
                public static readonly int ErreurRetourReceptionDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 27);
                public static readonly int TransfertDossierOriginalImpossible = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 28);
                public static readonly int TransfertImpossibleDossierEnCopie = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 29);
                public static readonly int ErreurFournirEmplacementDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 30);
                public static readonly int EchecExecutionIHMPreparation = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 31);
                public static readonly int EchecExecutionIHMIntegration = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 32);
                public static readonly int EchecExecutionIHMSauvegardeDossiers = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 33);
                public static readonly int EchecLectureRapportTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 34);
                public static readonly int ErreurAutorisationEnvoiDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 35);
                public static readonly int ErreurAutorisationReceptionDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 36);
                public static readonly int ErreurObtentionLsiteDossiers = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 37);
                public static readonly int ErreurObtentionServeurAffectation = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 38);
                public static readonly int ErreurFournirCaracteristiquesServeur = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 39);
                public static readonly int ErreurModificationStatutDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 40);
                public static readonly int EchecTypeDossierSauvegardeLoadValues = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 41);
                public static readonly int AnnulationTraitementInitEmplacementDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 42);
                public static readonly int ErreurRecherchePaquets = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 43);
                public static readonly int ErreurObtentionDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 44);
                public static readonly int ErreurObtentionDossiersTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 45);
                public static readonly int ErreurSuppressionDossier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 46);
                public static readonly int ErreurWebTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 47);
                public static readonly int ErreurTransfertMiseAJour = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 48);
                public static readonly int ErreurObtentionFichierMaJ = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 49);
                public static readonly int RestrictionFonctionnelle = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 50);
                public static readonly int EchecRechercheMaJs = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 51);
                public static readonly int EchecInstallationMaJ = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 52);
                public static readonly int EchecTypeMaJLoadValues = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 53);
                public static readonly int ErreurExecutionReceptionMaJ = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 54);
                public static readonly int ErreurAdresseServeurNonParametree = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 55);
                public static readonly int ErreurExecutionProgrammeAssocie = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 56);
                public static readonly int ErreurEcritureFichier = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 57);
                public static readonly int ErreurCreationRepertoire = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 58);
                public static readonly int ErreurServeurNonRenseigne = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 59);
                public static readonly int ErreurParametreTransfert = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 60);
                public static readonly int ErreurInfoEntrepriseManquant = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 61);
                /// <summary>
                /// Highest offset used in this group; the range was requested with
                /// NbErrorKindsMaxParPlage slots, and 62 of them are taken so far.
                /// </summary>
                public static readonly int ErreurVersionServeurIncompatibleRemoting = GetNewId(COBusinessErrorKinds.TransfPSErrorsBase, 62);
            }
            #endregion
            #region Plateforme
            /// <summary>
            /// Codes on PlateformeErrorsBase, offsets 1 to 24 with no gaps; 25 is the next free
            /// offset.
            /// </summary>
            public sealed class Plateforme
            {
                private Plateforme()
                { }

                public static readonly int ConnectFailure = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 1);
                public static readonly int UnauthorizedJwt = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 2);
                public static readonly int NotFoundError = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 3);
                public static readonly int OtherError = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 4);
                public static readonly int InternalServerError = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 5);
                public static readonly int BadRequest = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 6);
                public static readonly int FichierInterditPourDossier = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 7);
                public static readonly int DomaineInexistant = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 8);
                public static readonly int DossierInexistant = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 9);
                public static readonly int TropDeDonnees = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 10);
                public static readonly int UtilisateurBINonPresent = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 11);
                public static readonly int CodeDossierIncoherent = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 12);
                public static readonly int Forbidden = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 13);
                public static readonly int ErreursElreNex = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 14);
                public static readonly int UnauthorizedHMAC = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 15);
                public static readonly int CreationDomaineExistant = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 16);
                public static readonly int BlocageMaintenance = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 17);
                public static readonly int ErreursCynebexFact = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 18);
                public static readonly int ErreursCynebexFact_EntrepriseInexistante = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 19);
                public static readonly int ErreursCynebexFact_IdentifiantsIncorrects = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 20);
                public static readonly int ErreursCynebexFact_AucuneEcritureAExporter = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 21);
                public static readonly int ErreursElreNexDomaineIconnu = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 22);
                public static readonly int CodeTemporaireIncorrect = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 23);
                public static readonly int DomainePrestataireAbsent = GetNewId(COBusinessErrorKinds.PlateformeErrorsBase, 24);
            }
            #endregion
            #region Synchro

            /// <summary>
            /// Codes on SynchroErrorsBase, offsets 1 to 3; the next new code takes 4.
            /// </summary>
            public sealed class Synchro
            {
                private Synchro()
                { }
                public static readonly int ErreurSupprimable = GetNewId(COBusinessErrorKinds.SynchroErrorsBase, 1);
                public static readonly int ErreurDoublonscoordonneesBancaires = GetNewId(COBusinessErrorKinds.SynchroErrorsBase, 2);
                public static readonly int ErreurClotureProvisoireExistante = GetNewId(COBusinessErrorKinds.SynchroErrorsBase, 3);
            }
            #endregion
            #region ElreNex

            /// <summary>
            /// Codes d'erreur des échanges de factures ElreNex.
            /// </summary>
            public sealed class ElreNex
            {
                private ElreNex()
                { }
                /// <summary>
                /// Offsets 1 and 2 on the range that is chained right after the Synchro one.
                /// </summary>
                public static readonly int ErreurDossierInconnu = GetNewId(COBusinessErrorKinds.ElreNexErrorsBase, 1);
                public static readonly int ErrorDuplicateFile = GetNewId(COBusinessErrorKinds.ElreNexErrorsBase, 2);
            }
            #endregion
            #region InvoiceSync

            /// <summary>
            /// Codes d'erreur de la synchronisation des factures électroniques.
            /// </summary>
            public sealed class InvoiceSync
            {
                private InvoiceSync()
                { }
                /// <summary>
                /// Offsets 1 and 2 on InvoiceSyncErrorsBase, the last link of the chain; a new
                /// range would be chained after it, with InvoiceSyncErrorsBase +
                /// NbErrorKindsMaxParPlage + 1 as its requested start.
                /// </summary>
                public static readonly int ChangerConnecteur = GetNewId(COBusinessErrorKinds.InvoiceSyncErrorsBase, 1);
                public static readonly int SupprimerDossier = GetNewId(COBusinessErrorKinds.InvoiceSyncErrorsBase, 2);
            }
            #endregion
        }

        #endregion Echanges
        #endregion

        #region Plages
        #region Administration
        /// <summary>
        /// Holds the GenerateurEtat group. That group reads MigrationGEErrorsBase rather than
        /// AdministrationErrorsBase, so its ids fall in the range requested after the Plateforme
        /// one, not in the second link of the chain.
        /// </summary>
        public sealed class Administration
        {
            public Administration()
            { }
            #region GenerateurEtat
            /// <summary>
            /// Twelve codes on MigrationGEErrorsBase, offsets 1 to 12 with no gaps; a new one takes
            /// 13.
            /// </summary>
            public sealed class GenerateurEtat
            {
                private GenerateurEtat()
                { }
                public static readonly int ErreurPerimetreEtatNonSelectionne = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 1);
                public static readonly int ErreurTypeEtatManquant = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 2);
                public static readonly int ErreurFichierEtatManquant = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 3);
                public static readonly int ErreurFormatFichier = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 4);
                public static readonly int ErreurFichierOuvert = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 5);
                public static readonly int ErreurAucunPerimetreSelectionne = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 6);
                /// <summary>
                /// Warning codes 7 to 10 sit between error offsets 6 and 11 in one shared
                /// numbering, so the number alone does not tell a warning from an error; only the
                /// field name does.
                /// </summary>
                public static readonly int WarningEtatDejaMigre = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 7);
                public static readonly int WarningEtatIntrouvable = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 8);
                public static readonly int WarningFormeDejaMigree = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 9);
                public static readonly int WarningFormeIntrouvable = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 10);
                public static readonly int ErreurFichierFormeManquant = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 11);
                public static readonly int ErreurTypeFormeManquant = GetNewId(COBusinessErrorKinds.MigrationGEErrorsBase, 12);
            }
            #endregion

        }
        #endregion
        #endregion

        #endregion "Définition des identifiants Lanlavik.IP2.COM erreur"
    }

}
