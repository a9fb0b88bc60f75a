namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Type d'un compte échangé
    /// </summary>
    public enum TypeCompteV1
    {
        None,
        Generaux,
        Auxiliaires,
        Client,
        Fournisseur,
        Divers
    }
}
