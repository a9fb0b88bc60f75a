using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
	/// <summary>
	/// Descripteur interne pour les tables "détail".
	/// </summary>
	public abstract class DescriptionTableGEEtat : DescripteurTableEchangeBasique
	{
		/// <summary>
		/// Retourne la colonne contenant l'indication du périmètre.
		/// </summary>
		/// <returns>Colonne contenant l'indication du périmètre.</returns>
		public abstract DataColumn DonnerColonnePerimetreId();

		/// <summary>
		/// Retourne la colonne contenant l'indication du code de l'état.
		/// </summary>
		/// <returns>Colonne contenant l'indication du code de l'état.</returns>
		public abstract DataColumn DonnerColonneCodeEtat();

		/// <summary>
		/// Retourne la colonne contenant l'indication du type de l'état.
		/// </summary>
		/// <returns>Colonne contenant l'indication du type de l'état.</returns>
		public abstract DataColumn DonnerColonneTypeEtat();

		/// <inheritdoc/>
		public override string Schema
		{
			// Fixed value shared by all state tables; changing it moves every derived table to
			// another schema.
			get
			{
				// Every descriptor derived from this class lives in the CO schema unless it
				// overrides Schema.
				return "CO";
			}
		}
	}
}
