/*
 * Implements the contract named ICollaborateurServiceDynamic_ForWCF by forwarding each call to an
 * ICollaborateurService held as InnerInterface by StandardServiceStubBase, the opposite direction
 * of the adapter above. Each method wraps the forward in BeforeCall and AfterCall, with the same
 * retry loop driven by OnExceptionCall and a counter that starts at zero for every call.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    using Lanlavik.ServiceModel;    
    using Lanlavik.Data;
    
    public class CollaborateurService_Adapter : StandardServiceStubBase<ICollaborateurService>, ICollaborateurServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Takes no arguments, so this class itself supplies nothing for InnerInterface to refer
        /// to.
        /// </summary>
        public CollaborateurService_Adapter()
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
                    // businessResult is assigned only by the inner call. If that call throws, the
                    // method never returns normally, so the out parameter need not be assigned on
                    // that path.
                    this.InnerInterface.EnregistrerCollaborateur(collaborateur, out businessResult);
                    // This return is the only normal exit from the endless loop, and the finally
                    // still calls AfterCall.
                    return;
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
                    // The loop ends only by this return or by a rethrow. When OnExceptionCall
                    // answers true, the whole inner call is repeated, so the inner operation may
                    // run more than once for a single caller request.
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
                // Runs after every outcome, including a rethrown exception, but not if BeforeCall
                // itself threw before the try.
                this.AfterCall("LireCollaborateurCommentaire");
            }
        }
    }
}
