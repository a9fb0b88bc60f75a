namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// Enumération TypeEcartLettrage (valeurs nommées par le code).
    /// </summary>
    public enum TypeEcartLettrage
    {
        EcartChange,
        Change,
        EcartReglement,
        Reglement,
        Règlement,
        EtatCpteChange,
        EtatRglt
    }
}
