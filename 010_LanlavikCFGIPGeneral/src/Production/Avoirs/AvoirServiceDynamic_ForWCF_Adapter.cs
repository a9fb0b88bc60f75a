/*
 * Implements IAvoirService on top of a proxy whose inner contract is IAvoirServiceDynamic_ForWCF.
 * Each of the five operations is passed to InnerInterface with the same arguments, and its result
 * is returned unchanged. Every method follows the same bracket. BeforeCall runs with the operation
 * name. A loop then calls the inner contract and hands any exception, with the zero-based attempt
 * index, to OnExceptionCall, which either allows another attempt or lets the exception be
 * rethrown. AfterCall, with the same name, runs once in a finally block whether the call returned
 * or threw.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;


namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// The base type supplies InnerInterface and the BeforeCall, AfterCall and OnExceptionCall
    /// hooks; this class adds only the forwarding for each operation.
    /// </summary>
    public class AvoirServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IAvoirServiceDynamic_ForWCF>,IAvoirService 
    {
        /// <summary>
        /// All four arguments go straight to the base constructor, and the class declares no fields
        /// of its own.
        /// </summary>
        public AvoirServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}

        
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir> LireParId(Guid id) {
            // BeforeCall runs once per public call, outside the retry loop, so retries do not
            // repeat it.
            this.BeforeCall("LireParId");
            int i;
            try {
                i = 0;
                // The loop has no exit of its own. It ends when the inner call returns, or when
                // OnExceptionCall returns false and the exception is rethrown. Example: if
                // attempts 0 and 1 throw and OnExceptionCall returns true for both, attempt 2 runs
                // with i = 2.
                while (true)
                {
	                try
	                {
	                	return InnerInterface.LireParId(id);
	                }
	                catch (Exception __ex)
	                { 
		                // When OnExceptionCall returns false, the bare throw below passes the
		                // original exception and its stack trace to the caller.
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                // Runs exactly once per public call, after the last attempt, including when the
                // exception escapes.
                this.AfterCall("LireParId");
            }
        }
        
        /// <summary>
        /// The Guid list is passed on as the same reference, and an empty or null list is forwarded
        /// without any check here.
        /// </summary>
        public virtual BusinessResult<List<Lanlavik.CFGIP.General.Production.Avoirs.Avoir>> LireListe(List<Guid> criteres) {
            this.BeforeCall("LireListe");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.LireListe(criteres);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("LireListe");
            }
        }
        
        /// <summary>
        /// The caller's Avoir object is sent to the inner contract, and on a retry the same object
        /// is sent again.
        /// </summary>
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.Avoir avoir) {
            this.BeforeCall("Enregistrer");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.Enregistrer(avoir);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("Enregistrer");
            }
        }
        
        /// <summary>
        /// Supprimer and Verrouiller return the non-generic BusinessResult and otherwise follow the
        /// same pattern.
        /// </summary>
        public virtual BusinessResult Supprimer(Guid id) {
            this.BeforeCall("Supprimer");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.Supprimer(id);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("Supprimer");
            }
        }
        
        public virtual BusinessResult Verrouiller(Guid id) {
            this.BeforeCall("Verrouiller");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.Verrouiller(id);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("Verrouiller");
            }
        }
        
    }
}
