namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Interface to control the integration behind import
    /// </summary>
    public interface IDataTransferController
    {
        /// <summary>
        /// Execute the control action on the container's datas
        /// </summary>
        /// <param name="container">Container to control</param>
        /// <returns>Return a BusinessResult containing the informationError information</returns>
        BusinessResult Control(IDataTransferContainer container);
    }
}
