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
	public class ISauvegardeService_Proxy : SingleChannelProxyBase, ISauvegardeService
	{
		public ISauvegardeService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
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
						Lanlavik.ServiceModel.SingleChannelCallParameter contexte_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.Echanges.Commun.ContexteExtraction<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSauvegarde>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter identifiantTraitement_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						returnValue = (Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISauvegardeService), "SauvegardeEntrepriseV2", contexte_CallParameter, identifiantTraitement_CallParameter));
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
						Lanlavik.ServiceModel.SingleChannelCallParameter contexte_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.Echanges.Commun.ContexteIntegration<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter identifiantTraitement_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						returnValue = (Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISauvegardeService), "RemonteEntrepriseV2", contexte_CallParameter, identifiantTraitement_CallParameter));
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
						Lanlavik.ServiceModel.SingleChannelCallParameter nouveauPerimetreId_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nouveauPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter ancienPerimetreId_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(ancienPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						returnValue = (Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ISauvegardeService), "RecodifierPerimetreIdProgTrvPerio", nouveauPerimetreId_CallParameter, ancienPerimetreId_CallParameter));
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
						Lanlavik.ServiceModel.SingleChannelCallParameter estModeTSE_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estModeTSE, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						this.CallMethod(typeof(ISauvegardeService), "ReconstruireIndexBDDSiPossible", estModeTSE_CallParameter);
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
						Lanlavik.ServiceModel.SingleChannelCallParameter estModeTSE_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estModeTSE, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						this.CallMethod(typeof(ISauvegardeService), "MajStatBDDSiPossible", estModeTSE_CallParameter);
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
						Lanlavik.ServiceModel.SingleChannelCallParameter moduleAppelant_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(moduleAppelant, typeof(Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations.ModuleAppelantSauvegarde), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter repertoireParDefaut_CallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(repertoireParDefaut, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						returnValue = (Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(ISauvegardeService), "DonnerRepertoireSauvegardeAuto", moduleAppelant_CallParameter, repertoireParDefaut_CallParameter));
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
