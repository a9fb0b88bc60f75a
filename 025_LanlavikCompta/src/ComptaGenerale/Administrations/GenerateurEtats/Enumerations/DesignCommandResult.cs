namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Résultat de la commande de conception d'une forme.
    /// </summary>
    public enum DesignCommandResult
    {
        Default,
        Overwrite,
        Cancel
    }
}
