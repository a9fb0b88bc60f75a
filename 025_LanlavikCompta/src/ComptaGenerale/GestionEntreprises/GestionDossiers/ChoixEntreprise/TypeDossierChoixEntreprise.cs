namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Type du dossier choix entreprise.
    /// </summary>
    [System.Flags]
    public enum TypeDossierChoixEntreprise
    {
        /// <summary>
        /// Entreprise uniquement.
        /// </summary>
        Entreprise = 1,

        /// <summary>
        /// Etalon uniquement.
        /// </summary>
        Etalon = 2,

        /// <summary>
        /// Standard uniquement.
        /// </summary>
        Standard = 4,
    }
}
