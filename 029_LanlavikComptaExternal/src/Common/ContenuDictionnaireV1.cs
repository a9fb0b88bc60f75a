namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Contenu demandé d'un dictionnaire
    /// </summary>
    public enum ContenuDictionnaireV1
    {
        Structure,
        ListeVariables
    }
}
