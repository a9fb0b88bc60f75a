/*
 * Converts between GED documents and tray documents (DocumentBannette) in both directions, and
 * checks whether a tray entry is already present. Only documents whose storage mode is Specifique
 * may go to the tray. The reverse conversion marks each document Specifique again, so a document
 * sent to the tray and brought back passes the same test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    public static class DocumentBannetteRules
    {
        public static List<DocumentBannette> ObtenirListeDocumentBannetteDepuisListeDocument(List<Document> listeDocument, DateTime dateAjout, string utilisateurAjout)
        {
            // Filtering first means the projection never yields null, because
            // ObtenirDocumentBannetteDepuisDocument returns null only for documents that fail this
            // same test.
            return listeDocument
                .Where(EstDocumentDeplacableDansLaBannette)
                .Select(d => ObtenirDocumentBannetteDepuisDocument(d, dateAjout, utilisateurAjout))
                .ToList();
        }

        /// <summary>
        /// Returns null for a null document or one not stored as Specifique. Otherwise it keeps the
        /// document's own Id, unlike DocumentBannetteAdapter, which draws a new Guid.
        /// </summary>
        public static DocumentBannette ObtenirDocumentBannetteDepuisDocument(Document document, DateTime dateAjout, string utilisateurAjout)
        {
            DocumentBannette documentBannette = null;
            if (EstDocumentDeplacableDansLaBannette(document))
            {
                documentBannette = new DocumentBannette
                {
                    DossierId = document.DossierId,
                    Id = document.Id,
                    NomFichier = document.NomFichier,
                    ReferenceId = document.ReferenceId,
                    DateAjout = dateAjout,
                    UtilisateurAjout = utilisateurAjout
                };
            }
            return documentBannette;
        }

        public static bool EstDocumentDeplacableDansLaBannette(Document document)
        {
            return document != null && Equals(document.ModeStockage, EnumModeStockageFichier.Specifique);
        }

        public static List<Document> ObtenirListeDocumentDepuisListeDocumentBannette(
            List<DocumentBannette> listeDocumentBannette, Guid? periodeId, EnumTypeEmplacement? typeEmplacement)
        {
            // Null entries are dropped, so the result may be shorter than the input but holds no
            // nulls.
            return listeDocumentBannette
                .Where(db => db != null)
                .Select(db => ObtenirDocumentDepuisDocumentBannette(db, periodeId, typeEmplacement))
                .ToList();
        }

        public static Document ObtenirDocumentDepuisDocumentBannette(DocumentBannette documentBannette, Guid? periodeId, EnumTypeEmplacement? typeEmplacement)
        {
            Document document = null;
            if (documentBannette != null)
            {
                // DtModif takes the current local time at conversion, not any date stored on the
                // tray entry. PeriodeId and TypeEmplacement come from the caller and may be null.
                document = new Document
                {
                    DossierId = documentBannette.DossierId,
                    Id = documentBannette.Id,
                    NomFichier = documentBannette.NomFichier,
                    ReferenceId = documentBannette.ReferenceId,
                    ModeStockage = EnumModeStockageFichier.Specifique,
                    PeriodeId = periodeId,
                    DtModif = DateTime.Now,
                    TypeEmplacement = typeEmplacement
                };
            }
            return document;
        }

        public static bool ExisteDocumentBannetteSimilaireDansListeDocumentBannette(IEnumerable<DocumentBannette> listeDocumentBannette, DocumentBannette documentBannette)
        {
            // A null list or a null entry gives false. A match needs the same DossierId through
            // IsEqual, and the same NomFichier and ReferenceId through EqualsIgnoreCase. Id is not
            // compared, so entries with different Ids still count as similar.
            return listeDocumentBannette != null && documentBannette != null && listeDocumentBannette.Any(d => d.DossierId.IsEqual(documentBannette.DossierId) &&
                    d.NomFichier.EqualsIgnoreCase(documentBannette.NomFichier) && d.ReferenceId.EqualsIgnoreCase(documentBannette.ReferenceId));
        }
    }
}
