namespace Lanlavik.Data
{
    /// <summary>
    /// Description de propriété dont la dernière modification a pu être annulée.
    /// </summary>
    public interface ICancelablePropertyDescriptor
    {
        /// <summary>
        /// Vrai quand la dernière modification de la propriété a été annulée.
        /// </summary>
        bool LastCancelValue { get; }
    }
}
