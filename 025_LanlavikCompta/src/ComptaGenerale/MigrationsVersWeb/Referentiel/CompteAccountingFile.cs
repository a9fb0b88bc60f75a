namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Compte
    /// </summary>
    public class CompteAccountingFile
    {
        /// <summary>
        /// Numero de compte
        /// </summary>
        public string Compte { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        public string Libelle { get; set; }
    }
}
