namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Journal où une application distante écrit ses messages.
    /// </summary>
    public interface IRemotingWriter
    {
        /// <summary>
        /// Écrit une ligne dans le journal.
        /// </summary>
        void WriteLine(string message);
    }
}
