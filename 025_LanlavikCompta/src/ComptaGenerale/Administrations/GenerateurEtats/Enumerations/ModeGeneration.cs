namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Mode de génération d'une déclaration ou d'un état.
    /// </summary>
    public enum ModeGeneration
    {
        Ne_Pas_Generer,
        EcranNonVerrouille,
        Facultatif,
        Force,
        Generation_Necessaire,
        Generation_Possible,
        Interdit
    }
}
