using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
	[System.Diagnostics.DebuggerStepThrough()]
	[GeneratedCode("Lanlavik.DotNet.CSharpCodeDomVisitor", "1.1.0")]
	public class SauvegardeServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ISauvegardeServiceDynamic_ForWCF>, ISauvegardeService
	{
		public SauvegardeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
			
		}
	
		public virtual Lanlavik.Data.BusinessResult SauvegardeEntreprise(Lanlavik.Compta.Common.Echanges.Commun.ContexteExtraction<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSauvegarde> contexte, System.Guid identifiantTraitement)
		{
			base.BeforeCall("SauvegardeEntreprise");
			int retry_count = 0;
			Lanlavik.Data.BusinessResult returnValue;
		
			try
			{
				while (true)
				{
					try
					{
						returnValue = base.InnerInterface.SauvegardeEntreprise(contexte, identifiantTraitement);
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
				base.AfterCall("SauvegardeEntreprise");
			}
		}
	
		public virtual Lanlavik.Data.BusinessResult RemonteEntreprise(Lanlavik.Compta.Common.Echanges.Commun.ContexteIntegration<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> contexte, System.Guid identifiantTraitement)
		{
			base.BeforeCall("RemonteEntreprise");
			int retry_count = 0;
			Lanlavik.Data.BusinessResult returnValue;
		
			try
			{
				while (true)
				{
					try
					{
						returnValue = base.InnerInterface.RemonteEntreprise(contexte, identifiantTraitement);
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
				base.AfterCall("RemonteEntreprise");
			}
		}
	
		public virtual Lanlavik.Data.BusinessResult RecodifierPerimetreIdProgTrvPerio(System.Guid nouveauPerimetreId, System.Guid ancienPerimetreId)
		{
			base.BeforeCall("RecodifierPerimetreIdProgTrvPerio");
			int retry_count = 0;
			Lanlavik.Data.BusinessResult returnValue;
		
			try
			{
				while (true)
				{
					try
					{
						returnValue = base.InnerInterface.RecodifierPerimetreIdProgTrvPerio(nouveauPerimetreId, ancienPerimetreId);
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
				base.AfterCall("RecodifierPerimetreIdProgTrvPerio");
			}
		}
	
		public virtual void ReconstruireIndexBDDSiPossible(bool estModeTSE)
		{
			base.BeforeCall("ReconstruireIndexBDDSiPossible");
			int retry_count = 0;
		
			try
			{
				while (true)
				{
					try
					{
						base.InnerInterface.ReconstruireIndexBDDSiPossible(estModeTSE);
						return;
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
				base.AfterCall("ReconstruireIndexBDDSiPossible");
			}
		}
	
		public virtual void MajStatBDDSiPossible(bool estModeTSE)
		{
			base.BeforeCall("MajStatBDDSiPossible");
			int retry_count = 0;
		
			try
			{
				while (true)
				{
					try
					{
						base.InnerInterface.MajStatBDDSiPossible(estModeTSE);
						return;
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
				base.AfterCall("MajStatBDDSiPossible");
			}
		}
	
		public virtual Lanlavik.Data.BusinessResult<string> DonnerRepertoireSauvegardeAuto(Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations.ModuleAppelantSauvegarde moduleAppelant, string repertoireParDefaut)
		{
			base.BeforeCall("DonnerRepertoireSauvegardeAuto");
			int retry_count = 0;
			Lanlavik.Data.BusinessResult<string> returnValue;
		
			try
			{
				while (true)
				{
					try
					{
						returnValue = base.InnerInterface.DonnerRepertoireSauvegardeAuto(moduleAppelant, repertoireParDefaut);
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
				base.AfterCall("DonnerRepertoireSauvegardeAuto");
			}
		}
	
	}
}
