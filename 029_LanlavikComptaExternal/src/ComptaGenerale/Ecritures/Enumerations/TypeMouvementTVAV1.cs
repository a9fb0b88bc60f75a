namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Type de mouvement de TVA d'un mouvement échangé
    /// </summary>
    public enum TypeMouvementTVAV1
    {
        DeBase,
        Debit,
        Encaissement,
        Exceptionnel
    }
}
