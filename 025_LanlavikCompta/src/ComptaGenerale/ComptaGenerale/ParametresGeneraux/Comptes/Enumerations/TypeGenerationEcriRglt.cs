namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Enumération TypeGenerationEcriRglt (valeurs nommées par le code).
    /// </summary>
    public enum TypeGenerationEcriRglt
    {
        ParCompte,
        ParEcheance,
        Globale
    }
}
