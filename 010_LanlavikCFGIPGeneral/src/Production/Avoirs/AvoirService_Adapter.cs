/*
 * Exposes an IAvoirService implementation under the IAvoirServiceDynamic_ForWCF contract, which
 * mirrors the proxy-side adapter. It is built on StandardServiceStubBase<IAvoirService>, whose
 * InnerInterface receives every call with unchanged arguments. Each of the five operations places
 * the forwarded call between BeforeCall and AfterCall, named after the operation. Failures are
 * routed through OnExceptionCall, which receives the exception and the attempt count and either
 * allows another attempt or lets the exception propagate unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;


namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// No constructor is declared, so the compiler-provided default constructor calls the base
    /// type's parameterless constructor. How InnerInterface gets its target is left to the base.
    /// </summary>
    public class AvoirService_Adapter : StandardServiceStubBase<IAvoirService>, IAvoirServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// A returned BusinessResult is passed back without being examined; only a thrown exception
        /// reaches OnExceptionCall.
        /// </summary>
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir> LireParId(Guid id) {
            this.BeforeCall("LireParId");
            int i;
            try {
                i = 0;
                // i counts failed attempts, starting at 0 for the first, and grows only when
                // OnExceptionCall approves another try.
                while (true)
                {
	                try
	                {
	                	return InnerInterface.LireParId(id);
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
                // Placed in finally so that the AfterCall paired with the BeforeCall above runs
                // both on success and when the exception is rethrown.
                this.AfterCall("LireParId");
            }
        }
        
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
        /// On a retry, the same Avoir reference is passed again.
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
        
        /// <summary>
        /// Like Supprimer, this returns the non-generic BusinessResult from the wrapped service.
        /// </summary>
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
