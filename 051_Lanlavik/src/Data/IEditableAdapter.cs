namespace Lanlavik.Data
{
    /// <summary>
    /// Adaptateur éditable d'une entité.
    /// </summary>
    public interface IEditableAdapter : IEditableAdapterBase
    {
        /// <summary>
        /// Entité en cours de mise à jour.
        /// </summary>
        object UpdatingEntity { get; }
    }
}
