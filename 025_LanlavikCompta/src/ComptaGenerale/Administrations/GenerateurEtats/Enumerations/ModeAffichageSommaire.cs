namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Mode d'affichage du sommaire d'une forme.
    /// </summary>
    public enum ModeAffichageSommaire
    {
        Aucun,
        Generer
    }
}
