namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Domaine (AF + AP)
    /// </summary>
    public class DomaineAccountingFile
    {
        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Le nom du domaine
        /// </summary>
        public string NomDomaine { get; set; }

        /// <summary>
        /// Dossier associé au domaine
        /// </summary>
        public DossierAccountingFile Dossier { get; set; }
    }
}
