using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.Editions.DAS2;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
	/// <summary>
	/// Interface proxy des services métier liés aux NatureDAS2
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "INatureDAS2Service")]
	[StandardFaults()]
	public interface INatureDAS2ServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charger la liste des natures DAS2
		/// </summary>
		/// <returns>un résultat métier contenant la liste des natures DAS2</returns>
		[OperationContract]
		BusinessResult<List<NatureDAS2>> ChargerListeNatureDAS2();
	}
}
