namespace Lanlavik.Executable
{
	/// <summary>
	/// Classe d'éxécutable composite, avec l'envoie des notifications
	/// </summary>
	public class CompositeExecutable : CompositeExecutableBase
	{
		#region Proprietes

		/// <summary>
		/// Etape en cours
		/// </summary>
		protected int CurrentStep { get; private set; }


		#endregion

		#region Méthodes virtuelles

		/// <summary>
		/// Appelé juste avant le lancement de l'éxécution
		/// </summary>
		/// <returns>Flag de continuation</returns>
		protected virtual bool BeforeExecute()
		{
			return true;
		}

		/// <summary>
		/// Appelé juste après le lancement de l'éxécution
		/// </summary>
		protected virtual void AfterExecute()
		{
		}

		#endregion

		/// <summary>
		/// Exécute le composite
		/// </summary>
		public sealed override void Execute()
		{
			// Reset on every run so progress restarts from zero.
			CurrentStep = 0;
			// When BeforeExecute returns false no child runs, but AfterExecute is still called.
			if (BeforeExecute())
			{
				if (this.ExecutablesCount > 0)
				{
					foreach (var executable in Executables)
					{
						// A child returning false stops the chain; CurrentStep then counts only
						// the completed children.
						if (!(ProtectedExecute(executable)))
						{
							break;
						}
						CurrentStep++;
					}
				}
			}
			this.AfterExecute();
		}

		/// <summary>
		/// Default runs the child and always continues; exceptions from the child propagate and
		/// skip AfterExecute.
		/// </summary>
		protected virtual bool ProtectedExecute(IExecutable executable)
		{
			executable.Execute();
			return true;
		}

	}
}
