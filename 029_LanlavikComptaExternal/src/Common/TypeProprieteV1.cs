namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Propriétaire d'un dictionnaire de valeurs
    /// </summary>
    public enum TypeProprieteV1
    {
        Lanlavik,
        Entreprise
    }
}
