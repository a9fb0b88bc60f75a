namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Rang des paramètres de description d'un type d'élément du paramétrage
    /// (<see cref="EnumTypeElement"/>) : table versionnée, table immuable, groupe et package.
    /// </summary>
    public enum EnumLibellesTypeElement : uint
    {
        TABLE_VERSIONNEE,
        TABLE_IMMUABLE,
        GROUPE_TYPE_ELEMENT,
        PACKAGE_ELEMENT
    }
}
