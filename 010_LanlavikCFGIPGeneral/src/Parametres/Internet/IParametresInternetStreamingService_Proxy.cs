/*
 * Forwards each operation of IParametresInternetStreamingService through a single-channel caller
 * by naming the interface method and wrapping its one argument, if any. All six methods share the
 * same shape. BeforeCall runs first, then CallMethod is retried for as long as OnExceptionCall
 * allows, and AfterCall runs once at the end whether the call succeeded or failed. If BeforeCall
 * itself throws, the try has not yet been entered, so AfterCall is skipped.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class IParametresInternetStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParametresInternetStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Holds no state of its own; the caller, service provider and client context all go to the
        /// base class.
        /// </summary>
        public IParametresInternetStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }
        
    	/// <summary>
    	/// Takes no argument, so CallMethod receives only the interface type and the method name
    	/// string, which must match the interface member exactly.
    	/// </summary>
    	public virtual ModeleMailStreamResponse ChargerModelesMail()
    	{
    	    BeforeCall("ChargerModelesMail");
    		// Counts failed attempts and is passed to OnExceptionCall, so the first failure is
    		// reported as 0.
    		int numTry = 0;
    		try
    		{
    			while (true)
    			{
    				try
    				{
    					// The cast sits inside the inner try, so a result of the wrong type is
    					// handled like any other failure and offered to OnExceptionCall.
    					return (ModeleMailStreamResponse)CallMethod(typeof(IParametresInternetStreamingService), "ChargerModelesMail"  );
    				}
    				catch (Exception ex)
    				{
    					// Example: the first attempt fails and OnExceptionCall(ex, 0) returns
    					// true, so numTry becomes 1 and the loop calls again. If the second
    					// attempt fails and OnExceptionCall(ex, 1) returns false, throw; rethrows
    					// ex with its stack trace. The loop ends only on a successful return or
    					// when OnExceptionCall returns false.
    					if (OnExceptionCall(ex, numTry))
    						numTry++;
    					else
    						throw;
    				}
    			}
    		}
    		finally
    		{
    			// Runs once per public call, not once per attempt, after either the return or the
    			// final rethrow.
    			AfterCall("ChargerModelesMail");
    		}
    	}
        
    	/// <summary>
    	/// Follows the same retry pattern as ChargerModelesMail, but with one wrapped argument.
    	/// </summary>
    	public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerModeleMail(ModeleMailStreamParameters parametreModele)
    	{
    	    BeforeCall("EnregistrerModeleMail");
    		int numTry = 0;
    		try
    		{
    			while (true)
    			{
    				try
    				{
    					// The declared parameter type is passed alongside the value, so the type
    					// is still known when parametreModele is null; the modifier is left at its
    					// default.
    					return (Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IParametresInternetStreamingService), "EnregistrerModeleMail" , new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreModele, typeof(ModeleMailStreamParameters), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier)))  ;
    				}
    				catch (Exception ex)
    				{
    					if (OnExceptionCall(ex, numTry))
    						numTry++;
    					else
    						throw;
    				}
    			}
    		}
    		finally
    		{
    			AfterCall("EnregistrerModeleMail");
    		}
    	}
        
    	/// <summary>
    	/// Identical to EnregistrerModeleMail except for the method name sent to CallMethod.
    	/// </summary>
    	public virtual Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerModeleMail(ModeleMailStreamParameters parametreModele)
    	{
    	    BeforeCall("SupprimerModeleMail");
    		int numTry = 0;
    		try
    		{
    			while (true)
    			{
    				try
    				{
    					return (Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IParametresInternetStreamingService), "SupprimerModeleMail" , new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreModele, typeof(ModeleMailStreamParameters), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier)))  ;
    				}
    				catch (Exception ex)
    				{
    					if (OnExceptionCall(ex, numTry))
    						numTry++;
    					else
    						throw;
    				}
    			}
    		}
    		finally
    		{
    			AfterCall("SupprimerModeleMail");
    		}
    	}
        
    	/// <summary>
    	/// Same no-argument pattern as ChargerModelesMail, returning SignatureMailStreamResponse.
    	/// </summary>
    	public virtual SignatureMailStreamResponse ChargerUtilisateurSignatureMail()
    	{
    	    BeforeCall("ChargerUtilisateurSignatureMail");
    		int numTry = 0;
    		try
    		{
    			while (true)
    			{
    				try
    				{
    					return (SignatureMailStreamResponse)CallMethod(typeof(IParametresInternetStreamingService), "ChargerUtilisateurSignatureMail"  );
    				}
    				catch (Exception ex)
    				{
    					if (OnExceptionCall(ex, numTry))
    						numTry++;
    					else
    						throw;
    				}
    			}
    		}
    		finally
    		{
    			AfterCall("ChargerUtilisateurSignatureMail");
    		}
    	}
        
    	/// <summary>
    	/// Wraps parametreSignature with its declared type SignatureMailStreamParameters.
    	/// </summary>
    	public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature)
    	{
    	    BeforeCall("EnregistrerUtilisateurSignatureMail");
    		int numTry = 0;
    		try
    		{
    			while (true)
    			{
    				try
    				{
    					return (Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IParametresInternetStreamingService), "EnregistrerUtilisateurSignatureMail" , new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreSignature, typeof(SignatureMailStreamParameters), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier)))  ;
    				}
    				catch (Exception ex)
    				{
    					if (OnExceptionCall(ex, numTry))
    						numTry++;
    					else
    						throw;
    				}
    			}
    		}
    		finally
    		{
    			AfterCall("EnregistrerUtilisateurSignatureMail");
    		}
    	}
        
    	/// <summary>
    	/// Identical to EnregistrerUtilisateurSignatureMail except for the method name string.
    	/// </summary>
    	public virtual Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature)
    	{
    	    BeforeCall("SupprimerUtilisateurSignatureMail");
    		int numTry = 0;
    		try
    		{
    			while (true)
    			{
    				try
    				{
    					return (Lanlavik.ServiceModel.Streaming.ResponseBase)CallMethod(typeof(IParametresInternetStreamingService), "SupprimerUtilisateurSignatureMail" , new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreSignature, typeof(SignatureMailStreamParameters), default(Lanlavik.ServiceModel.SingleChannelCallParameterModifier)))  ;
    				}
    				catch (Exception ex)
    				{
    					if (OnExceptionCall(ex, numTry))
    						numTry++;
    					else
    						throw;
    				}
    			}
    		}
    		finally
    		{
    			AfterCall("SupprimerUtilisateurSignatureMail");
    		}
    	}
    }
}
