/*
 * Three wrappers carry the same four operations, which save or load a file, and they share one
 * retry shape. Each method first calls BeforeCall with its own name and then loops on the call it
 * forwards. On a failure, OnExceptionCall gets the exception and the attempt index, and its answer
 * either starts another attempt or lets the exception be rethrown unchanged. AfterCall runs in a
 * finally block once per method call, however many attempts were made. The first two classes pass
 * the argument straight to InnerInterface, converting between the two service contracts in
 * opposite directions, while the third packs the argument and method name for CallMethod and casts
 * its result.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Exposes IInterfaceParametrageStreamingService by forwarding each call to an InnerInterface
	/// of the ForWCF contract held by ServiceProxyBase, passing the argument and result through
	/// untouched.
	/// </summary>
	public class InterfaceParametrageStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IInterfaceParametrageStreamingServiceDynamic_ForWCF> , IInterfaceParametrageStreamingService
	{
		/// <summary>
		/// All four arguments go to the base class only; the adapter keeps no state of its own.
		/// </summary>
		public InterfaceParametrageStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		/// <summary>
		/// Worked trace: the first attempt throws and OnExceptionCall(ex, 0) returns true, so the
		/// loop tries again. The second attempt throws and OnExceptionCall(ex, 1) returns false.
		/// That second exception is rethrown and AfterCall runs exactly once.
		/// </summary>
		public virtual RetourEnregistrerFichier EnregistrerFichierAide(ParamEnregistrerFichier paramEnregistrerFichierAide)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not called for this
			// call.
			this.BeforeCall("EnregistrerFichierAide");
			int retryCount = 0;
			RetourEnregistrerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.EnregistrerFichierAide(paramEnregistrerFichierAide);
						return retVal;
					}
					catch (Exception exception) {
						// The post-increment hands OnExceptionCall the number of earlier failures,
						// so the first failure sees 0; the loop ends on failure only when
						// OnExceptionCall returns false.
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							// A bare throw keeps the original stack trace of the failed attempt.
							throw;
						}
					}
				}
			}
			finally {
				// Runs after a return or a rethrow alike, and after any number of retries.
				this.AfterCall("EnregistrerFichierAide");
			}
		}
		/// <summary>
		/// Same retry shape as EnregistrerFichierAide; only the forwarded operation and the names
		/// given to BeforeCall and AfterCall differ.
		/// </summary>
		public virtual RetourEnregistrerFichier EnregistrerFichierPreTraitement(ParamEnregistrerFichier paramEnregistrerFichierPretraitement)
		{
			this.BeforeCall("EnregistrerFichierPreTraitement");
			int retryCount = 0;
			RetourEnregistrerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.EnregistrerFichierPreTraitement(paramEnregistrerFichierPretraitement);
						return retVal;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerFichierPreTraitement");
			}
		}
		/// <summary>
		/// Returns the loaded result exactly as InnerInterface gives it; a null result is passed on
		/// without any check.
		/// </summary>
		public virtual RetourChargerFichier ChargerFichierAide(ParamChargerFichier paramChargerFichierAide)
		{
			this.BeforeCall("ChargerFichierAide");
			int retryCount = 0;
			RetourChargerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.ChargerFichierAide(paramChargerFichierAide);
						return retVal;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerFichierAide");
			}
		}
		/// <summary>
		/// Each retry passes the same parameter object again, so if the inner call changes it
		/// before failing, the next attempt sees those changes.
		/// </summary>
		public virtual RetourChargerFichier ChargerFichierPreTraitement(ParamChargerFichier paramChargerFichierPreTraitement)
		{
			this.BeforeCall("ChargerFichierPreTraitement");
			int retryCount = 0;
			RetourChargerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.ChargerFichierPreTraitement(paramChargerFichierPreTraitement);
						return retVal;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerFichierPreTraitement");
			}
		}
	}
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Mirror of the first adapter: it exposes the ForWCF contract and forwards to an
	/// InnerInterface of IInterfaceParametrageStreamingService from StandardServiceStubBase. It
	/// declares no constructor, so only the implicit parameterless one exists.
	/// </summary>
	public class InterfaceParametrageStreamingService_Adapter : StandardServiceStubBase<IInterfaceParametrageStreamingService> , IInterfaceParametrageStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// BeforeCall, OnExceptionCall and AfterCall here are the ones StandardServiceStubBase
		/// provides, not those of ServiceProxyBase, so retry decisions follow that base class.
		/// </summary>
		public virtual RetourEnregistrerFichier EnregistrerFichierAide(ParamEnregistrerFichier paramEnregistrerFichierAide)
		{
			this.BeforeCall("EnregistrerFichierAide");
			int retryCount = 0;
			RetourEnregistrerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.EnregistrerFichierAide(paramEnregistrerFichierAide);
						return retVal;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerFichierAide");
			}
		}
		/// <summary>
		/// Identical flow to EnregistrerFichierAide above, differing only in the forwarded
		/// operation and the names passed to BeforeCall and AfterCall.
		/// </summary>
		public virtual RetourEnregistrerFichier EnregistrerFichierPreTraitement(ParamEnregistrerFichier paramEnregistrerFichierPretraitement)
		{
			this.BeforeCall("EnregistrerFichierPreTraitement");
			int retryCount = 0;
			RetourEnregistrerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.EnregistrerFichierPreTraitement(paramEnregistrerFichierPretraitement);
						return retVal;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerFichierPreTraitement");
			}
		}
		public virtual RetourChargerFichier ChargerFichierAide(ParamChargerFichier paramChargerFichierAide)
		{
			this.BeforeCall("ChargerFichierAide");
			int retryCount = 0;
			RetourChargerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.ChargerFichierAide(paramChargerFichierAide);
						return retVal;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerFichierAide");
			}
		}
		public virtual RetourChargerFichier ChargerFichierPreTraitement(ParamChargerFichier paramChargerFichierPreTraitement)
		{
			this.BeforeCall("ChargerFichierPreTraitement");
			int retryCount = 0;
			RetourChargerFichier retVal;
			try {
				for (;;) {
					try {
						retVal = InnerInterface.ChargerFichierPreTraitement(paramChargerFichierPreTraitement);
						return retVal;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerFichierPreTraitement");
			}
		}
	}
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Implements the service contract without an inner object: each method wraps its argument in a
	/// SingleChannelCallParameter and hands it to CallMethod along with the contract type and the
	/// method name as a string.
	/// </summary>
	public class IInterfaceParametrageStreamingService_Proxy : SingleChannelProxyBase , IInterfaceParametrageStreamingService
	{
		/// <summary>
		/// The caller, provider and context are all handed to SingleChannelProxyBase; nothing is
		/// stored here.
		/// </summary>
		public IInterfaceParametrageStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		/// <summary>
		/// The compiler does not tie the string passed to CallMethod to this method's name, so a
		/// rename must update that string by hand.
		/// </summary>
		public virtual RetourEnregistrerFichier EnregistrerFichierAide(ParamEnregistrerFichier paramEnregistrerFichierAide)
		{
			this.BeforeCall("EnregistrerFichierAide");
			int retryCount = 0;
			SingleChannelCallParameter __sourisP1__;
			RetourEnregistrerFichier __sourisRetVal__;
			try {
				for (;;) {
					try {
						// The parameter wrapper is rebuilt on each attempt; it records the
						// declared type ParamEnregistrerFichier rather than the argument's runtime
						// type, with None as its modifier.
						__sourisP1__ = new SingleChannelCallParameter(paramEnregistrerFichierAide, typeof(ParamEnregistrerFichier), SingleChannelCallParameterModifier.None);
						// The cast sits inside the try, so a result of the wrong type raises
						// InvalidCastException, which also goes through OnExceptionCall and may be
						// retried; a null result casts without error.
						__sourisRetVal__ = (RetourEnregistrerFichier)this.CallMethod(typeof(IInterfaceParametrageStreamingService), "EnregistrerFichierAide", new SingleChannelCallParameter[] { __sourisP1__ });
						return __sourisRetVal__;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerFichierAide");
			}
		}
		public virtual RetourEnregistrerFichier EnregistrerFichierPreTraitement(ParamEnregistrerFichier paramEnregistrerFichierPretraitement)
		{
			this.BeforeCall("EnregistrerFichierPreTraitement");
			int retryCount = 0;
			SingleChannelCallParameter __sourisP1__;
			RetourEnregistrerFichier __sourisRetVal__;
			try {
				for (;;) {
					try {
						__sourisP1__ = new SingleChannelCallParameter(paramEnregistrerFichierPretraitement, typeof(ParamEnregistrerFichier), SingleChannelCallParameterModifier.None);
						// The declared parameter type is ParamEnregistrerFichier, as for
						// EnregistrerFichierAide; only the method name string differs.
						__sourisRetVal__ = (RetourEnregistrerFichier)this.CallMethod(typeof(IInterfaceParametrageStreamingService), "EnregistrerFichierPreTraitement", new SingleChannelCallParameter[] { __sourisP1__ });
						return __sourisRetVal__;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerFichierPreTraitement");
			}
		}
		public virtual RetourChargerFichier ChargerFichierAide(ParamChargerFichier paramChargerFichierAide)
		{
			this.BeforeCall("ChargerFichierAide");
			int retryCount = 0;
			SingleChannelCallParameter __sourisP1__;
			RetourChargerFichier __sourisRetVal__;
			try {
				for (;;) {
					try {
						// ParamChargerFichier is given as the declared type for both load
						// operations.
						__sourisP1__ = new SingleChannelCallParameter(paramChargerFichierAide, typeof(ParamChargerFichier), SingleChannelCallParameterModifier.None);
						__sourisRetVal__ = (RetourChargerFichier)this.CallMethod(typeof(IInterfaceParametrageStreamingService), "ChargerFichierAide", new SingleChannelCallParameter[] { __sourisP1__ });
						return __sourisRetVal__;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ChargerFichierAide");
			}
		}
		public virtual RetourChargerFichier ChargerFichierPreTraitement(ParamChargerFichier paramChargerFichierPreTraitement)
		{
			this.BeforeCall("ChargerFichierPreTraitement");
			int retryCount = 0;
			SingleChannelCallParameter __sourisP1__;
			RetourChargerFichier __sourisRetVal__;
			try {
				for (;;) {
					try {
						__sourisP1__ = new SingleChannelCallParameter(paramChargerFichierPreTraitement, typeof(ParamChargerFichier), SingleChannelCallParameterModifier.None);
						// The one-element array matches the single argument of
						// ChargerFichierPreTraitement; a parameter added to the contract needs its
						// own entry here, in the same order.
						__sourisRetVal__ = (RetourChargerFichier)this.CallMethod(typeof(IInterfaceParametrageStreamingService), "ChargerFichierPreTraitement", new SingleChannelCallParameter[] { __sourisP1__ });
						return __sourisRetVal__;
					}
					catch (Exception exception) {
						if (this.OnExceptionCall(exception, retryCount++)) {
							continue;
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				// Runs once whether the loop returned a result or rethrew.
				this.AfterCall("ChargerFichierPreTraitement");
			}
		}
	}
}
