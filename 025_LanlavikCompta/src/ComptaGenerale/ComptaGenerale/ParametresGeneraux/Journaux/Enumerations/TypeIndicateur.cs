namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Enumération TypeIndicateur (valeurs nommées par le code).
    /// </summary>
    public enum TypeIndicateur
    {
        TypeIndicateurCalcul,
        TypeIndicateurCompte,
        TypeIndicateurConstante,
        TypeIndicateurSaisie
    }
}
