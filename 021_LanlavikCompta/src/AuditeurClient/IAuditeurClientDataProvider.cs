using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.AuditeurClient
{
	/// <summary>
	/// Contrat d'interface pour la génération des informations d'audit liées aux clients
	/// </summary>
	public interface IAuditeurClientDataProvider
	{
		/// <summary>
		/// Méthode pour l'audit de l'application client
		/// </summary>
		void AuditerApplication();
	}
}
