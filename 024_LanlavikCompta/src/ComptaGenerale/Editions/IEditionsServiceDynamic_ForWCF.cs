using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "IEditionsService")]
	[StandardFaults()]
	public interface IEditionsServiceDynamic_ForWCF
	{
		/// <summary>
		/// Supprimer les tables temporaires des éditions
		/// </summary>
		[OperationContract]
		BusinessResult SupprimerTablesTemporaires(Guid dossierId, Guid editionId);

		/// <summary>
		/// Charger la liste des infos de log des tables des branches
		/// </summary>
		[OperationContract]
		BusinessResult<List<InfoLogTableBranche>> ChargerListeInfoLogTableBranche(Guid? dossierId,bool depuisDomaine);
	}
}
