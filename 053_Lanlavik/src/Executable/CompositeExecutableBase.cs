using System;
using System.Collections.Generic;

namespace Lanlavik.Executable
{
    /// <summary>
    /// Classe abstraite pour un executable composé
    /// </summary>
    public abstract class CompositeExecutableBase : IExecutable
    {
  		/// <summary>
  		/// Children run in the order they were added.
  		/// </summary>
  		private readonly List<IExecutable> _executables = new List<IExecutable>();

		protected List<IExecutable> Executables { get { return _executables; } }

		public int ExecutablesCount { get { return _executables.Count; } }

        #region IExecutable Members

        /// <summary>
        /// Méthode virtuel à surcharger pour l'execution d'element composite
        /// </summary>
        public abstract void Execute();

		/// <summary>
		/// Permet d'ajouter un executable
		/// </summary>
		/// <param name="executable">Executable à ajouter</param>
		virtual public void Add(IExecutable executable)
		{
			// Null children are refused so Execute and NeedExecute never meet a null.
			if (executable == null)
			{
				throw new ArgumentNullException("executable");
			}
			Executables.Add(executable);
		}

        /// <summary>
        /// Vrai si le composition d'executables doit être executée
        /// </summary>
        public bool NeedExecute
        {
            // True as soon as one child needs execution; an empty composite falls back to
            // NeedSpecificExecute.
            get
            {
				foreach (var item in this.Executables)
				{
					if (item.NeedExecute)
						return true;
				}
				return NeedSpecificExecute;
            }
        }

        #endregion

        /// <summary>
        /// Vrai si le composite a besoin d'execution, par défaut, ce composite ne demande jamais d'execution
        /// </summary>
        protected virtual bool NeedSpecificExecute
        {
            get { return false; }

        }
    }
}
