using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using AccesExterneCompta = Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
	/// <summary>
	/// Interface de service concernant les transactions Plateforme d'Intermédiation
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface IPlateformeIntermediationTransPSService : IServiceBase
	{
		/// <summary>
		/// Permet d'obtenir le dernier accès externe chiffré
		/// </summary>
		/// <returns>Accès externe</returns>
		[OperationContract]
		[AnonymousAccess]
		BusinessResult<AccesExterneCompta> ObtenirAccesExterneChiffre();
	}
}
