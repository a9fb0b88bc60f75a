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
	public class IPerimetreService_Proxy : SingleChannelProxyBase, IPerimetreService
	{
		public IPerimetreService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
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
						Lanlavik.ServiceModel.SingleChannelCallParameter domaineId_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter perimetreId_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						returnValue = (Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPerimetreService), "VerifierEtAjouterLienDomaineCourant", domaineId_CallParameter, perimetreId_CallParameter));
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
					returnValue = (Lanlavik.Data.BusinessResult<List<DomaineAutoriseParametrage>>)(this.CallMethod(typeof(IPerimetreService), "ChargementListeDomaineAutorise"));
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
						Lanlavik.ServiceModel.SingleChannelCallParameter listeDomaineAutorise_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDomaineAutorise, typeof(List<DomaineAutoriseParametrage>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						returnValue = (Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPerimetreService), "EnregistrementDiffusionDomaineAutorise", listeDomaineAutorise_CallParameter));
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
