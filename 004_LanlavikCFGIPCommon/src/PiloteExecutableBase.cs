namespace Lanlavik.CFGIP.Common
{
    using System;
    using Lanlavik.Executable;

    /// <summary>
    /// Classe de base pour les pilotes d'executable. 
    /// <para>Le but des pilotes est d'invoquer un executable.</para>
    /// <para>Il permettent d'insérer un comportement avant, pendant et après l'execution de la tâche représentée par l'executable piloté.</para>
    /// </summary>
    public abstract class PiloteExecutableBase : LeafExecutableBase
    {
        #region Variables membres
        /// <summary>
        /// Fournisseur de l'executable
        /// </summary>
        private IExecutableProvider _executableProvider;

        /// <summary>
        /// Executable piloté
        /// </summary>
        private IExecutable _executable;

        #endregion
        /// <summary>
        /// Méthode abstraite fabrique créant un <see cref="IExecutableProvider"/>.
        /// </summary>
        /// <returns></returns>
        protected abstract IExecutableProvider ObtenirFournisseurExecutable();

        /// <summary>
        /// Fournisseur de l'executable piloté.<para>Cette propriété fait appel à la méthode abstraite fabrique <see cref="ObtenirFournisseurExecutable"/> pour initialiser
        /// <see cref="_executableProvider"/> si nécessaire.</para>
        /// </summary>
        protected IExecutableProvider ExecutableProvider
        {
            // Lazily builds the provider once and caches it for later calls.
            get
            {
                if (this._executableProvider == null)
                {
                    this._executableProvider = this.ObtenirFournisseurExecutable();

                    if (this._executableProvider == null)
                    {
                        // A factory returning null is reported here rather than left to fail later
                        // as a null reference when Executable is read.
                        throw new InvalidOperationException("Factory can not be null");
                    }
                }

                return this._executableProvider;
            }
        }

        /// <summary>
        /// Executable sur lequel le pilote agit. Cette propriété fait appel à l'<see cref="ExecutableProvider"/> pour obtenir l'<see cref="IExecutable"/>.
        /// </summary>
        protected IExecutable Executable
        {
            get
            {
                if (this._executable == null)
                {
                    // Asked only while no executable is cached; a null result is cached as null
                    // and asked for again on the next read.
                    this._executable = this.ExecutableProvider.ObtenirExecutable();
                }

                return this._executable;
            }
        }

        /// <summary>
        /// Execute l'executable en enchaînant
        /// l'appel de la méthode AvantExecution(), puis de la méthode Execute de l'executable sous jacent et ensuite l'appel à la méthode ApresExecution().
        /// </summary>
        /// <remarks>Les méthodes AvantExecution() et ApresExecution() sont fournies pour permettre 
        /// d'insérer du comportement propre au pilote lors de sa désignation avant son exécution.</remarks>
        public override void Execute()
        {
            // Any exception from the before step, the run or the after step is passed to the hook
            // below; by default it is rethrown.
            try
            {
                this.AvantExecution();

                // If the provider returns no executable, the run is skipped but the before and
                // after hooks still execute.
                if (this.Executable != null)
                {
                    this.Executable.Execute();
                }

                // Runs only when nothing before it threw; the hook is not a finally block.
                this.ApresExecution();
            }
            catch (Exception e)
            {
                this.ComportementSurException(e);
            }
        }

        /// <summary>
        /// Comportement sur interception d'exception. Le comportement par défaut relance l'exception.
        /// </summary>
        /// <param name="e">Exception interceptée</param>
        protected virtual void ComportementSurException(Exception e)
        {
            // Using throw e resets the stack trace to this line; an override keeps the call-site
            // trace only if it rethrows differently.
            throw e;
        }

        /// <summary>
        /// Méthode pouvant être surchargée pour contenir du comportement propre au 
        /// pilote qui sera exécuté avant l'executable piloté.
        /// </summary>
        protected virtual void AvantExecution()
        {
        }

        /// <summary>
        /// Méthode pouvant être surchargée pour contenir du comportement propre au 
        /// pilote qui sera exécuté après l'executable piloté.
        /// </summary>
        protected virtual void ApresExecution()
        {
        }
    }
}
