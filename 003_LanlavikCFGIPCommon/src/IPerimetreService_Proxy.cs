/*
 * Forwards each IPerimetreService operation over a single channel. Every method packs its
 * arguments into SingleChannelCallParameter objects, passes them to the inherited CallMethod
 * together with the interface type and the operation name, and casts the returned object to the
 * operation's declared BusinessResult type. Each call runs in a fixed order: BeforeCall with the
 * operation name, then the call inside a retry loop, then AfterCall with the same name in a
 * finally block. Inside the loop, OnExceptionCall decides from the exception and the attempt count
 * whether to call again. The proxy keeps no state of its own: the caller, service provider and
 * client context go straight to SingleChannelProxyBase.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.Data;

    using System;
    using System.Collections.Generic;
    ///<summary>
    ///Proxy for the IPerimetreService service
    ///</summary>
    public class IPerimetreService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IPerimetreService, Lanlavik.ServiceModel.IServiceBase
    {
        ///<summary>
        ///Constructor of IPerimetreService_Proxy
        ///</summary>
        public IPerimetreService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
                         : base (caller, serviceProvider, clientContext)
        {
        }
        #region IPerimetreService Members
        
        ///<summary>
        ///Lire un périmètre
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetre(System.Guid perimetreId)
        {
            // BeforeCall runs before the try block, so if it throws, neither the call nor
            // AfterCall runs. Once it returns, the finally block makes sure the matching
            // AfterCall("LirePerimetre") runs for this invocation.
            BeforeCall("LirePerimetre");
        
            // Only the path that reaches break assigns ret, and the loop ends only by break or by
            // a rethrow. So at the return statement ret always holds the result of the last,
            // successful attempt.
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> ret;
            // Counts the failures that OnExceptionCall chose to retry. It starts at 0, so the
            // first failure is reported as attempt 0, and it is local, so each invocation keeps
            // its own count.
            int retryCounter = 0;
            try
            {
              // Repeats until one attempt succeeds or OnExceptionCall refuses a retry. The loop
              // has no bound of its own, so the number of retries depends only on OnExceptionCall
              // returning false at some point.
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  // The parameter is built inside the loop, so each retry packs perimetreId again.
                  // The explicit typeof(System.Guid) and the In modifier describe the argument to
                  // the channel next to its value.
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  // CallMethod identifies the operation only by the interface type and this
                  // string, so the string must match the IPerimetreService member name exactly. A
                  // failed cast also happens inside the try and is offered to OnExceptionCall like
                  // any failed call.
                  ret = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LirePerimetre", singleChannelCallParameterObj);
                  // Leaving the loop here is the only way ret reaches the return. Without the
                  // break, a successful call would be repeated forever.
                  break;
                }
                catch (System.Exception ex)
                {
                  // Example: the first call fails and OnExceptionCall(ex, 0) returns true, so
                  // retryCounter becomes 1 and the loop repeats. If the second call also fails and
                  // OnExceptionCall(ex, 1) returns false, throw; rethrows that second exception
                  // with its stack trace kept, AfterCall still runs, and nothing is returned.
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              // Sits outside the retry loop, so it runs once per invocation rather than once per
              // attempt, after either success or a rethrown failure. Its name must equal the one
              // given to BeforeCall so the two hooks pair up.
              AfterCall("LirePerimetre");
            }
            // Reached only after the loop broke on success and AfterCall has run. A failure never
            // gets here because it leaves through the rethrow.
            return ret;
        }
        
        ///<summary>
        ///Rechercher tous les périmètres des domaines et Périmetres standard
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> LirePerimetresDomainesEtStandards()
        {
            // Follows the same BeforeCall, retry and AfterCall sequence as LirePerimetre. This
            // operation takes no arguments, so no parameter object is built.
            BeforeCall("LirePerimetresDomainesEtStandards");
        
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
                  // With no parameters, CallMethod gets only the interface type and the operation
                  // name. The returned object is cast to a BusinessResult holding a List of
                  // Perimetre.
                  ret = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LirePerimetresDomainesEtStandards");
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("LirePerimetresDomainesEtStandards");
            }
            return ret;
        }
        
        ///<summary>
        ///Ajout d'un périmètre
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult AjouterPerimetre(Lanlavik.CFGIP.Common.Perimetre perimetre)
        {
            // Same flow as LirePerimetre, except the argument is a whole Perimetre object sent
            // with the In modifier. The result is the non-generic BusinessResult, which carries no
            // returned value.
            BeforeCall("AjouterPerimetre");
        
            Lanlavik.Data.BusinessResult ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  // typeof(Perimetre) is passed explicitly rather than read from the value, so the
                  // declared type is still supplied when perimetre is null, since a null has no
                  // runtime type.
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetre, typeof(Lanlavik.CFGIP.Common.Perimetre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "AjouterPerimetre", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("AjouterPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Modification d'un périmètre
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult ModifierPerimetre(Lanlavik.CFGIP.Common.Perimetre perimetre)
        {
            // Same shape as AjouterPerimetre. Only the operation name given to the hooks and to
            // CallMethod differs, and that name alone decides which operation the channel runs.
            BeforeCall("ModifierPerimetre");
        
            Lanlavik.Data.BusinessResult ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetre, typeof(Lanlavik.CFGIP.Common.Perimetre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "ModifierPerimetre", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("ModifierPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Supprime un périmètre
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerPerimetre(System.Guid perimetreId)
        {
            // Takes only the Guid of the perimetre, packed like LirePerimetre's argument, and
            // returns the non-generic BusinessResult.
            BeforeCall("SupprimerPerimetre");
        
            Lanlavik.Data.BusinessResult ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "SupprimerPerimetre", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("SupprimerPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Lire la liste des périmètres pour un droit
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> LireListeDroitPerimetre(System.Guid prestatairePerimetreId)
        {
            // The retries, the hooks and the single Guid argument match LirePerimetre. The result
            // is cast to a BusinessResult holding a List of DroitPerimetre for the given
            // prestatairePerimetreId.
            BeforeCall("LireListeDroitPerimetre");
        
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(prestatairePerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LireListeDroitPerimetre", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("LireListeDroitPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Lire la liste des périmètres hors périmètres standard pour un droit
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> LireListeDroitPerimetreHorsStandard(System.Guid prestatairePerimetreId)
        {
            // Same flow and same argument as LireListeDroitPerimetre. Only the operation name
            // differs, so a change to one of the two strings changes which operation the channel
            // runs.
            BeforeCall("LireListeDroitPerimetreHorsStandard");
        
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(prestatairePerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LireListeDroitPerimetreHorsStandard", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("LireListeDroitPerimetreHorsStandard");
            }
            return ret;
        }
        
        ///<summary>
        ///Lire le droit liée au périmètre
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.DroitPerimetre> LireDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId)
        {
            // Sends two Guid arguments. They are packed into two parameter objects and passed to
            // CallMethod in the same order as the method signature.
            BeforeCall("LireDroitPerimetre");
        
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.DroitPerimetre> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  // The first parameter object carries prestatairePerimetreId and the second
                  // carries parametragePerimetreId. Both are Guids, so their order in the
                  // CallMethod call is the only thing that tells them apart.
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(prestatairePerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametragePerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.DroitPerimetre>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LireDroitPerimetre", singleChannelCallParameterObj, singleChannelCallParameterObj2);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("LireDroitPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Ajout d'un droit lié au périmètre
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult AjouterDroitPerimetre(Lanlavik.CFGIP.Common.DroitPerimetre droitPerimetre)
        {
            // Packs a DroitPerimetre object with its declared type and the In modifier, and
            // returns the non-generic BusinessResult from CallMethod.
            BeforeCall("AjouterDroitPerimetre");
        
            Lanlavik.Data.BusinessResult ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(droitPerimetre, typeof(Lanlavik.CFGIP.Common.DroitPerimetre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "AjouterDroitPerimetre", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("AjouterDroitPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Modification d'un droit lié au périmètre et à un prestataire
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDroitPerimetre(Lanlavik.CFGIP.Common.DroitPerimetre droitPerimetre)
        {
            // Same flow as AjouterDroitPerimetre, run under the operation name
            // ModifierDroitPerimetre.
            BeforeCall("ModifierDroitPerimetre");
        
            Lanlavik.Data.BusinessResult ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(droitPerimetre, typeof(Lanlavik.CFGIP.Common.DroitPerimetre), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "ModifierDroitPerimetre", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("ModifierDroitPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Supprimer le droit lié au périmètre
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId)
        {
            // Sends the same pair of Guids as LireDroitPerimetre, in the same order
            // (prestatairePerimetreId first, parametragePerimetreId second), and gets back the
            // non-generic BusinessResult.
            BeforeCall("SupprimerDroitPerimetre");
        
            Lanlavik.Data.BusinessResult ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(prestatairePerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametragePerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "SupprimerDroitPerimetre", singleChannelCallParameterObj, singleChannelCallParameterObj2);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("SupprimerDroitPerimetre");
            }
            return ret;
        }
        
        ///<summary>
        ///Lire un périmètre lier à un dossier
        ///</summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetreDossier(int domaineId, System.Guid dossierId)
        {
            // Mixes an int domaineId with a Guid dossierId. Each parameter object states its own
            // type, typeof(int) or typeof(System.Guid), in signature order.
            BeforeCall("LirePerimetreDossier");
        
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LirePerimetreDossier", singleChannelCallParameterObj, singleChannelCallParameterObj2);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("LirePerimetreDossier");
            }
            return ret;
        }
        
        /// <summary>
        /// Same retry and hook sequence with a single Guid dossierId argument. The result is cast
        /// to a BusinessResult holding one Perimetre.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetreParIdDossier(System.Guid dossierId)
        {
            BeforeCall("LirePerimetreParIdDossier");
        
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LirePerimetreParIdDossier", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("LirePerimetreParIdDossier");
            }
            return ret;
        }
        
        /// <summary>
        /// The returned object is cast to BusinessResult&lt;int&gt;. A returned object of any other
        /// type fails that cast inside the try, so it reaches OnExceptionCall like any other failed
        /// attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombrePerimetreDossier(System.Guid dossierId)
        {
            BeforeCall("ObtenirNombrePerimetreDossier");
        
            Lanlavik.Data.BusinessResult<int> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<int>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "ObtenirNombrePerimetreDossier", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("ObtenirNombrePerimetreDossier");
            }
            return ret;
        }
        
        /// <summary>
        /// Sends an int domaineId and expects a BusinessResult holding a List of Guid, cast the
        /// same way as the other list results.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> LireListePerimetreAutorise(int domaineId)
        {
            BeforeCall("LireListePerimetreAutorise");
        
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "LireListePerimetreAutorise", singleChannelCallParameterObj);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              AfterCall("LireListePerimetreAutorise");
            }
            return ret;
        }
        
        /// <summary>
        /// dossierId is nullable here, so a caller may pass domaineId with no dossier at all.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> ChargerListePerimetreAutoriseEtDossier(int domaineId, System.Nullable<System.Guid> dossierId)
        {
            BeforeCall("ChargerListePerimetreAutoriseEtDossier");
        
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> ret;
            int retryCounter = 0;
            try
            {
              while (true)
              {
                try
                {
        	      #pragma warning disable 0168
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                  // The declared type System.Nullable<System.Guid> is given explicitly because
                  // boxing a null Nullable<Guid> gives a plain null with no runtime type. The
                  // value alone could not tell the channel what type the argument has.
                  Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameterObj2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
        	      #pragma warning restore 0168
        	
                  ret = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>>)this.CallMethod(typeof(Lanlavik.CFGIP.Common.IPerimetreService), "ChargerListePerimetreAutoriseEtDossier", singleChannelCallParameterObj, singleChannelCallParameterObj2);
                  break;
                }
                catch (System.Exception ex)
                {
                  if (OnExceptionCall(ex, retryCounter))
                     retryCounter++;
                  else
                     throw;
                }
              }
        			
            }
            finally
            {
              // Like every other operation here, AfterCall runs once after the final attempt,
              // whether the loop broke on success or the exception was rethrown.
              AfterCall("ChargerListePerimetreAutoriseEtDossier");
            }
            return ret;
        }
        
        #endregion
    }
}
