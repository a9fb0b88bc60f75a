/*
 * Client-side implementation of IAvoirService that performs each operation through
 * SingleChannelProxyBase.CallMethod. The operation is identified by the IAvoirService type and by
 * the method name as a string. Every method wraps its single argument in a
 * SingleChannelCallParameter together with the argument's declared type, calls CallMethod, and
 * casts the returned object to the operation's BusinessResult type. Calls are bracketed by
 * BeforeCall and AfterCall. Exceptions from the call or from the cast go to OnExceptionCall with
 * the attempt index, which decides whether to make another attempt.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;


namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    public class IAvoirService_Proxy : SingleChannelProxyBase,IAvoirService 
    {
        /// <summary>
        /// The caller, service provider and client context all go to the base constructor, and the
        /// class stores nothing itself.
        /// </summary>
        public IAvoirService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir> LireParId(Guid id) {
            this.BeforeCall("LireParId");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
				        // The type comes from the parameter's declared type rather than from the
				        // value, so it is known even when the value is null. The parameter object
				        // is rebuilt on each attempt.
				        SingleChannelCallParameter __p_param_0 = new SingleChannelCallParameter(id, typeof(Guid));
	                	// The operation name string must equal the IAvoirService method name
	                	// exactly, so the string and the interface method must be renamed
	                	// together. The cast sits inside the try, so an unexpected result type
	                	// raises an InvalidCastException, which is handed to OnExceptionCall like
	                	// any other failure.
	                	return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir>)CallMethod(typeof(IAvoirService), "LireParId", __p_param_0);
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
				        // List<Guid> is given as the type even when the list is null or empty, and
				        // the list itself is wrapped as it is.
				        SingleChannelCallParameter __p_param_0 = new SingleChannelCallParameter(criteres, typeof(List<Guid>));
	                	return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Avoirs.Avoir>>)CallMethod(typeof(IAvoirService), "LireListe", __p_param_0);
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
        
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.Avoir avoir) {
            this.BeforeCall("Enregistrer");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
				        // typeof(Avoir) is used whatever the runtime type of the argument, so a
				        // subclass instance is still described as Avoir.
				        SingleChannelCallParameter __p_param_0 = new SingleChannelCallParameter(avoir, typeof(Avoir));
	                	return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir>)CallMethod(typeof(IAvoirService), "Enregistrer", __p_param_0);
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
				        SingleChannelCallParameter __p_param_0 = new SingleChannelCallParameter(id, typeof(Guid));
	                	// Casts to the non-generic BusinessResult; a null returned by CallMethod
	                	// passes the cast and is returned as null.
	                	return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IAvoirService), "Supprimer", __p_param_0);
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
				        SingleChannelCallParameter __p_param_0 = new SingleChannelCallParameter(id, typeof(Guid));
	                	return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IAvoirService), "Verrouiller", __p_param_0);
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
