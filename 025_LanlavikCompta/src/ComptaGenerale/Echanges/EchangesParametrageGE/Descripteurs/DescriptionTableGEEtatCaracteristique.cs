using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
	/// <summary>
	/// Descripteur interne pour les tables "détail".
	/// </summary>
	public abstract class DescriptionTableGEEtatCaracteristique : DescripteurTableEchangeBasique
	{
		/// <summary>
		/// Retourne la colonne contenant l'indication du périmètre.
		/// </summary>
		/// <returns>Colonne contenant l'indication du périmètre.</returns>
		public abstract DataColumn DonnerColonnePerimetreId();

		/// <summary>
		/// Retourne la colonne contenant l'indication du code caractéristique.
		/// </summary>
		/// <returns>Colonne contenant l'indication du code caractéristique.</returns>
		public abstract DataColumn DonnerColonneCaracteristiqueId();
		
		/// <inheritdoc/>
		public override string Schema
		{
			get
			{
				// Derived characteristic tables resolve in the CO schema.
				return "CO";
			}
		}
	}
}
