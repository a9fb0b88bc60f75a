namespace Lanlavik.Data
{
    /// <summary>
    /// Traitement auquel on fournit le service d'attente qui affiche son avancement.
    /// </summary>
    public interface IWaitServiceProvider
    {
        /// <summary>
        /// Service d'attente du traitement.
        /// </summary>
        IWaitService WaitProgressService { set; }
    }
}
