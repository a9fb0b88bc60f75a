namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// TypeIndicateur
    /// </summary>
    public enum TypeIndicateur
    {
        TypeIndicateurCalcul,
        TypeIndicateurCompte,
        TypeIndicateurConstante,
        TypeIndicateurSaisie
    }
}
