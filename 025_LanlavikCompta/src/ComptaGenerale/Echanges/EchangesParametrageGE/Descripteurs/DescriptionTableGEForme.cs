using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
	/// <summary>
	/// Descripteur interne pour les tables "détail".
	/// </summary>
	public abstract class DescriptionTableGEForme : DescripteurTableEchangeBasique
	{
		/// <summary>
		/// Retourne la colonne contenant l'indication du périmètre.
		/// </summary>
		/// <returns>Colonne contenant l'indication du périmètre.</returns>
		public abstract DataColumn DonnerColonnePerimetreId();

		/// <summary>
		/// Retourne la colonne contenant l'indication du code de la forme.
		/// </summary>
		/// <returns>Colonne contenant l'indication du code de la forme.</returns>
		public abstract DataColumn DonnerColonneCodeForme();

		/// <summary>
		/// Retourne la colonne contenant l'indication du type de la forme.
		/// </summary>
		/// <returns>Colonne contenant l'indication du type de la forme.</returns>
		public abstract DataColumn DonnerColonneTypeForme();
		
		/// <inheritdoc/>
		public override string Schema
		{
			get
			{
				// Form and form-version descriptors, such as GEFormeVersionDescription and
				// GEFormeVersionDroitModule, inherit the CO schema from here.
				return "CO";
			}
		}
	}
}
