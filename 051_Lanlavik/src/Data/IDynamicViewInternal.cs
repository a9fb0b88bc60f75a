namespace Lanlavik.Data
{
    /// <summary>
    /// Objet (vue ou module) dont les entités dynamiques suivent une description de type.
    /// </summary>
    internal interface IDynamicViewInternal
    {
        DynamicViewTypeDescription TypeDescription { get; }
    }
}
