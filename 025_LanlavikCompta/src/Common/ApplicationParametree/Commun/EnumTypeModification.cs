namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de modification d'un élément
    /// </summary>
    public enum EnumTypeModification
    {
        Aucun,
        Ajout,
        Modification,
        Suppression,
        Inconnue
    }
}
