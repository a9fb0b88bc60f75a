/*
 * Client-side implementation of IParamFeuilTrvStreamingService that sends each operation through
 * the single-channel base by interface type and operation name, not by a typed channel call. Each
 * of the seven methods has the same shape: BeforeCall with the operation name, then a retry loop.
 * The loop wraps the argument in a SingleChannelCallParameter, hands it to CallMethod and casts
 * the untyped result to the declared return type. AfterCall runs in a finally block. The class has
 * no fields, and OnExceptionCall decides whether to retry.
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
	/// Classe permettant d'appeler le service ParamFeuilTrvStreaming
	/// </summary>
	public class IParamFeuilTrvStreamingService_Proxy: SingleChannelProxyBase ,IParamFeuilTrvStreamingService
	{
		#region Constructeurs

		/// <summary>
		/// Caller, serviceProvider and clientContext are passed unchanged to
		/// SingleChannelProxyBase. The inherited CallMethod, BeforeCall, AfterCall and
		/// OnExceptionCall used below come from that base hierarchy.
		/// </summary>
		public IParamFeuilTrvStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
		: base(caller, serviceProvider, clientContext)
		{
		}

		#endregion
		#region Méthodes

		/// <summary>
		/// CallMethod returns an untyped object, which is cast to StreamResponse. The six methods
		/// below repeat this flow and differ only in operation name, argument type, parameter name
		/// and return type.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerVersionFeuilTrvDepuisIdFonctionnel(ParamFeuilTrvStreamingParametre parametre)
		{
			// BeforeCall sits outside the try/finally, so if it throws, AfterCall does not run.
			// Once the try is entered, AfterCall runs on both success and final failure.
			BeforeCall("ChargerVersionFeuilTrvDepuisIdFonctionnel");
			// Counts the retries already granted. It is passed to OnExceptionCall before being
			// incremented, so the first failure is reported with 0. Example: if OnExceptionCall
			// returns true for 0 and 1 and false for 2, the operation is attempted three times and
			// the third exception propagates.
			int RetryCount_ = 0;
			try
			{
				// The loop has no bound of its own; it ends only with a successful return or with
				// the rethrow when OnExceptionCall returns false.
				while (true)
				{
					try
					{
						// The call parameter is rebuilt inside the loop, so every attempt wraps
						// the same parametre anew. It is described by the declared type rather
						// than parametre.GetType(), and marked In.
						Lanlavik.ServiceModel.SingleChannelCallParameter parametreParameter_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParamFeuilTrvStreamingParametre), SingleChannelCallParameterModifier.In);
						// The operation name is a string literal, so renaming the method leaves
						// this value unchanged. The cast is inside the try, so a result of another
						// type raises an InvalidCastException that also goes through
						// OnExceptionCall.
						return (Lanlavik.ServiceModel.Streaming.StreamResponse)CallMethod(typeof(IParamFeuilTrvStreamingService), "ChargerVersionFeuilTrvDepuisIdFonctionnel", parametreParameter_);
					}
					catch (Exception Ex_)
					{
						// True means retry: the counter grows, and the loop rebuilds the parameter
						// and calls again. False rethrows with throw;, which keeps the original
						// exception and its stack trace.
						if (OnExceptionCall(Ex_, RetryCount_))
							RetryCount_++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once per public call, however many attempts were made.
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
						Lanlavik.ServiceModel.SingleChannelCallParameter parametreParameter_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParamFeuilTrvStreamingParametre), SingleChannelCallParameterModifier.In);
						return (Lanlavik.ServiceModel.Streaming.StreamResponse)CallMethod(typeof(IParamFeuilTrvStreamingService), "DupliquerFeuilleTravail", parametreParameter_);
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
						Lanlavik.ServiceModel.SingleChannelCallParameter parametreParameter_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParamFeuilTrvStreamingParametre), SingleChannelCallParameterModifier.In);
						return (Lanlavik.ServiceModel.Streaming.StreamResponse)CallMethod(typeof(IParamFeuilTrvStreamingService), "ChargerFeuilTrvVersionTableur", parametreParameter_);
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
						Lanlavik.ServiceModel.SingleChannelCallParameter parametreParameter_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(EntetePiedPageParameterStreaming), SingleChannelCallParameterModifier.In);
						return (Lanlavik.ServiceModel.Streaming.StreamResponse)CallMethod(typeof(IParamFeuilTrvStreamingService), "ChargerEnteteEtPiedPageImpressionClasseur", parametreParameter_);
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
		/// This method and the two after it take StreamParameters and cast the result to
		/// ResponseBase instead of StreamResponse.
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
						Lanlavik.ServiceModel.SingleChannelCallParameter parametreParameter_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), SingleChannelCallParameterModifier.In);
						return (Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IParamFeuilTrvStreamingService), "AjouterTableur", parametreParameter_);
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
						Lanlavik.ServiceModel.SingleChannelCallParameter parametreParameter_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), SingleChannelCallParameterModifier.In);
						return (Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IParamFeuilTrvStreamingService), "EnregistrerClasseurAvecDicos", parametreParameter_);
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
						Lanlavik.ServiceModel.SingleChannelCallParameter paramStreamParameter_ = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramStream, typeof(Lanlavik.ServiceModel.Streaming.StreamParameters), SingleChannelCallParameterModifier.In);
						return (Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IParamFeuilTrvStreamingService), "EnregistrerFeuilTrvAvecActivation", paramStreamParameter_);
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
				AfterCall("EnregistrerFeuilTrvAvecActivation");
			}
		}
		#endregion
	}
}
