namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Enumération TypeLibelleRecoAuto (valeurs nommées par le code).
    /// </summary>
    public enum TypeLibelleRecoAuto
    {
        ConserverLeLibelleReleveBancaire,
        LibelleComplementaire,
        RemplacerLeLibelleReleveBancaire
    }
}
