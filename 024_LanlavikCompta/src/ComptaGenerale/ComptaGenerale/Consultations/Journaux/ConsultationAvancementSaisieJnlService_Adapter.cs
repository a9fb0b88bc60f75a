/*
 * Exposes an IConsultationAvancementSaisieJnlService implementation as
 * IConsultationAvancementSaisieJnlServiceDynamic_ForWCF by forwarding the call to InnerInterface.
 * The call sits between BeforeCall and AfterCall and is repeated while OnExceptionCall approves a
 * retry.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
	public class ConsultationAvancementSaisieJnlService_Adapter : StandardServiceStubBase<IConsultationAvancementSaisieJnlService>, IConsultationAvancementSaisieJnlServiceDynamic_ForWCF
	{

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
						// The StreamResponse is returned as received. Each approved retry calls
						// the inner method again with the same parameter object.
						retourObjectProxyGeneration = this.InnerInterface.ChargerConsultationAvancementSaisieJnl(consultationAvancementSaisieJnlParameters);
						break;
					}
					catch (Exception ex)
					{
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
