namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX
{
    /// <summary>
    /// A statement label with display order and qualifier code. The OFX import itself builds
    /// LibelleReleveBancaire instead.
    /// </summary>
    public class LibelleReleveBancaireImportOfx : ILibelleReleveBancaire
    {
        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre d'affichage
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// Qualifiant libellé relevé
        /// </summary>
        public string QualifiantLibelleReleveCode { get; set; }
    }
}
