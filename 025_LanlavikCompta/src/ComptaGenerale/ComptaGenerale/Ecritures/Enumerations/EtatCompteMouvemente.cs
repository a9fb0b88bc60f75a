namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatCompteMouvemente (valeurs nommées par le code).
    /// </summary>
    public enum EtatCompteMouvemente
    {
        Tous,
        Mouvementes,
        NonMouvementes
    }
}
