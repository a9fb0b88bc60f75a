/*
 * Wraps the IDevisesService and IDevisesStreamingService contracts so that each call is bracketed,
 * retried and passed on to another layer. Every public method has the same frame: BeforeCall with
 * the member name, a loop that repeats the call for as long as OnExceptionCall allows, and
 * AfterCall in a finally block. IDevisesService_Proxy and IDevisesStreamingService_Proxy pack
 * their arguments into typed parameter arrays and dispatch by interface type and member name
 * through CallMethod, then cast the returned object back to the contract's result type. The two
 * streaming adapters call an InnerInterface directly, and they face opposite ways: one builds
 * IDevisesStreamingService on top of IDevisesStreamingServiceDynamic_ForWCF, and the other builds
 * the _ForWCF interface on top of IDevisesStreamingService.
 */
namespace Lanlavik.CFGIP.General.Production.Devises
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;


    
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Implements IDevisesService by dispatching by name through SingleChannelProxyBase. The class
    /// declares no fields, so its only state is what the constructor hands to the base class.
    /// </summary>
    public class IDevisesService_Proxy : SingleChannelProxyBase, IDevisesService, IServiceBase
    {
        
        /// <summary>
        /// Keeps nothing locally. The caller, service provider and client context go straight to
        /// SingleChannelProxyBase, and every later CallMethod, BeforeCall and AfterCall in this
        /// class runs against that base state.
        /// </summary>
        public IDevisesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        #region IDevisesService Membres
        
        /// <summary>
        /// This member takes no arguments, so it uses the CallMethod form without a parameter
        /// array. The returned object is cast to BusinessResult&lt;string&gt; with no further
        /// processing.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.String> LireDeviseParDefaut()
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall does not run for this
            // call. Once BeforeCall returns, AfterCall runs exactly once, however many attempts
            // the loop makes and whether the call ends in a result or an exception.
            this.BeforeCall("LireDeviseParDefaut");
            try
            {
                // Holds the number of retries already made. The first failure reaches
                // OnExceptionCall with 0 and the second with 1. Example: if OnExceptionCall
                // answers true, true, then false, the call is attempted three times and the third
                // exception propagates.
                int retryCount = 0;
                // The loop ends only through the return on success or the rethrow. Nothing else
                // bounds it, so the limit on attempts comes entirely from OnExceptionCall.
                while (true)
                {
                     try
                    {
                     
                         // The cast is inside the try, so a result of the wrong runtime type
                         // raises InvalidCastException here. That exception goes to
                         // OnExceptionCall like any call failure and may be retried.
                         return ((Lanlavik.Data.BusinessResult<System.String>)(this.CallMethod(typeof(IDevisesService), "LireDeviseParDefaut")));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall receives the count before it is incremented. It
                        // therefore sees how many retries have already happened, not which attempt
                        // has just failed.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
                         }
                        else
                        {
                             // A bare throw rethrows the same exception object with its original
                             // stack trace, so callers see the failure from the last attempt
                             // unwrapped.
                             throw;
                        }
                    }
                }
            }
            finally
            {
                // This must use the same name string as the BeforeCall above, so that the pair
                // brackets one logical call, retries included.
                this.AfterCall("LireDeviseParDefaut");
            }
        }
        
        /// <summary>
        /// Sends a single string argument. A null idDevise is still wrapped in a parameter carrying
        /// its declared type, so the callee receives the type even when there is no value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> LireDevise(System.String idDevise)
        {
            this.BeforeCall("LireDevise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         // The argument array and parameter array are rebuilt inside the inner try
                         // on each attempt. A retry therefore sends the same argument references
                         // again, not copies taken before the first attempt.
                         object[] inValues = new object[] { idDevise};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[1];
                         // The declared type comes from typeof on the interface's parameter type,
                         // not from the value's GetType(), which is why a null argument still has
                         // a type. The None modifier means nothing is read back from the parameter
                         // after the call.
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         // The member name is a plain string. It must match the IDevisesService
                         // member exactly, and renaming the interface member without changing this
                         // string fails only at run time.
                         return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise>)(this.CallMethod(typeof(IDevisesService), "LireDevise", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireDevise");
            }
        }
        
        /// <summary>
        /// Passes the whole list as one parameter rather than one parameter per element. The result
        /// wraps a List&lt;Devise&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.Devise>> LireListeDevise(System.Collections.Generic.IList<System.String> listeIdDevise)
        {
            this.BeforeCall("LireListeDevise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { listeIdDevise};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[1];
                         // Records IList<string> as the declared type even when the caller passes
                         // a List<string> or an array, so the parameter describes the contract
                         // rather than the concrete collection.
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.Collections.Generic.IList<System.String>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.Devise>>)(this.CallMethod(typeof(IDevisesService), "LireListeDevise", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireListeDevise");
            }
        }
        
        /// <summary>
        /// Takes two parameters, and their array positions must follow the interface's parameter
        /// order: idDevise at index 0, idEntreprise at index 1.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> LireDeviseEntreprise(System.String idDevise, System.Guid idEntreprise)
        {
            this.BeforeCall("LireDeviseEntreprise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         // The Guid is a value type, so it is boxed into the argument array. It is
                         // sent exactly as given, with no check on its value at this layer.
                         object[] inValues = new object[] { idDevise, idEntreprise};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[2];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>)(this.CallMethod(typeof(IDevisesService), "LireDeviseEntreprise", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireDeviseEntreprise");
            }
        }
        
        /// <summary>
        /// The two lists are sent side by side. Nothing here checks that they are non-null or of
        /// equal length, so any pairing between them is left to the callee.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>> LireListeDeviseEntreprise(System.Collections.Generic.IList<System.String> listeIdDevise, System.Collections.Generic.IList<System.Guid> listeIdEntreprise)
        {
            this.BeforeCall("LireListeDeviseEntreprise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { listeIdDevise, listeIdEntreprise};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[2];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.Collections.Generic.IList<System.String>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.Collections.Generic.IList<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>>)(this.CallMethod(typeof(IDevisesService), "LireListeDeviseEntreprise", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireListeDeviseEntreprise");
            }
        }
        
        /// <summary>
        /// Sends only the Guid and expects back a list of DeviseEntreprise. An empty or missing
        /// result is whatever the callee's BusinessResult carries, with no handling here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>> LireToutesDeviseEntreprise(System.Guid idEntreprise)
        {
            this.BeforeCall("LireToutesDeviseEntreprise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { idEntreprise};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[1];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>>)(this.CallMethod(typeof(IDevisesService), "LireToutesDeviseEntreprise", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireToutesDeviseEntreprise");
            }
        }
        
        /// <summary>
        /// Sends three IList&lt;DeviseEntreprise&gt; arguments in signature order. The result is
        /// the non-generic BusinessResult, so no payload type is cast. If OnExceptionCall allows a
        /// retry, the whole save is sent again with the same three lists.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreDeviseEntreprise(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseAjoutee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseModifiee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseSupprimee)
        {
            this.BeforeCall("EnregistreDeviseEntreprise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[3];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[2] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[2], typeof(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         // The index order of the three lists is the only thing that tells the
                         // callee which list is which, since all three share one declared type.
                         return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IDevisesService), "EnregistreDeviseEntreprise", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("EnregistreDeviseEntreprise");
            }
        }
        
        /// <summary>
        /// Has the same parameter layout as EnregistreDeviseEntreprise and differs only in the
        /// member name string. Swapping the two strings would silently route to the other
        /// operation, because the parameter arrays are indistinguishable.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreDevisesEntreprisePourTouteEntreprises(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseAjoutee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseModifiee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseSupprimee)
        {
            this.BeforeCall("EnregistreDevisesEntreprisePourTouteEntreprises");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[3];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[2] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[2], typeof(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         // The cast to the non-generic BusinessResult succeeds for any object of
                         // that type or of a type derived from it.
                         return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IDevisesService), "EnregistreDevisesEntreprisePourTouteEntreprises", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("EnregistreDevisesEntreprisePourTouteEntreprises");
            }
        }
        
        /// <summary>
        /// Sends one string argument and returns a list of TauxConversion wrapped in
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.TauxConversion>> LireListeTauxConversion(System.String deviseDepart)
        {
            this.BeforeCall("LireListeTauxConversion");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { deviseDepart};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[1];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.TauxConversion>>)(this.CallMethod(typeof(IDevisesService), "LireListeTauxConversion", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireListeTauxConversion");
            }
        }
        
        /// <summary>
        /// Both parameters are declared as string, so putting them at the wrong index still
        /// type-checks and would send the pair reversed.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxConversion> LireTauxConversion(System.String deviseDepart, System.String deviseArrivee)
        {
            this.BeforeCall("LireTauxConversion");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { deviseDepart, deviseArrivee};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[2];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxConversion>)(this.CallMethod(typeof(IDevisesService), "LireTauxConversion", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireTauxConversion");
            }
        }
        
        /// <summary>
        /// Takes four parameters of four different kinds: two strings, a DateTime and an enum. The
        /// result type is TauxBancaireFiscal, unlike the TauxConversion returned by the two rate
        /// reads above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> LireTauxConversionApplicable(System.String deviseDepart, System.String deviseArrivee, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux)
        {
            this.BeforeCall("LireTauxConversionApplicable");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { deviseDepart, deviseArrivee, dateReference, typeTaux};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[4];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         // The DateTime is boxed whole, so its Kind travels with it. Nothing here
                         // converts it between local time and UTC.
                         parameters[2] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[2], typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         // The enum is declared with its own enum type rather than as an integer,
                         // so the callee sees the TypeTauxConversion value as given.
                         parameters[3] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[3], typeof(Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal>)(this.CallMethod(typeof(IDevisesService), "LireTauxConversionApplicable", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireTauxConversionApplicable");
            }
        }
        
        /// <summary>
        /// Uses the same two-parameter layout as LireDeviseEntreprise but casts the result to
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> ExisteDeviseEntreprise(System.String idDevise, System.Guid idEntreprise)
        {
            this.BeforeCall("ExisteDeviseEntreprise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { idDevise, idEntreprise};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[2];
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(IDevisesService), "ExisteDeviseEntreprise", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                // Runs even when the rethrow above leaves the method, so every BeforeCall in this
                // method is paired with an AfterCall.
                this.AfterCall("ExisteDeviseEntreprise");
            }
        }
        #endregion
    }

    #region DevisesStreamingService
    /// <summary>
    /// Implements IDevisesStreamingService by forwarding to an InnerInterface of type
    /// IDevisesStreamingServiceDynamic_ForWCF, supplied by ServiceProxyBase. Its constructor passes
    /// an endpoint configuration name and a configuration file argument to the base.
    /// </summary>
    public class DevisesStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDevisesStreamingServiceDynamic_ForWCF>, IDevisesStreamingService, IServiceBase
    {
        /// <summary>
        /// Constructeur pour DevisesStreamingServiceDynamic_ForWCF_Adapter.
        /// </summary>
        public DevisesStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        #region IDevisesStreamingService Membres
        
        /// <summary>
        /// Calls InnerInterface directly, without a parameter array or name-based dispatch. A
        /// signature mismatch between the two interfaces is therefore caught at compile time.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerTauxConversion(ImportTauxBancaireFiscalStreamParameters streamParameters)
        {
            this.BeforeCall("EnregistrerTauxConversion");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                     
                         // A retry passes the same streamParameters instance again, so any state
                         // it picked up during the failed attempt is carried into the next one.
                         return this.InnerInterface.EnregistrerTauxConversion(streamParameters);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                // Brackets the direct forward the same way the name-based proxies do, using the
                // same member name string as BeforeCall.
                this.AfterCall("EnregistrerTauxConversion");
            }
        }
        #endregion
    }

    /// <summary>
    /// The mirror of the adapter above: it exposes IDevisesStreamingServiceDynamic_ForWCF over an
    /// IDevisesStreamingService held by StandardServiceStubBase. It declares no constructor, so how
    /// InnerInterface gets set is left to the base.
    /// </summary>
    public class DevisesStreamingService_Adapter : StandardServiceStubBase<IDevisesStreamingService>, IDevisesStreamingServiceDynamic_ForWCF
    {
        #region IDevisesStreamingServiceDynamic_ForWCF Membres
        
        /// <summary>
        /// The signature matches the adapter's method, which lets the two classes sit on either
        /// side of the _ForWCF interface with the same argument and result types.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerTauxConversion(ImportTauxBancaireFiscalStreamParameters streamParameters)
        {
            this.BeforeCall("EnregistrerTauxConversion");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         //Appel du service Lanlavik
                         return this.InnerInterface.EnregistrerTauxConversion(streamParameters);
                    }
                    catch (System.Exception exception)
                    {
                        // This layer has its own retry loop and count, separate from any retry
                        // loop in the class it forwards to.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("EnregistrerTauxConversion");
            }
        }
        #endregion
    }

    /// <summary>
    /// A third route to EnregistrerTauxConversion. It dispatches by name like
    /// IDevisesService_Proxy, but passes IDevisesStreamingService as the interface type to
    /// CallMethod.
    /// </summary>
    public class IDevisesStreamingService_Proxy : SingleChannelProxyBase, IDevisesStreamingService, IServiceBase
    {
        
        public IDevisesStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        #region IDevisesStreamingService Membres
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerTauxConversion(ImportTauxBancaireFiscalStreamParameters streamParameters)
        {
            this.BeforeCall("EnregistrerTauxConversion");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { streamParameters};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[1];
                         // Declares the single parameter as
                         // ImportTauxBancaireFiscalStreamParameters, the same type the two
                         // adapters forward by reference.
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(ImportTauxBancaireFiscalStreamParameters), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         // The returned object is cast to ResponseBase. A result of another type
                         // fails inside the try and is handled by OnExceptionCall.
                         return ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(IDevisesStreamingService), "EnregistrerTauxConversion", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                // Uses the same member name as BeforeCall, so this streaming call is bracketed
                // consistently with the other routes to the same operation.
                this.AfterCall("EnregistrerTauxConversion");
            }
        }
        #endregion
    }
    #endregion //DevisesStreamingService
}
