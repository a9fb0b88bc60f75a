namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumération définissant les position pour l'ajout d'un mouvement de crédit dans un crédit
    /// </summary>
    public enum TypeMouvementCreditClient
    {
        /// <summary>
        /// TypeMouvementCreditClient Anterieur
        /// </summary>
        Anterieur,

        /// <summary>
        /// Type de Mouvement de Crédit de Client Posterieur
        /// </summary>
        Posterieur
    }
}
