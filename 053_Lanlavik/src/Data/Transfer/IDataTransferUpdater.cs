namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Interface to the updater behind import
    /// </summary>
    public interface IDataTransferUpdater
    {
        /// <summary>
        /// Execute import added rows' material generation
        /// </summary>
        /// <param name="container">Container to update</param>
        void Update(IDataTransferContainer container);
    }
}
