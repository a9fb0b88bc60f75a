namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Type d'un dictionnaire de valeurs
    /// </summary>
    public enum TypeDictionnaireV1
    {
        Standard,
        Nominal
    }
}
