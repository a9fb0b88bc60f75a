/*
 * Implements IConsultationAvancementSaisieJnlService on top of an
 * IConsultationAvancementSaisieJnlServiceDynamic_ForWCF instance that ServiceProxyBase exposes as
 * InnerInterface. This is the reverse direction of ConsultationAvancementSaisieJnlService_Adapter.
 * The single method forwards its parameter object inside the shared BeforeCall, retry loop and
 * AfterCall sequence.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
	public class ConsultationAvancementSaisieJnlServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IConsultationAvancementSaisieJnlServiceDynamic_ForWCF>, IConsultationAvancementSaisieJnlService
	{

		/// <summary>
		/// The endpoint configuration name, configuration file, context and service provider all go
		/// to the base, which supplies InnerInterface.
		/// </summary>
		public  ConsultationAvancementSaisieJnlServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider){}



		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerConsultationAvancementSaisieJnl(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJnlParameters consultationAvancementSaisieJnlParameters)
			{

			this.BeforeCall("ChargerConsultationAvancementSaisieJnl");

			int retry = 0;
			Lanlavik.ServiceModel.Streaming.StreamResponse retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						retourObjectProxyGeneration = this.InnerInterface.ChargerConsultationAvancementSaisieJnl(consultationAvancementSaisieJnlParameters);
						break;
					}
					catch (Exception ex)
					{
						// When OnExceptionCall returns false, the exception is rethrown unchanged,
						// and AfterCall still runs before it leaves.
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerConsultationAvancementSaisieJnl");
			}

			return retourObjectProxyGeneration;
			}
			
	}
}
