namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Enumération TypeLibelleRecoAuto (valeurs nommées par le code ; 0 n'en nomme aucune, comme le lit la reconnaissance des relevés).
    /// </summary>
    public enum TypeLibelleRecoAuto
    {
        ConserverLeLibelleReleveBancaire = 1,
        LibelleComplementaire = 2,
        RemplacerLeLibelleReleveBancaire = 3
    }
}
