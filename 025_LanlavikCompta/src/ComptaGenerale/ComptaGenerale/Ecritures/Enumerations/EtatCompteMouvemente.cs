namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatCompteMouvemente
    /// </summary>
    public enum EtatCompteMouvemente
    {
        Tous,
        Mouvementes,
        NonMouvementes
    }
}
