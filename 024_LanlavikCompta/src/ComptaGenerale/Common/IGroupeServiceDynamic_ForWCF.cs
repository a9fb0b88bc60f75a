using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
	/// <summary>
	/// Service WCF de gestion des groupes
	/// </summary>
   [System.ServiceModel.ServiceContract(Name = "IGroupeService")]
   [Lanlavik.ServiceModel.StandardFaults]
	public interface IGroupeServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charge les groupes
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="origine">origine des groupes à charger</param>
		/// <param name="br">BusinessResult mis à jour</param>      
		/// <returns>Les groupes chargées</returns>
		[System.ServiceModel.OperationContract]
		List<GroupePourListe> ChargerListe(Guid dossierId, EnumGroupeOrigine? origine, out BusinessResult br);		
	}
}
