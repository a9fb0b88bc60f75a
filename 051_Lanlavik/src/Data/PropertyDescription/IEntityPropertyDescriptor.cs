namespace Lanlavik.Data.PropertyDescription
{
    /// <summary>
    /// Marque la description d'une propriété d'adaptateur qui porte une propriété de même nom de l'entité
    /// (valeur, référence ou liste d'entités).
    /// </summary>
    public interface IEntityPropertyDescriptor
    {
    }
}
