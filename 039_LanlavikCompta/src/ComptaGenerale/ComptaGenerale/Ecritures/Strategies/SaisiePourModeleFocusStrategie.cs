using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
	/// <summary>
	/// Strategie de focus pour la saisie pour modèle
	/// </summary>
	public class SaisiePourModeleFocusStrategie : SaisieSurPieceFocusStrategie
	{
		#region Membres

		/// <summary>
		/// Describes this focus strategy; all focus behaviour is inherited from
		/// SaisieSurPieceFocusStrategie.
		/// </summary>
		private static StrategieDescription<SaisiePourModeleFocusStrategie> _strategieDescription = new StrategieDescription<SaisiePourModeleFocusStrategie>();

		#endregion

		#region Propriétés

		/// <summary>
		/// Description de la strategie de focus pour la saisie pour modèle
		/// </summary>
		public static StrategieDescription<SaisiePourModeleFocusStrategie> StrategieDescription => _strategieDescription;

		#endregion
	}
}
