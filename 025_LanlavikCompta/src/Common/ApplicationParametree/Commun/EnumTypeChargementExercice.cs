namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Mode de chargement des exercices
    /// </summary>
    public enum EnumTypeChargementExercice
    {
        Original,
        Read
    }
}
