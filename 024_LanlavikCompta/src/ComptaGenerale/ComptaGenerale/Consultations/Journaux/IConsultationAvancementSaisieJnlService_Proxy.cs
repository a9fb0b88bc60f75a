/*
 * Implements IConsultationAvancementSaisieJnlService by wrapping the parameter object in a
 * SingleChannelCallParameter and sending it through CallMethod, by interface type and method name.
 * Failed attempts are retried while OnExceptionCall allows it. BeforeCall runs once before the
 * attempts and AfterCall once after them.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
	public class IConsultationAvancementSaisieJnlService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.IConsultationAvancementSaisieJnlService 
	{

#region Constructeurs
		/// <summary>
		/// Only forwards its three arguments to SingleChannelProxyBase.
		/// </summary>
		public IConsultationAvancementSaisieJnlService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) 
		{

		}
#endregion


		#region IConsultationAvancementSaisieJnlService Members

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
							#region Appel de la méthode de service
							// Rebuilt on every attempt, with the declared parameter type given
							// explicitly and the modifier None.
							SingleChannelCallParameter  retourObjectProxyGeneration_p0 = new SingleChannelCallParameter(consultationAvancementSaisieJnlParameters, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJnlParameters), SingleChannelCallParameterModifier.None);
							// The cast to StreamResponse is inside the try, so a result of another
							// type also goes through OnExceptionCall.
							retourObjectProxyGeneration = (Lanlavik.ServiceModel.Streaming.StreamResponse) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.IConsultationAvancementSaisieJnlService), "ChargerConsultationAvancementSaisieJnl", retourObjectProxyGeneration_p0);
							#endregion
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
			
		#endregion
	}
}
