/*
 * Implements ITDCMouvementService by sending each call through CallMethod, naming the interface
 * type and the method as a string, with every argument wrapped together with its declared type.
 * Both methods follow the same sequence from SingleChannelProxyBase. BeforeCall runs first, then a
 * loop repeats the request while OnExceptionCall approves a retry for the current count, and
 * AfterCall runs in a finally block. The result is returned only after an attempt succeeds. A
 * refused exception reaches the caller after AfterCall has run.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
	/// <summary>
	/// The class holds no fields of its own. BeforeCall, AfterCall, OnExceptionCall and CallMethod
	/// all come from the base.
	/// </summary>
	public class ITDCMouvementService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.ITDCMouvementService 
	{

#region Constructeurs
		/// <summary>
		/// Passes the caller, service provider and client context to the base unchanged.
		/// </summary>
		public ITDCMouvementService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) 
		{

		}
#endregion


		#region ITDCMouvementService Members

		public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMouvement>> ChargerListeMouvementTDCAvecEcheance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.FiltreTDCListeMvt filtre, System.Guid dossierId, Int32 domaineId, System.Boolean estPourEcranLettrage)
		{
				// Runs once per public call, before the first attempt rather than before each
				// retry. Its matching AfterCall is in the finally block below.
				this.BeforeCall("ChargerListeMouvementTDCAvecEcheance");

				// Number of failures already approved for retry. OnExceptionCall receives 0 on the
				// first failure, 1 on the second, and so on.
				int retry = 0;
                Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMouvement>> retourObjectProxyGeneration;
				try
				{
					// The loop can only exit through the break after a successful call or through
					// the rethrow, so the result is always assigned when it is returned.
					while (true)
					{
						try
						{
							#region Appel de la méthode de service
							// The wrappers are rebuilt on every attempt, in the interface's order
							// p0 to p3. The declared type is given explicitly rather than read
							// from the value, which may be null for filtre.
							SingleChannelCallParameter  retourObjectProxyGeneration_p0 = new SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.FiltreTDCListeMvt), SingleChannelCallParameterModifier.None);
							SingleChannelCallParameter  retourObjectProxyGeneration_p1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
							SingleChannelCallParameter  retourObjectProxyGeneration_p2 = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
							SingleChannelCallParameter  retourObjectProxyGeneration_p3 = new SingleChannelCallParameter(estPourEcranLettrage, typeof(System.Boolean), SingleChannelCallParameterModifier.None);
							// The method name is a plain string, so it must match the
							// ITDCMouvementService member exactly. The cast is inside the try, so
							// a result of another type goes through OnExceptionCall like any call
							// failure.
							retourObjectProxyGeneration = (Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMouvement>>) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.ITDCMouvementService), "ChargerListeMouvementTDCAvecEcheance", retourObjectProxyGeneration_p0, retourObjectProxyGeneration_p1, retourObjectProxyGeneration_p2, retourObjectProxyGeneration_p3);
							#endregion
							break;
						}
						catch (Exception ex)
						{
							// Example: the first attempt throws and OnExceptionCall(ex, 0) returns
							// true, so retry becomes 1 and the request is sent again. If that
							// attempt throws and OnExceptionCall(ex, 1) returns false, throw;
							// rethrows the second exception with its stack trace intact.
							if (this.OnExceptionCall(ex, retry))
								retry++;
							else
								throw;
						}
					}
				}
				finally
				{
					this.AfterCall("ChargerListeMouvementTDCAvecEcheance");
				}
				return retourObjectProxyGeneration;
		}

		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMontantEcheance> ChargerMontantsEchnances(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.FiltreTDCListeMvt filtre, System.Guid dossierId, Int32 domaineId)
		{
				// Uses the same sequence with three arguments. The name string keeps the spelling
				// ChargerMontantsEchnances, which must match the interface member.
				this.BeforeCall("ChargerMontantsEchnances");

				int retry = 0;
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMontantEcheance> retourObjectProxyGeneration;
				try
				{
					while (true)
					{
						try
						{
							#region Appel de la méthode de service
							SingleChannelCallParameter  retourObjectProxyGeneration_p0 = new SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.FiltreTDCListeMvt), SingleChannelCallParameterModifier.None);
							SingleChannelCallParameter  retourObjectProxyGeneration_p1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
							SingleChannelCallParameter  retourObjectProxyGeneration_p2 = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
							retourObjectProxyGeneration = (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMontantEcheance>) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.ITDCMouvementService), "ChargerMontantsEchnances", retourObjectProxyGeneration_p0, retourObjectProxyGeneration_p1, retourObjectProxyGeneration_p2);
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
					// Runs once, whether the last attempt succeeded or its exception is being
					// rethrown.
					this.AfterCall("ChargerMontantsEchnances");
				}
				return retourObjectProxyGeneration;
		}
			
		#endregion
	}
}
