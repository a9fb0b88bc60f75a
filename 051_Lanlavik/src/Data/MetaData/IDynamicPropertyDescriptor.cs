namespace Lanlavik.Data.MetaData
{
    /// <summary>
    /// Marque une description de propriété construite à l'exécution pour une forme d'enregistrement :
    /// elle n'est pas inscrite dans les métadonnées de son type.
    /// </summary>
    public interface IDynamicPropertyDescriptor
    {
    }
}
