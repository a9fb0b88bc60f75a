/*
 * Exposes the IParamFeuilTrvStreamingService contract to callers by forwarding each of its seven
 * operations to InnerInterface, which comes from
 * ServiceProxyBase<IParamFeuilTrvStreamingServiceDynamic_ForWCF>. Arguments and results pass
 * through unchanged, with no SingleChannelCallParameter wrapping and no cast. Each method keeps
 * the same sequence as the single-channel proxy: BeforeCall, a retry loop governed by
 * OnExceptionCall, then AfterCall in finally. A retry therefore sends the same argument object
 * again.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente la classe Proxy du service ParamFeuilTrvStreaming pour l'injection
	/// </summary>
	public class ParamFeuilTrvStreamingServiceDynamic_ForWCF_Adapter: ServiceProxyBase<IParamFeuilTrvStreamingServiceDynamic_ForWCF>, IParamFeuilTrvStreamingService
	{
		#region Constructeurs

		/// <summary>
		/// The endpoint configuration name, wcfFileConfig, the client context and the service
		/// provider all go to the base. This class keeps no fields of its own.
		/// </summary>
		public ParamFeuilTrvStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#endregion
		#region Méthodes

		/// <summary>
		/// Same bracket as the other methods: BeforeCall first, AfterCall in finally, with
		/// OnExceptionCall deciding after each failed attempt.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerVersionFeuilTrvDepuisIdFonctionnel(ParamFeuilTrvStreamingParametre parametre)
		{
			BeforeCall("ChargerVersionFeuilTrvDepuisIdFonctionnel");
			int RetryCount_ = 0;
			try
			{
				while (true)
				{
					try
					{
						// Both the call and its result pass straight through. Any exception from
						// InnerInterface is caught below and judged by OnExceptionCall.
						return InnerInterface.ChargerVersionFeuilTrvDepuisIdFonctionnel(parametre);
					}
					catch (Exception Ex_)
					{
						// On retry, the same parametre instance goes to InnerInterface again.
						// RetryCount_ is 0 at the first failure, so a true answer for 0 and a
						// false one for 1 gives two attempts.
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerVersionFeuilTrvDepuisIdFonctionnel");
			}
		}
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse DupliquerFeuilleTravail(ParamFeuilTrvStreamingParametre parametre)
		{
			BeforeCall("DupliquerFeuilleTravail");
			int RetryCount_ = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.DupliquerFeuilleTravail(parametre);
					}
					catch (Exception Ex_)
					{
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DupliquerFeuilleTravail");
			}
		}
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerFeuilTrvVersionTableur(ParamFeuilTrvStreamingParametre parametre)
		{
			BeforeCall("ChargerFeuilTrvVersionTableur");
			int RetryCount_ = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ChargerFeuilTrvVersionTableur(parametre);
					}
					catch (Exception Ex_)
					{
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerFeuilTrvVersionTableur");
			}
		}
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerEnteteEtPiedPageImpressionClasseur(EntetePiedPageParameterStreaming parametre)
		{
			BeforeCall("ChargerEnteteEtPiedPageImpressionClasseur");
			int RetryCount_ = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ChargerEnteteEtPiedPageImpressionClasseur(parametre);
					}
					catch (Exception Ex_)
					{
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerEnteteEtPiedPageImpressionClasseur");
			}
		}
		/// <summary>
		/// From here on, each method takes StreamParameters and returns ResponseBase, both
		/// forwarded as they are.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase AjouterTableur(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
		{
			BeforeCall("AjouterTableur");
			int RetryCount_ = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.AjouterTableur(parametre);
					}
					catch (Exception Ex_)
					{
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("AjouterTableur");
			}
		}
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerClasseurAvecDicos(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
		{
			BeforeCall("EnregistrerClasseurAvecDicos");
			int RetryCount_ = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerClasseurAvecDicos(parametre);
					}
					catch (Exception Ex_)
					{
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerClasseurAvecDicos");
			}
		}
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerFeuilTrvAvecActivation(Lanlavik.ServiceModel.Streaming.StreamParameters paramStream)
		{
			BeforeCall("EnregistrerFeuilTrvAvecActivation");
			int RetryCount_ = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerFeuilTrvAvecActivation(paramStream);
					}
					catch (Exception Ex_)
					{
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Ends the call once, after the last attempt, whether
				// EnregistrerFeuilTrvAvecActivation returned or threw.
				AfterCall("EnregistrerFeuilTrvAvecActivation");
			}
		}
		#endregion
	}
}
