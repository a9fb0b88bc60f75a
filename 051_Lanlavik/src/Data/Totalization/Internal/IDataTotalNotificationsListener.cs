namespace Lanlavik.Data.Totalization.Internal
{
    /// <summary>
    /// Objet averti des changements des totaux.
    /// </summary>
    public interface IDataTotalNotificationsListener
    {
        void NotifyTotalChanged(DataTotalBase sender, TotalChangedEventArgs args);
    }
}
