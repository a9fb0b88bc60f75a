using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
	/// <summary>
	/// Base for integrators that read a provider exchange file, tying the file data provider,
	/// exchange definition and notification types to the generic file integrator.
	/// </summary>
	public abstract class IntegrateurFichierEchangePrestBase : DataTransferIntegratorFileBase<FournisseurSupportFichierDonneesEchangePrest, DefinitionEchangePrestBase, NotificationEchangesPrest>
	{

		#region Constructeurs


		/// <summary>
		/// Créer un nouvel Intégrateur des données provenant d'un fichier plat.<br />
		/// La destination par défaut est une base de données.
		/// </summary>
		/// <param name="destination">Destination à laquelle sont envoyées les données intégrées.</param>
		protected IntegrateurFichierEchangePrestBase(FournisseurSupportFichierDonneesEchangePrest destination) : base(destination)
		{
		}
		#endregion

	}
}
