namespace Lanlavik.Executable
{
    /// <summary>
    /// Interface de lancement de traitement
    /// </summary>
    public interface IExecutable
    {
        #region Methods

        /// <summary>
        /// Lance le traitement
        /// </summary>
        void Execute();

        #endregion Methods

        #region Properties
        /// <summary>
        /// Indicates if process needs execution
        /// </summary>
        bool NeedExecute { get; }

        #endregion Properties
    }
}
