namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// TypeEcartLettrage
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
