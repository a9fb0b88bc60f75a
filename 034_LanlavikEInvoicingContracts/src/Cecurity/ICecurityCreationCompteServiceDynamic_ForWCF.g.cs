using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Cecurity;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.ServiceModel;
using Lanlavik.EInvoicing.Contracts.Cecurity;

namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
   [System.ServiceModel.ServiceContractAttribute(Name="ICecurityCreationCompteService")]
   [Lanlavik.ServiceModel.StandardFaults()]
   public interface ICecurityCreationCompteServiceDynamic_ForWCF
	{
		 [System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.SyntheseCreationCompteCecurity> CreationCompteCecurity(System.Collections.Generic.List<Lanlavik.Progiciel.Data.Domain.User> users, string siret, System.Guid entrepriseId);
	}
}
