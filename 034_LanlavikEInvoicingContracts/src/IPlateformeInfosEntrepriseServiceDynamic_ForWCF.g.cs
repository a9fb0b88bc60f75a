using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Plateforme;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.ServiceModel;
using Lanlavik.EInvoicing.Contracts;

namespace Lanlavik.EInvoicing.Contracts
{
   [System.ServiceModel.ServiceContractAttribute(Name="IPlateformeInfosEntrepriseService")]
   [Lanlavik.ServiceModel.StandardFaults()]
   public interface IPlateformeInfosEntrepriseServiceDynamic_ForWCF
	{
		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise> Lire(System.Guid entrepriseId);

		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult Enregistrer(Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise plateformeInfosEntreprise);

		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult Supprimer(System.Guid entrepriseId);
	}
}
