/*
 * Implements IDonneeGraphiqueService by turning each call into a named invocation on a single
 * channel. Every argument is wrapped in a SingleChannelCallParameter together with its declared
 * type. CallMethod then receives the interface type, the method name and the parameters in
 * signature order, and its untyped result is cast back to the method's BusinessResult type. Around
 * this, each method runs BeforeCall once, loops while OnExceptionCall accepts failures, and runs
 * AfterCall in finally.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
	public class IDonneeGraphiqueService_Proxy: 
		Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase,
		IDonneeGraphiqueService
	{
		/// <summary>
		/// The caller, the service provider and the client context are only handed to
		/// SingleChannelProxyBase, and the proxy keeps no state of its own.
		/// </summary>
		public IDonneeGraphiqueService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		public virtual Lanlavik.Data.BusinessResult<List<ListeDonneeGraphiqueCaisse>> ChargerListeDonneeGraphique(System.Guid dossierId,int domaineId,System.Guid? dossierEtalonId,int? domaineEtalonId,DateTime dateLundi,bool avecStatistique)
		{
			this.BeforeCall("ChargerListeDonneeGraphique");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						// The parameters are rebuilt from the same arguments on every attempt, and
						// the array keeps them in the method's signature order.
						Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The type is given explicitly as Guid? instead of being read from the
						// value, so a null dossierEtalonId still carries its declared type;
						// domaineEtalonId is handled the same way with int?.
						Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid?), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineEtalonId, typeof(int?), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateLundi, typeof(DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(avecStatistique, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The method name string must equal the interface member name. The cast
						// sits inside the try, so a result of another type raises
						// InvalidCastException, which goes through OnExceptionCall like any other
						// exception.
						return (Lanlavik.Data.BusinessResult<List<ListeDonneeGraphiqueCaisse>>)this.CallMethod(typeof(IDonneeGraphiqueService), "ChargerListeDonneeGraphique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {param1, param2, param3, param4, param5, param6});
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("ChargerListeDonneeGraphique");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<ListeDonneeGraphiqueCaisse> ChargerDonneeGraphique(System.Guid dossierId,int domaineId,string deviseParDefaut)
		{
			this.BeforeCall("ChargerDonneeGraphique");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(deviseParDefaut, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// deviseParDefaut is wrapped with typeof(string), so a null value still
						// reaches CallMethod as a typed parameter.
						return (Lanlavik.Data.BusinessResult<ListeDonneeGraphiqueCaisse>)this.CallMethod(typeof(IDonneeGraphiqueService), "ChargerDonneeGraphique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {param1, param2, param3});
					}
					catch (Exception ex)
					{
						// The retry rule is the same as in the first method: OnExceptionCall sees
						// 0 on the first failure, 1 on the second, and so on.
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("ChargerDonneeGraphique");
			}
		}
	}
}
