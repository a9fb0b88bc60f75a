namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    ///  Mode de recherche du compte dans la liste déroulante comptes
    /// </summary>
    public enum ModeRechercheCompte
    {
        /// <summary>
        ///  Mode de recherche par code Tva
        /// </summary>
        CodeTVA = 0,
        /// <summary>
        ///  Mode de recherche par code alphanumerique
        /// </summary>
        CodeAlpha = 1,
        /// <summary>
        ///  Mode de recherche par numéro de compte
        /// </summary>
        NoCompte = 2,
        CompteDonneDetail
    }
}
