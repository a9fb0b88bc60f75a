/*
 * Exposes the ICollaborateurService operations by forwarding each one to the InnerInterface
 * supplied by ServiceProxyBase, which is typed by the other contract. Every method follows the
 * same sequence. It calls BeforeCall with the operation name, then runs a loop that tries the
 * inner call and asks OnExceptionCall whether to try again, and it calls AfterCall in a finally
 * block. The retry counter is local to each call, so this class shares no retry state between
 * calls.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    using Lanlavik.ServiceModel;    
    using Lanlavik.Data;

    public class CollaborateurServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICollaborateurServiceDynamic_ForWCF>, ICollaborateurService
    {
        
        /// <summary>
        /// All four arguments go unchanged to the base constructor, and this class keeps no state
        /// of its own.
        /// </summary>
        public CollaborateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual void EnregistrerCollaborateur(Collaborateur collaborateur, out BusinessResult businessResult)
        {
            // BeforeCall comes before the try, so if it throws, AfterCall is not run for this
            // call.
            this.BeforeCall("EnregistrerCollaborateur");
            try
            {
            int _exceptionCounter = 0;
            for(;;)
            {
                try
                {
                    this.InnerInterface.EnregistrerCollaborateur(collaborateur, out businessResult);
                    return;
                }
                catch (System.Exception _ex)
                {
                    // OnExceptionCall gets the exception and the number of failures already
                    // retried: true loops for another attempt, false rethrows. For example, if it
                    // answers true for counters 0 and 1 and false for 2, there are three attempts
                    // and the third exception reaches the caller.
                    if (this.OnExceptionCall(_ex, _exceptionCounter))
                    {
                        _exceptionCounter++;
                        
                    }
                    else
                    {
                        // A bare throw rethrows the exception caught in this attempt and keeps its
                        // stack trace.
                        throw;
                    }
                }
            }
        }
            finally
            {
                // Runs once per public call, whatever the number of attempts or the outcome.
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
                    return this.InnerInterface.LireListeCollaborateur();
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
                    return this.InnerInterface.LireCollaborateurCommentaire(collaborateurId);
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
                this.AfterCall("LireCollaborateurCommentaire");
            }
        }
    }
}
