namespace Lanlavik.Data
{
    /// <summary>
    /// Adaptateur éditable d'une entité typée.
    /// </summary>
    /// <typeparam name="T">Type de l'entité.</typeparam>
    public interface IEditableAdapter<T> : IEditableAdapter
    {
        new T Entity { get; }

        new T UpdatingEntity { get; }
    }
}
