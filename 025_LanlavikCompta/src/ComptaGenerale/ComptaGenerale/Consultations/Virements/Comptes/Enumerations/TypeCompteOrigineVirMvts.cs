namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// TypeCompteOrigineVirMvts
    /// </summary>
    public enum TypeCompteOrigineVirMvts
    {
        Unique,
        MultiCompte,
        Multiple
    }
}
