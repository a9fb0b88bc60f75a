namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Type d'écriture (casse) d'une valeur de variable du dictionnaire
    /// </summary>
    public enum TypeEcritureV1
    {
        NonMaj,
        Creation,
        Majuscule,
        Modification
    }
}
