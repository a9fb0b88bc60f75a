using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Echanges.PublicationFichier;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents.Entities;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Execute la migration des documents du PFD.
    /// </summary>
    public class ExecuteurMigrationDocumentPFD : IExecuteurMigrationDocumentPFD
    {
        #region Champs Privée

        /// <summary>
        /// Fournisseur de document à migrer depuis l'entrepôt documentaire.
        /// </summary>
        private readonly IFournisseurDocumentARecupererPourMigration _fournisseurDocumentARecuperer;

        /// <summary>
        /// Fournit les documents du PFD.
        /// </summary>
        private readonly IFournisseurDocumentPFD _fournisseurDocumentEnLigne;

        /// <summary>
        /// Fournit le paramétrage pour la GED.
        /// </summary>
        private readonly IFournisseurParametrageGED _fournisseurParamGED;

        /// <summary>
        /// Fournit l'accès web au GEF.
        /// </summary>
        private readonly IFournisseurAccesGEF _fournisseurAccesGEF;

        /// <summary>
        /// Copieur de document.
        /// </summary>
        private readonly ICopieurDocument _copieurDocument;

        /// <summary>
        /// Notifiable pour les notifications externes.
        /// </summary>
        private readonly INotifiableMigrationDocumentEnLigne _notifiable;

        /// <summary>
        /// Gestionnaire de rapport de migration des doucuments.
        /// </summary>
        private readonly IGestionnaireRapportMigrationDocument _rapport;

        /// <summary>
        /// Permet si le logiciel peut accéder aux chemins du GEF.
        /// <remarks>
        /// Si le logiciel ne peut pas accéder aux chemins du GEF alors on ne calcule plus le chemin des documents
        /// mais on les stocke tous dans le dossier "plus ancien" de la GED. (chemin \\{obtenirParametrageGed}\{NomDossier}\yyyyMM\COMPTA\{NomDocument}.
        /// </remarks>
        /// </summary>
        private bool _estCheminGEFARecuperer = true;

        #endregion

        #region Constructeur

        /// <summary>
        /// Crée l'exécuteur de migration des documents du PFD.
        /// </summary>
        /// <param name="fournisseurDocumentARecuperer">Fournisseur de document à migrer</param>
        /// <param name="fournisseurDocumentEnLigne">Fournisseur des documents du PFD</param>
        /// <param name="fournisseurAccesGEF">Fournisseur de l'accès au GEF</param>
        /// <param name="fournisseurParamGED">Fournisseur du paramétrage de la GED</param>
        /// <param name="copieurDocument">Copieur de document</param>
        /// <param name="rapport">Gestionnaire de rapport de migration</param>
        /// <param name="notifiable">Notifiable pour les notifications externes</param>
        public ExecuteurMigrationDocumentPFD(
            IFournisseurDocumentARecupererPourMigration fournisseurDocumentARecuperer,
            IFournisseurDocumentPFD fournisseurDocumentEnLigne,
            IFournisseurAccesGEF fournisseurAccesGEF,
            IFournisseurParametrageGED fournisseurParamGED,
            ICopieurDocument copieurDocument,
            IGestionnaireRapportMigrationDocument rapport,
            INotifiableMigrationDocumentEnLigne notifiable)
        {
            Requires.NotNull(fournisseurDocumentARecuperer, "fournisseurDocumentARecuperer");
            Requires.NotNull(fournisseurDocumentEnLigne, "fournisseurDocumentEnLigne");
            Requires.NotNull(fournisseurAccesGEF, "fournisseurAccesGEF");
            Requires.NotNull(fournisseurParamGED, "fournisseurParamGED");
            Requires.NotNull(copieurDocument, "copieurDocument");
            Requires.NotNull(rapport, "rapport");
            Requires.NotNull(notifiable, "notifiable");

            _fournisseurDocumentARecuperer = fournisseurDocumentARecuperer;
            _fournisseurDocumentEnLigne = fournisseurDocumentEnLigne;
            _fournisseurAccesGEF = fournisseurAccesGEF;
            _fournisseurParamGED = fournisseurParamGED;
            _copieurDocument = copieurDocument;
            _notifiable = notifiable;
            _rapport = rapport;

            // Checked once at construction: the path strategy then holds for every document this
            // instance migrates.
            ControlerAccesGEF();
        }

        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Méthode pour envoyer les données au rapport après le lancement de le migration.
        /// </summary>
        /// <param name="dossier">Le dossier sélectionné</param>
        /// <param name="listeDocARecuperer">La liste des documents à migrer.</param>
        /// <returns>Le résultat de la migration</returns>
        private BusinessResult LancerMigration(Dossier dossier, List<DocumentMigrationPFD> listeDocARecuperer)
        {
            BusinessResult resultatMigration = new BusinessResult();

            // Both notifications receive the total count before any copy, so the progress gauge
            // can be sized up front.
            _notifiable.NotifierDocumentMigreDossier(dossier, listeDocARecuperer.Count);
            _notifiable.NotifierLancementJaugeSecondaireDocument(listeDocARecuperer.Count);

            resultatMigration.Merge(MigrerListeDocument(listeDocARecuperer, dossier));
            // The notifier receives the combined result of every document, including failures that
            // were already reported.
            resultatMigration.Merge(_notifiable.NotifierContenuRapportDossier(resultatMigration, dossier.Id));

            return resultatMigration;
        }

        /// <summary>
        /// Migre la liste des documents PFD du dossier.
        /// </summary>
        /// <param name="listeDocARecuperer">La liste des documents à récupérer</param>
        /// <param name="dossier">Le dossier où migrer les documents</param>
        /// <returns>Le résultat de la migration</returns>
        private BusinessResult MigrerListeDocument(List<DocumentMigrationPFD> listeDocARecuperer, Dossier dossier)
        {
            BusinessResult resultatMigration = new BusinessResult();

            foreach (DocumentMigrationPFD documentMigration in listeDocARecuperer)
            {
                _notifiable.NotifierDocumentCourant(documentMigration);
                BusinessResult result = MigrerDocument(documentMigration, dossier);
                // A single failure makes the whole result fail, but the loop continues so every
                // document is attempted.
                resultatMigration.Merge(result);

                if (result.IsSuccess)
                {
                    _notifiable.NotifierDocumentMigre(documentMigration);
                }
                else
                {
                    // The failure is added to the report as well; a failure while writing the
                    // report is merged into the result too.
                    resultatMigration.Merge(GererDocumentNonMigre(documentMigration, result));
                }

                // Called for every document, whether it succeeded or not, so the gauge always
                // reaches the total.
                _notifiable.NotifierEtapeSuivanteMigrationDocument(listeDocARecuperer.Count);
            }

            return resultatMigration;
        }

        /// <summary>
        /// Permet de gérer les documents qui n'ont pa été correctement migés pour l'ajout dans le raoport.
        /// </summary>
        /// <param name="documentMigration">Le document non migré</param>
        /// <param name="businessResult">Le résultat de la migration</param>
        /// <returns>Le résultat de la gestion du rapport</returns>
        private BusinessResult GererDocumentNonMigre(DocumentMigrationPFD documentMigration, BusinessResult businessResult)
        {
            BusinessResult resultat = _rapport.AlimenterRapport(CreerMessageDocumentNonMigre(documentMigration, businessResult));
            _notifiable.NotifierDocumentNonMigre(documentMigration);
            return resultat;
        }

        /// <summary>
        /// Permet de créer le message pour le rapport des documents non migré.
        /// </summary>
        /// <param name="documentMigration">Le document non migré</param>
        /// <param name="businessResult">Le résultat de la migration</param>
        /// <returns>Le message du document non migré</returns>
        [SuppressMessage("Usage", "GlobalizationRules:ExtensionMethodUsageRule", Justification = "Classe non globalisable")]
        private static string CreerMessageDocumentNonMigre(DocumentMigrationPFD documentMigration, BusinessResult businessResult)
        {
            return ApplicationResources.Instance.GetString("Migration.PFD.GestionnaireRapportMigrationPFD.DocumentNonMigre", documentMigration.NomFichier, businessResult.GetAllViolationMessages());
        }

        /// <summary>
        /// Permet de créer le message pour le rapport des documents migré.
        /// </summary>
        /// <param name="documentMigration">Le document migré</param>
        /// <param name="destination">Le chemin d'enregistrement du document</param>
        /// <returns>Le message du document migré</returns>
        [SuppressMessage("Usage", "GlobalizationRules:ExtensionMethodUsageRule", Justification = "Classe non globalisable")]
        private static string CreerMessageDocumentMigre(DocumentMigrationPFD documentMigration, string destination)
        {
            return ApplicationResources.Instance.GetString("Migration.PFD.GestionnaireRapportMigrationPFD.DocumentMigre", documentMigration.NomFichier, destination);
        }

        /// <summary>
        /// Permet de donner au copieur le chemin des documents.
        /// </summary>
        /// <param name="documentMigration">Le document à migrer.</param>
        /// <param name="dossier">Le dossier dans lequel migrer les documents</param>
        /// <returns>Le chemin où sera copié le fichier</returns>
        private BusinessResult<string> DonnerCheminPourCopie(DocumentMigrationPFD documentMigration, Dossier dossier)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();
            // GEF paths are used by default; the local GED path is used only after
            // ControlerAccesGEF has turned off the GEF mode.
            if (_estCheminGEFARecuperer)
            {
                resultat = _fournisseurAccesGEF.FournirCheminCompletFichier(documentMigration);
            }
            else
            {
                resultat.Value = ExecuteurMigrationDocumentRules.CreerCheminDeCopie(documentMigration, dossier);
            }

            return resultat;
        }

        /// <summary>
        /// Permet de controller l'accès au GEF pour savoir si il doit aller chercher les chemins du GEF pour les documents.
        /// </summary>
        private void ControlerAccesGEF()
        {
            BusinessResult<ParametrageGed> businessResultParamGed = _fournisseurParamGED.ObtenirParametrageGed();
            // Switches to the local path only when the lookup succeeds and returns settings
            // whose root is empty or missing; a failed lookup or a null value leaves the GEF
            // mode on.
            if (businessResultParamGed.IsSuccess && businessResultParamGed.Value != null)
            {
                if (string.IsNullOrEmpty(businessResultParamGed.Value.CheminPere) || !Directory.Exists(businessResultParamGed.Value.CheminPere))
                {
                    _estCheminGEFARecuperer = false;
                }
            }
        }

        /// <summary>
        /// Permet de migrer un documment PFD.
        /// </summary>
        /// <param name="documentMigration">Le document à migrer</param>
        /// <param name="dossier">Le dossier dans lequel migrer le document</param>
        /// <returns>Le résultat de la migration</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "En attente de la correction des exceptions dans le WebApiCallHelper de la compta, ayant que des Exception qui ortent processID.")]
        private BusinessResult MigrerDocument(DocumentMigrationPFD documentMigration, Dossier dossier)
        {
            BusinessResult resultatMigration = new BusinessResult();
            // A failure from the online provider is kept in the result, so the not-found error
            // below is added on top of it.
            BusinessResult<DocumentContent> resultatFournisseurDocumentEnLigne;
            try
            {
                resultatFournisseurDocumentEnLigne = _fournisseurDocumentEnLigne.FournirDocumentPFD(documentMigration.IdReference);
            }
            catch (Exception ex)
            {
                resultatFournisseurDocumentEnLigne = new BusinessResult<DocumentContent>();
                resultatMigration.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, ex.Message);
            }
            resultatMigration.Merge(resultatFournisseurDocumentEnLigne);

            if (resultatMigration.IsSuccess && resultatFournisseurDocumentEnLigne.Value != null)
            {
                BusinessResult<string> resultatChemin = DonnerCheminPourCopie(documentMigration, dossier);
                resultatMigration.Merge(resultatChemin);

                // An empty path with no violation skips the copy silently, and the document is
                // then counted as migrated.
                if (resultatMigration.IsSuccess && resultatChemin.Value.IsNotNullOrEmpty())
                {
                    BusinessResult resultatCopieDocument = _copieurDocument.CopierDocument(resultatFournisseurDocumentEnLigne.Value, resultatChemin.Value);
                    resultatMigration.Merge(resultatCopieDocument);

                    if (resultatMigration.IsSuccess)
                    {
                        // The report records only the destination folder, not the full file name.
                        resultatMigration.Merge(_rapport.AlimenterRapport(CreerMessageDocumentMigre(documentMigration, Path.GetDirectoryName(resultatChemin.Value))));
                    }
                }
            }
            else
            {
                // This error is raised both when fetching fails and when the fetch succeeds but
                // returns no content.
                resultatMigration.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, ApplicationResources.Instance.GetString("Migration.PFD.RecuperationDocumentsEnLigne.DocumentNonTrouve", documentMigration.NomFichier));
            }

            return resultatMigration;
        }

        #endregion

        #region Méthodes Public/Interne

        /// <summary>
        /// Méthode d'initialisation du migreur.
        /// </summary>
        /// <param name="dossier">Le dossier sélectionné</param>
        /// <param name="critereChargementDocument">Critère de chargement des documents à migrer.</param>
        /// <returns>Le résultat de la migration</returns>
        public BusinessResult Migrer(Dossier dossier, CritereChargementDocument critereChargementDocument)
        {
            BusinessResult resultatMigration = new BusinessResult();
            BusinessResult<List<DocumentMigrationPFD>> resultatFournisseurDocumentARecupererPourMigration = _fournisseurDocumentARecuperer.FournirListeDocumentAMigrer(dossier, critereChargementDocument);
            resultatMigration.Merge(resultatFournisseurDocumentARecupererPourMigration);

            // A null list with a success result migrates nothing and sends no notification.
            if (resultatMigration.IsSuccess && resultatFournisseurDocumentARecupererPourMigration.Value != null)
            {
                resultatMigration.Merge(LancerMigration(dossier, resultatFournisseurDocumentARecupererPourMigration.Value));
            }

            return resultatMigration;
        }

        #endregion
    }
}
