/*
 * Declares the WCF contract exposed as IProcessusService, covering reading, saving and removal
 * checks for processes. Reads filter by perimeter ids, by business-class ids or by menu
 * identifiers. The save takes separate add, change and removal lists.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IProcessusService")]
	[StandardFaults]
	public interface IProcessusServiceDynamic_ForWCF
	{
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus>> ObtenirListeProcessus(System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Takes a process name and the obtenirUniquementClasseEtalon flag, and returns
		/// ProcessusPourUtilisation rather than Processus.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessusClasseEtalon(String nomProcessus, Boolean obtenirUniquementClasseEtalon, IEnumerable<System.Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Unlike the other save operations in these contracts, this one also takes a nullable
		/// versionId.
		/// </summary>
		[OperationContract] BusinessResult EnregistrerListeProcessus(System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus> listeProcessusAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus> listeProcessusModification, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus> listeProcessusSuppression, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.Processus>> ObtenirListeProcessusPourListeClasseMetier(System.Collections.Generic.List<System.Guid> listeClasseMetierId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Returns a wrapped flag for one process and takes no versionId.
		/// </summary>
		[OperationContract] BusinessResult<System.Boolean> VerifierSuppressionProcessus(Guid processusId, Guid perimetreVersionId);
		/// <summary>
		/// Menus are identified here by strings, while EnregistrerParametrageMenu identifies a menu
		/// by Guid.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeProcessusIdSelonMenu(System.Collections.Generic.List<System.String> listeIdentifiantMenu, Guid perimetreVersionId);
	}
}
