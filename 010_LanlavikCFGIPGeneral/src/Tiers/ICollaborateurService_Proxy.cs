/*
 * Sends each ICollaborateurService call through CallMethod from SingleChannelProxyBase. Arguments
 * are wrapped in SingleChannelCallParameter objects, and the returned object is cast to the
 * method's result type. The out result of EnregistrerCollaborateur travels as a parameter marked
 * Out and is read back from that parameter after the call, not from a return value. Each method
 * uses the same sequence as the client proxy: BeforeCall, a retry loop decided by OnExceptionCall,
 * and AfterCall in a finally block.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    using Lanlavik.ServiceModel;    
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    
    public class ICollaborateurService_Proxy : SingleChannelProxyBase, ICollaborateurService
    {
        
        public ICollaborateurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }


        
        public virtual void EnregistrerCollaborateur(Collaborateur collaborateur, out BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerCollaborateur");
            try
            {
                int _exceptionCounter = 0;
                for(;;)
                {
                    try
                    {
                        // An out parameter cannot be read before it is assigned, and the next
                        // lines read it to build the wrapper, so it is set to default first. This
                        // repeats on every attempt.
                        businessResult = default(BusinessResult);
                        SingleChannelCallParameter _collaborateur = new SingleChannelCallParameter(collaborateur, typeof(Collaborateur));
                        // Flagged with SingleChannelCallParameterModifier.Out. The default value
                        // passed in only fills the wrapper until the call completes.
                        SingleChannelCallParameter _businessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The return value of CallMethod is ignored because this method returns
                        // void. The result is taken from _businessResult instead.
                        this.CallMethod(typeof(ICollaborateurService), "EnregistrerCollaborateur", _collaborateur, _businessResult);
                        // Cast back from the wrapper's Value after the call. If the call throws,
                        // this line is skipped and the caught exception decides between retry and
                        // rethrow.
                        businessResult = ((BusinessResult)(_businessResult.Value));
                        return;
                    }
                    catch (System.Exception _ex)
                    {
                        // A true answer starts the next attempt, which resets businessResult and
                        // rebuilds both parameters before calling again.
                        if (this.OnExceptionCall(_ex, _exceptionCounter))
                        {
                            _exceptionCounter++;
                            
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCollaborateur");
            }
        }
        
        public virtual BusinessResult<IEnumerable<Collaborateur>> LireListeCollaborateur()
        {
            this.BeforeCall("LireListeCollaborateur");
            try
            {
            int _exceptionCounter = 0;
            for(;;)
            {
                try
                {
                    // There are no arguments, and the object from CallMethod is cast to the
                    // declared result type. A cast failure is handled like any other exception in
                    // this try.
                    return ((BusinessResult<IEnumerable<Collaborateur>>)(this.CallMethod(typeof(ICollaborateurService), "LireListeCollaborateur")));
                }
                catch (System.Exception _ex)
                {
                    if (this.OnExceptionCall(_ex, _exceptionCounter))
                    {
                        _exceptionCounter++;
                        
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }
            finally
            {
                this.AfterCall("LireListeCollaborateur");
            }
        }
        
        public virtual BusinessResult<string> LireCollaborateurCommentaire(System.Guid collaborateurId)
        {
            this.BeforeCall("LireCollaborateurCommentaire");
            try
            {
                int _exceptionCounter = 0;
                for(;;)
                {
                    try
                    {
                        SingleChannelCallParameter _collaborateurId = new SingleChannelCallParameter(collaborateurId, typeof(System.Guid));
                        // The Guid is wrapped with its declared type, and the result is cast to
                        // BusinessResult<string>.
                        return ((BusinessResult<string>)(this.CallMethod(typeof(ICollaborateurService), "LireCollaborateurCommentaire", _collaborateurId)));
                    }
                    catch (System.Exception _ex)
                    {
                        if (this.OnExceptionCall(_ex, _exceptionCounter))
                        {
                            _exceptionCounter++;
                            
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once, after the last attempt, whether it returned or rethrew.
                this.AfterCall("LireCollaborateurCommentaire");
            }
        }
    }
}
