namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// TypeGenerationEcriRglt
    /// </summary>
    public enum TypeGenerationEcriRglt
    {
        ParCompte,
        ParEcheance,
        Globale
    }
}
