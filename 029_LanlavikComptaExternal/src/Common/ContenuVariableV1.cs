namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Contenu demandé d'une variable
    /// </summary>
    public enum ContenuVariableV1
    {
        Structure,
        ListeDesValeurs
    }
}
