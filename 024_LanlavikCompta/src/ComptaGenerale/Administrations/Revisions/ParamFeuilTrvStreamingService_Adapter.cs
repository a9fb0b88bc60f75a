/*
 * Serves the IParamFeuilTrvStreamingServiceDynamic_ForWCF contract by forwarding each of its seven
 * operations to InnerInterface, which comes from
 * StandardServiceStubBase<IParamFeuilTrvStreamingService>. It is the mirror of the WCF adapter
 * that implements IParamFeuilTrvStreamingService on top of the Dynamic_ForWCF contract. Arguments
 * and results pass through unchanged. Each call is bracketed by BeforeCall and AfterCall, and
 * OnExceptionCall chooses between a retry and a rethrow.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente la classe Proxy du service ParamFeuilTrvStreaming
	/// </summary>
	public class ParamFeuilTrvStreamingService_Adapter: StandardServiceStubBase<IParamFeuilTrvStreamingService>, IParamFeuilTrvStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// No constructor is declared, so the language supplies a public parameterless one that
		/// calls the parameterless base constructor. How InnerInterface gets its value is left to
		/// StandardServiceStubBase.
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
						// Returns the implementation's result as is. A failure here is passed to
						// OnExceptionCall with the current RetryCount_, starting at 0.
						return InnerInterface.ChargerVersionFeuilTrvDepuisIdFonctionnel(parametre);
					}
					catch (Exception Ex_)
					{
						// True calls InnerInterface again with the same parametre. False rethrows
						// the original exception, and AfterCall in the finally runs before it
						// leaves this stub.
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
		/// From here on, the argument type is StreamParameters and the return type is ResponseBase;
		/// both pass through without conversion.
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
				// Reached once per call, on both the return path and the rethrow path.
				AfterCall("EnregistrerFeuilTrvAvecActivation");
			}
		}
	}
}
