/*
 * Builds the text shown for a GEF document whose migration was rejected or not transferred.
 * FournirMessageDocumentRejete works only when the migration result failed and the error table is
 * not empty. It then asks the subclass for the entity tied to the document and takes a header from
 * that entity, or a fixed resource text when there is none. It then appends one
 * header-plus-message block for each listed error kind found among the result's violations.
 * Subclasses supply the entity loading, the header and the message for a deleted association, and
 * may override the error table and the per-error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public abstract class FournisseurMessageMigrationGEFBase<TEntiteConcept> : IFournisseurMessageMigrationGEF
    {
        protected abstract BusinessResult<TEntiteConcept> ChargerEntiteConceptLieAuDocument(DocumentMigrationGEF document);

        protected abstract string ConstruireEnteteMessage(DocumentMigrationGEF document, TEntiteConcept entiteConcept);

        public BusinessResult<string> FournirMessageDocumentRejete(DocumentMigrationGEF document, BusinessResult businessResult)
        {
            // Only businessResult is checked. The document is passed through to the subclass and
            // to ConstruireMessagePourErreur, which reads its file name.
            Requires.NotNull(businessResult, nameof(businessResult));

            // No value is set here, so a successful migration, or an empty error table, returns
            // this result with no message.
            BusinessResult<String> brMessage = new BusinessResult<string>();
            List<ErreurInfo> listeErreurs = ConstruireListeErreurs();

            // Si migration en erreur avec violations stockées alors on commence à chercher les messages d'erreur
            if (!businessResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeErreurs))
            {
                var brEntiteConcept = this.ChargerEntiteConceptLieAuDocument(document);
                // Merging makes a failed entity load fail the returned result as well, and no
                // message is built in that case.
                brMessage.Merge(brEntiteConcept);

                if (brMessage.IsSuccess)
                {
                    string enteteMessage;
                    // A successful load that finds no entity is not an error; the generic header
                    // is used instead.
                    if (brEntiteConcept.Value != null) {
                        // A null header becomes empty, so each block then starts with a bare
                        // newline.
                        enteteMessage = ConstruireEnteteMessage(document, brEntiteConcept.Value) ?? string.Empty;
                    } else {
                        // Attention impossible d'associer le document à une pièce comptable ou au dossier machine à états.
                        enteteMessage = ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.EnteteMessageRejetQuandEntiteNonTrouvee");
                    }
                    // This can be an empty string when none of the listed error kinds appears
                    // among the violations.
                    brMessage.Value = ConstruireTousLesMessages(document, businessResult, enteteMessage, listeErreurs);
                }
            }

            return brMessage;
        }

        /// <summary>
        /// By default this maps seven GED file error codes to resource keys. The order of this list
        /// sets the order of the blocks in the message.
        /// </summary>
        protected virtual List<ErreurInfo> ConstruireListeErreurs()
        {
            return new List<ErreurInfo>
            {
                new ErreurInfo(BusinessErrorKindsCompta.Ged.FichierNonTrouve, "Migration.GEF.MigrationGEF.RejetFichierNonTrouve"),
                new ErreurInfo(BusinessErrorKindsCompta.Ged.NomFichierNonValide, "Migration.GEF.MigrationGEF.RejetFichierNomNonValide"),
                new ErreurInfo(BusinessErrorKindsCompta.Ged.AccesFichierNonAutorise, "Migration.GEF.MigrationGEF.RejetFichierAccesNonAutorise"),
                new ErreurInfo(BusinessErrorKindsCompta.Ged.CheminFichierTropLong, "Migration.GEF.MigrationGEF.RejetFichierCheminTropLong"),
                new ErreurInfo(BusinessErrorKindsCompta.Ged.FichierVide, "Migration.GEF.MigrationGEF.RejetFichierVide"),
                new ErreurInfo(BusinessErrorKindsCompta.Ged.ExtensionNonValide, "Migration.GEF.MigrationGEF.RejetFichierExtensionNonValide"),
                new ErreurInfo(BusinessErrorKindsCompta.Ged.TailleNonValide, "Migration.GEF.MigrationGEF.RejetFichierTailleNonValide")
            };
        }

        protected virtual String ConstruireMessagePourErreur(ErreurInfo erreurInfo, DocumentMigrationGEF document)
        {
            // The resource text is used as a format pattern with the file name as argument {0}; a
            // null name is formatted as empty.
            return string.Format(ApplicationResources.Instance.GetString(erreurInfo.ResourceId), document.NomFichier ?? string.Empty);
        }

        /// <summary>
        /// For two matching errors the result is "H⏎\tM1⏎H⏎\tM2": the header is repeated in every
        /// block and there is no trailing newline.
        /// </summary>
        private String ConstruireTousLesMessages(DocumentMigrationGEF document, BusinessResult brMigration, string enteteMessage, List<ErreurInfo> listeErreursAVerifier)
        {
            StringBuilder sbMessage = new StringBuilder();
            // The loop follows the table's order, not the order of the violations, and keeps only
            // codes the result reports through HasViolations.
            foreach (var erreur in listeErreursAVerifier.Where(erreur => brMigration.HasViolations(erreur.CodeErreur)))
            {
                var messageErreur = this.ConstruireMessagePourErreur(erreur, document);

                // A null or empty text from an override drops that error, with no header and no
                // separator.
                if (!string.IsNullOrEmpty(messageErreur))
                {
                    // The separator goes only between blocks, so the text never starts with an
                    // empty line.
                    if(sbMessage.Length > 0)
                    {
                        sbMessage.Append(Environment.NewLine);
                    }

                    sbMessage.AppendLine(enteteMessage);
                    sbMessage.Append('\t').Append(messageErreur);
                }
            }

            return sbMessage.ToString();
        }

        /// <summary>
        /// When the association was not deleted, the result is a successful one carrying the
        /// generic rejection text.
        /// </summary>
        public BusinessResult<string> FournirMessageDocumentNonTransfere(Boolean estAssociationDocumentSupprimee)
        {
            if(estAssociationDocumentSupprimee)
            {
                return this.FournirMessageRejetFichierAvecSuppressionAssociation();
            }
            else
            {
                return new BusinessResult<String>
                {
                    Value = ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.RejetFichier")
                };
            }
        }

        public abstract BusinessResult<String> FournirMessageRejetFichierAvecSuppressionAssociation();

        /// <summary>
        /// Pairs a business error code, tested with HasViolations, with the key of the resource
        /// text used as its format pattern.
        /// </summary>
        protected class ErreurInfo
        {
            public int CodeErreur { get; }

            public string ResourceId { get; }

            public ErreurInfo(int codeErreur, string resourceId)
            {
                this.CodeErreur = codeErreur;
                this.ResourceId = resourceId;
            }
        }
    }
}
