namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// Enumération TypeCompteOrigineVirMvts (valeurs nommées par le code).
    /// </summary>
    public enum TypeCompteOrigineVirMvts
    {
        Unique,
        MultiCompte,
        Multiple
    }
}
