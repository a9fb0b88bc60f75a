/*
 * Builds a new structured import line from an existing one. It copies the source's domain, dossier
 * and import ids, line numbers, state, journal codes, piece date and number, labels, VAT codes and
 * break data, then gives the new line its own line id, so the copy sits in the same import dossier
 * as a separate line.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories
{
    /// <summary>
    /// Factory pour créer des objets ImportLigneInfoStructurees.
    /// </summary>
    public static class ImportLigneInfoStructureesFactory
    {
        /// <summary>
        /// Méthode de création d'un ImportLigneInfoStructurees à partir d'un autre ImportLigneInfoStructurees
        /// </summary>
        /// <param name="importLigneCorrespondante">Le ImportLigneInfoStructurees correspondant</param>
        /// <returns>ImportLigneInfoStructurees créé à partir de l'autre</returns>
        public static ImportLigneInfoStructurees InitialiserImportLigneInfoStructurees(
            ImportLigneInfoStructurees importLigneCorrespondante)
        {
            // Only ImportLigneId is generated anew; every other assigned property comes from the
            // source. Properties not listed here keep their default values on the new object. A
            // null source throws on the first property read.
            return new ImportLigneInfoStructurees()
            {
                DomaineId = importLigneCorrespondante.DomaineId,
                DossierId = importLigneCorrespondante.DossierId,
                ImportDossierId = importLigneCorrespondante.ImportDossierId,
                ImportLigneId = Guid.NewGuid(),
                NoLigneMvt = importLigneCorrespondante.NoLigneMvt,
                NumeroLigneOrigine = importLigneCorrespondante.NumeroLigneOrigine,
                EtatLigne = importLigneCorrespondante.EtatLigne,
                CodeJnl = importLigneCorrespondante.CodeJnl,
                CodeJnlCorrespondance = importLigneCorrespondante.CodeJnlCorrespondance,
                DatePiece = importLigneCorrespondante.DatePiece,
                NoPiece = importLigneCorrespondante.NoPiece,
                LibelleEcriture = importLigneCorrespondante.LibelleEcriture,
                LibelleMouvement = importLigneCorrespondante.LibelleMouvement,
                CodeTva = importLigneCorrespondante.CodeTva,
                CodeTvaCorrespondance = importLigneCorrespondante.CodeTvaCorrespondance,
                CleRupture = importLigneCorrespondante.CleRupture,
                EstRuptureSolde = importLigneCorrespondante.EstRuptureSolde
            };
        }
    }
}
