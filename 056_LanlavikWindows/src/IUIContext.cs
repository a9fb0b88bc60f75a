namespace Lanlavik.Windows
{
	/// <summary>
	/// Contexte d'interface partagé (<see cref="UIContextBase{TSelf}"/>) : une fois figé, il ne change plus ; un changement
	/// passe par une copie.
	/// </summary>
	public interface IUIContext
	{
		/// <summary>
		/// Indique si le contexte est figé.
		/// </summary>
		bool IsFrozen { get; }

		/// <summary>
		/// Fige le contexte.
		/// </summary>
		void Freeze();

		/// <summary>
		/// Retourne une copie modifiable du contexte.
		/// </summary>
		IUIContext Clone();
	}
}
