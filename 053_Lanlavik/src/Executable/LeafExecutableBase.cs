namespace Lanlavik.Executable
{
    /// <summary>
    /// Executable parent abstrait feuille
    /// </summary>
    public abstract class LeafExecutableBase : IExecutable
    {

        #region IExecutable Members

        /// <summary>
        /// Méthode virtuelle à surcharger contenant l'execution du code de l'élément feuille
        /// </summary>
        public abstract void Execute();

        #endregion

        #region IExecutable Members

        /// <summary>
        /// A leaf always asks to run unless overridden.
        /// </summary>
        public virtual bool NeedExecute
        {
            get { return true; }
        }

        #endregion
    }
}
