namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// TypeLibelleRecoAuto
    /// </summary>
    public enum TypeLibelleRecoAuto
    {
        ConserverLeLibelleReleveBancaire,
        LibelleComplementaire,
        RemplacerLeLibelleReleveBancaire
    }
}
