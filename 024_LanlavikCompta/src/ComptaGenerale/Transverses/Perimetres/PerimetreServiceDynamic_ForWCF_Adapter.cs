using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
	[System.Diagnostics.DebuggerStepThrough()]
	[GeneratedCode("Lanlavik.DotNet.CSharpCodeDomVisitor", "1.1.0")]
	public class PerimetreServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPerimetreServiceDynamic_ForWCF>, IPerimetreService
	{
		public PerimetreServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
			
		}
	
		public virtual Lanlavik.Data.BusinessResult VerifierEtAjouterLienDomaineCourant(int domaineId, System.Guid perimetreId)
		{
			base.BeforeCall("VerifierEtAjouterLienDomaineCourant");
			int retry_count = 0;
			Lanlavik.Data.BusinessResult returnValue;
		
			try
			{
				while (true)
				{
					try
					{
						returnValue = base.InnerInterface.VerifierEtAjouterLienDomaineCourant(domaineId, perimetreId);
						return returnValue;
					}
					catch (System.Exception exception)
					{
						if (base.OnExceptionCall(exception, retry_count))
							retry_count++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("VerifierEtAjouterLienDomaineCourant");
			}
		}
	
		public virtual Lanlavik.Data.BusinessResult<List<DomaineAutoriseParametrage>> ChargementListeDomaineAutorise()
		{
			base.BeforeCall("ChargementListeDomaineAutorise");
			int retry_count = 0;
			Lanlavik.Data.BusinessResult<List<DomaineAutoriseParametrage>> returnValue;
		
			try
			{
				while (true)
				{
					try
					{
						returnValue = base.InnerInterface.ChargementListeDomaineAutorise();
						return returnValue;
					}
					catch (System.Exception exception)
					{
						if (base.OnExceptionCall(exception, retry_count))
							retry_count++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargementListeDomaineAutorise");
			}
		}
	
		public virtual Lanlavik.Data.BusinessResult EnregistrementDiffusionDomaineAutorise(List<DomaineAutoriseParametrage> listeDomaineAutorise)
		{
			base.BeforeCall("EnregistrementDiffusionDomaineAutorise");
			int retry_count = 0;
			Lanlavik.Data.BusinessResult returnValue;
		
			try
			{
				while (true)
				{
					try
					{
						returnValue = base.InnerInterface.EnregistrementDiffusionDomaineAutorise(listeDomaineAutorise);
						return returnValue;
					}
					catch (System.Exception exception)
					{
						if (base.OnExceptionCall(exception, retry_count))
							retry_count++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("EnregistrementDiffusionDomaineAutorise");
			}
		}
	
	}
}
