namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Niveau de contenu chargé pour une forme.
    /// </summary>
    public enum NiveauContenuForme
    {
        MiseAJour
    }
}
