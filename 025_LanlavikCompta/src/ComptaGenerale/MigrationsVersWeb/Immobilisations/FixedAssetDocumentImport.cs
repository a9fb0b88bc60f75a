/*
 * Names a document attached to an imported asset, with its modification time, a reference and a
 * period Guid.
 */
using System;
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
	public class FixedAssetDocumentImport
	{
        public string NomFichier { get; set; }
        public DateTime DtModif { get; set; }
        public string ReferenceId { get; set; }
        public Guid PeriodeId { get; set; }
    }
}
