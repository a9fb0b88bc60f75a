using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Exécuteur de la migration de GEF vers GED
    /// </summary>
    public class ExecuteurMigrationGEF : IExecuteurMigrationGEF
    {
        #region Champs

        private readonly IFournisseurAccesGEF _fournisseurAccesGEF;
        private readonly IGestionnaireDocumentGEF _gestionnaireDocumentGEF;
        private readonly IControleurFichierGEF _controleurFichierGEF;
        private readonly IMigrateurDocumentGEF _migrateurDocumentGEF;
        private readonly IFournisseurMessageMigrationGEF _fournisseurMessageMigrationGEF;
        private readonly IGestionnaireRapportMigrationDocument _gestionnaireRapportMigrationGEF;
        /// <summary>
        /// Checked before each document so a cancellation stops the migration between documents,
        /// never in the middle of one.
        /// </summary>
        private readonly JetonAnnulationMigrationGEF _jetonAnnulation;

        #endregion Champs

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut de la classe <see cref="ExecuteurMigrationGEF"/>
        /// </summary>
        /// <param name="fournisseurAccesGEF">Fournisseur d'accès aux documents GEF</param>
        /// <param name="gestionnaireDocumentGEF">Gestionnaire de documents de la GEF</param>
        /// <param name="controleurFichierGEF">Contrôleur de fichiers de la GEF</param>
        /// <param name="migrateurDocumentGEF">Migrateur de documents de la GEF</param>
        /// <param name="fournisseurMessageMigrationGEF">Fournisseur de messages pour la migration de la GEF</param>
        /// <param name="gestionnaireRapportMigrationGEF">Gestionnaire du rapport de la migration de la GEF</param>
        /// <param name="jetonAnnulation">Jeton permettant d'obtenir les informations sur l'annulation de la migration de la GEF</param>
        public ExecuteurMigrationGEF(
            IFournisseurAccesGEF fournisseurAccesGEF,
            IGestionnaireDocumentGEF gestionnaireDocumentGEF,
            IControleurFichierGEF controleurFichierGEF,
            IMigrateurDocumentGEF migrateurDocumentGEF,
            IFournisseurMessageMigrationGEF fournisseurMessageMigrationGEF,
            IGestionnaireRapportMigrationDocument gestionnaireRapportMigrationGEF,
            JetonAnnulationMigrationGEF jetonAnnulation)
        {
            Requires.NotNull(fournisseurAccesGEF, nameof(fournisseurAccesGEF));
            Requires.NotNull(gestionnaireDocumentGEF, nameof(gestionnaireDocumentGEF));
            Requires.NotNull(controleurFichierGEF, nameof(controleurFichierGEF));
            Requires.NotNull(migrateurDocumentGEF, nameof(migrateurDocumentGEF));
            Requires.NotNull(fournisseurMessageMigrationGEF, nameof(fournisseurMessageMigrationGEF));
            Requires.NotNull(gestionnaireRapportMigrationGEF, nameof(gestionnaireRapportMigrationGEF));
            Requires.NotNull(jetonAnnulation, nameof(jetonAnnulation));
            _fournisseurAccesGEF = fournisseurAccesGEF;
            _gestionnaireDocumentGEF = gestionnaireDocumentGEF;
            _controleurFichierGEF = controleurFichierGEF;
            _migrateurDocumentGEF = migrateurDocumentGEF;
            _fournisseurMessageMigrationGEF = fournisseurMessageMigrationGEF;
            _gestionnaireRapportMigrationGEF = gestionnaireRapportMigrationGEF;
            _jetonAnnulation = jetonAnnulation;
        }

        #endregion Constructeurs

        #region Methodes privees

        /// <summary>
        /// Gérer les documents rejetés pour ne garder que des documents candidats à la migration
        /// </summary>
        /// <param name="document">Document</param>
        /// <param name="brCausesRejet">Le BusinessResult contenant les erreurs de l'analyse du fichier rejeté</param>
        /// <returns>business result contenant le résultat de la gestion des documents rejetés</returns>
        private BusinessResult GererDocumentRejete(DocumentMigrationGEF document, BusinessResult brCausesRejet)
        {
            var brResultat = new BusinessResult();
            // Only content-related rejections (empty file, size, extension) remove the document's
            // association. Rejections such as a missing file, a bad path or denied access keep the
            // association as it is.
            if (EstSupprimerAssociationDocumentAFaire(brCausesRejet))
            {
                brResultat.Merge(_gestionnaireDocumentGEF.SupprimerAssociationDocument(document));
            }

            var brMessageRejetFichier = _fournisseurMessageMigrationGEF.FournirMessageDocumentRejete(document, brCausesRejet);
            brResultat.Merge(brMessageRejetFichier);
            // The DocumentRejete warning is added only when the association removal and the
            // message lookup both succeeded. The counting in MigrerListeDocument depends on this
            // warning to tell a rejected document from a migrated one.
            if (brResultat.IsSuccess)
            {
                brResultat.AddWarning(BusinessErrorKindsCompta.Ged.DocumentRejete, brMessageRejetFichier.Value);
            }
            return brResultat;
        }

        /// <summary>
        /// Indique si l'on doit supprimer l'association du document
        /// </summary>
        /// <param name="brCausesRejet">Résultat de l'analyse du fichier rejété</param>
        /// <returns>true si l'on doit lancer une suppression de l'association du document, false sinon.</returns>
        private static bool EstSupprimerAssociationDocumentAFaire(BusinessResult brCausesRejet)
        {
            return brCausesRejet.HasViolations(BusinessErrorKindsCompta.Ged.FichierVide)
                   || brCausesRejet.HasViolations(BusinessErrorKindsCompta.Ged.TailleNonValide)
                   || brCausesRejet.HasViolations(BusinessErrorKindsCompta.Ged.ExtensionNonValide);
        }

        /// <summary>
        /// Migrer une liste de documents
        /// </summary>
        /// <param name="listeDocument">liste de documents</param>
        /// <returns>business result contenant le nombre de documents migrés ou les éventuelles erreurs rencontrées</returns>
        private BusinessResult<int> MigrerListeDocument(List<DocumentMigrationGEF> listeDocument)
        {
            // Value counts only the documents actually migrated. Documents that were rejected, or
            // not reached because of cancellation or an error, are left out.
            var brMigrationDocumentGef = new BusinessResult<int> { Value = 0 };
            foreach (var document in listeDocument)
            {
                if (_jetonAnnulation.EstAnnulationDemandee())
                {
                    // Cancellation ends the loop without any violation, so the caller still sees
                    // success with a partial count.
                    break;
                }

                BusinessResult brResultatMigration = LancerMigrationDocument(document);
                brMigrationDocumentGef.Merge(brResultatMigration);
                // A rejected document is not counted but does not stop the loop, since a warning
                // leaves IsSuccess true. For 10 documents with 2 rejected, Value is 8.
                if (brMigrationDocumentGef.IsSuccess && !brResultatMigration.HasViolations(BusinessErrorKindsCompta.Ged.DocumentRejete))
                {
                    brMigrationDocumentGef.Value++;
                }

                // The first error stops the whole batch. Documents already migrated keep their
                // updated state, and nothing is undone.
                if (!brMigrationDocumentGef.IsSuccess)
                {
                    break;
                }
            }

            return brMigrationDocumentGef;
        }

        /// <summary>
        /// Préparer et lancer la migration d'un document
        /// </summary>
        /// <param name="document">Document</param>
        /// <returns>business result contenant l'éventuelle erreur rencontrée lors de la préparation et de la migration</returns>
        private BusinessResult LancerMigrationDocument(DocumentMigrationGEF document)
        {
            var brResultat = new BusinessResult();
            BusinessResult<string> brCheminCompletFichier =
                _fournisseurAccesGEF.FournirCheminCompletFichier(document);

            brResultat.Merge(brCheminCompletFichier);

            if (brResultat.IsSuccess)
            {
                // File-check violations are kept out of brResultat, so a rejected file is handled
                // as a warning and is not treated as a migration failure.
                BusinessResult brCausesRejetDocument =
                   _controleurFichierGEF.ControlerFichier(brCheminCompletFichier.Value);

                if (brCausesRejetDocument.IsSuccess)
                {
                    brResultat.Merge(MigrerDocument(document, brCheminCompletFichier.Value));
                }
                else
                {
                    brResultat.Merge(GererDocumentRejete(document, brCausesRejetDocument));
                }
            }

            return brResultat;
        }

        /// <summary>
        /// Migrer un document
        /// </summary>
        /// <param name="document">Document</param>
        /// <param name="cheminFichier">Chemin du fichier</param>
        /// <returns>business result contenant le document migré ou les éventuelles erreurs rencontrées lors de la migration</returns>
        private BusinessResult MigrerDocument(DocumentMigrationGEF document, string cheminFichier)
        {
            var brResultat = new BusinessResult();
            // The document is updated only after a successful upload. The returned string is
            // stored as the document's reference, together with the AzureAvecBase storage mode.
            BusinessResult<string> brBlocDocument = _migrateurDocumentGEF.MigrerDocument(cheminFichier);
            brResultat.Merge(brBlocDocument);
            if (brResultat.IsSuccess)
            {
                brResultat.Merge(_gestionnaireDocumentGEF.MettreAJourDocumentMigre(
                    document.IdDocument, brBlocDocument.Value, EnumModeStockageFichier.AzureAvecBase));
            }

            return brResultat;
        }

        #endregion Methodes privees

        #region Public

        /// <summary>
        /// Lancer la migration
        /// </summary>
        /// <returns>nombre de documents migres, avec une indication concernant le succès de la migration ou bien les éventuelles erreurs rencontrés</returns>
        public BusinessResult<ResultatMigrationGEF> ExecuterMigration()
        {
            var brResultat = new BusinessResult<ResultatMigrationGEF>();
            BusinessResult<List<DocumentMigrationGEF>> brListeDocument = _gestionnaireDocumentGEF.FournirDocumentAMigrer();
            brResultat.Merge(brListeDocument);

            // When the list is empty, or when loading it fails, Value stays unset rather than
            // holding zero counts.
            if (brResultat.IsSuccess && !brListeDocument.Value.IsNullOrEmpty())
            {
                BusinessResult<int> brNbDocumentMigre = MigrerListeDocument(brListeDocument.Value);
                brResultat.Merge(brNbDocumentMigre);

                if (brResultat.IsSuccess)
                {
                    // This runs only when the batch succeeded. NbDocumentNonMigre covers rejected
                    // documents and also those skipped by cancellation: for 10 documents, 6
                    // migrated and a stop after the 7th gives 4 not migrated.
                    brResultat.Value = new ResultatMigrationGEF
                    {
                        NbDocumentMigre = brNbDocumentMigre.Value,
                        NbDocumentNonMigre = (brListeDocument.Value.Count - brNbDocumentMigre.Value),
                    };
                }
            }
            return brResultat;
        }

        #endregion Public
    }
}
