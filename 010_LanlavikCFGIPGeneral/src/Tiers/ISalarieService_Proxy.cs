/*
 * Client-side implementation of ISalarieService that makes each operation a name-based invocation
 * on a single channel rather than a call on a typed contract. Each method calls BeforeCall with
 * the operation name and then enters a loop. The loop wraps every argument with its declared type
 * and hands the array to CallMethod, together with typeof(ISalarieService) and the operation name.
 * It then casts the returned object to the expected BusinessResult. A failed attempt goes to
 * OnExceptionCall with the number of retries already made, which chooses between another attempt
 * and a rethrow, and AfterCall runs with the same name on every exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Data;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Every public method is virtual, so a subclass can override a single operation and still
    /// inherit the others with their retry loops.
    /// </summary>
    public class ISalarieService_Proxy : SingleChannelProxyBase, Lanlavik.CFGIP.General.Tiers.ISalarieService
    {
        /// <summary>
        /// The caller, service provider and client context are handed to SingleChannelProxyBase
        /// unchanged. The methods below reach them only through the inherited BeforeCall,
        /// CallMethod, OnExceptionCall and AfterCall.
        /// </summary>
        public ISalarieService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }

        #region ISalarieService Members

        /// <summary>
        /// Sends the whole dictionary of salarie id to perimetre id pairs together with the account
        /// number in one call. An empty or null dictionary is forwarded as it is, because nothing
        /// here checks it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourSalarieCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeSalarieIdEtPerimetreId, string noCpte)
        {
            // BeforeCall sits outside the try/finally, so if it throws, no attempt is made and
            // AfterCall does not run for this call.
            BeforeCall("MettreAJourSalarieCompte");
            // Counts retries, not attempts: OnExceptionCall receives 0 with the first failure, 1
            // with the second, and so on.
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {
                // The loop has no limit of its own. It ends only by break after a successful call,
                // or by the rethrow when OnExceptionCall returns false.
                while (true)
                {
					try
					{
						// The parameter objects are rebuilt inside the try on every attempt. The
						// declared type travels with each value because a null argument has no
						// runtime type to read.
						SingleChannelCallParameter p_listeSalarieIdEtPerimetreId = new SingleChannelCallParameter(listeSalarieIdEtPerimetreId, typeof(System.Collections.Generic.Dictionary<System.Guid, System.Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter p_noCpte = new SingleChannelCallParameter(noCpte, typeof(string), SingleChannelCallParameterModifier.None);
						// The operation is named by a string literal, so renaming the interface
						// method without changing this text fails at run time, not at compile
						// time. The cast is inside the try, so a result of the wrong type also
						// goes through OnExceptionCall.
						returnParam = (Lanlavik.Data.BusinessResult)CallMethod(typeof(ISalarieService), "MettreAJourSalarieCompte", new SingleChannelCallParameter[] {p_listeSalarieIdEtPerimetreId, p_noCpte});
                        // Leaving through break is the only way out of the loop, and it always
                        // follows the assignment, which is why returnParam is definitely assigned
                        // at the return.
                        break;
					}
					catch (System.Exception e)
					{
						// For example, a first failure calls OnExceptionCall(e, 0). If that
						// returns true, iTry becomes 1 and the call is repeated; if it returns
						// false, throw; rethrows e with its original stack trace.
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                // Placed in finally, so AfterCall runs with the same name after a success and
                // after a rethrown exception alike.
                AfterCall("MettreAJourSalarieCompte");
            }
            return returnParam;
        }

        /// <summary>
        /// Same retry pattern as above, but here the account number comes first and the list of
        /// salarie ids second. Both go out in that order in a single call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeSalarieCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeSalarieId)
        {
            BeforeCall("AjouterListeSalarieCompte");
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {
                while (true)
                {
					try
					{
						// noCpte is wrapped with typeof(string), so a null account number is still
						// described to the channel.
						SingleChannelCallParameter p_noCpte = new SingleChannelCallParameter(noCpte, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter p_listeSalarieId = new SingleChannelCallParameter(listeSalarieId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						returnParam = (Lanlavik.Data.BusinessResult)CallMethod(typeof(ISalarieService), "AjouterListeSalarieCompte", new SingleChannelCallParameter[] {p_noCpte, p_listeSalarieId});
                        break;
					}
					catch (System.Exception e)
					{
						// Every exception type reaches OnExceptionCall, because the catch does no
						// filtering before the retry decision.
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("AjouterListeSalarieCompte");
            }
            return returnParam;
        }

        /// <summary>
        /// Reads one salarie by id. The object returned by CallMethod is cast to
        /// BusinessResult&lt;Salarie&gt;, the generic result type of this operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Salarie> LireSalarie(System.Guid salarieId)
        {
            BeforeCall("LireSalarie");
            int iTry = 0;
            Lanlavik.Data.BusinessResult<Salarie> returnParam;
            try
            {
                while (true)
                {
					try
					{
						// Guid is a value type, so it is boxed into the parameter and can never be
						// null here; the closest case is Guid.Empty.
						SingleChannelCallParameter p_salarieId = new SingleChannelCallParameter(salarieId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						returnParam = (Lanlavik.Data.BusinessResult<Salarie>)CallMethod(typeof(ISalarieService), "LireSalarie", new SingleChannelCallParameter[] {p_salarieId});
                        break;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("LireSalarie");
            }
            // returnParam may hold a BusinessResult that reports a failure in its own contents.
            // Only exceptions drive the retry loop, never the content of the result.
            return returnParam;
        }

        /// <summary>
        /// Looks up a salarie by code within one perimetre. The code comes first and the id second,
        /// the reverse of the order in ExisteSalarieCode.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Salarie> LireSalarieSurPerimetre(string codeSalarie, System.Guid perimetreId)
        {
            BeforeCall("LireSalarieSurPerimetre");
            int iTry = 0;
            Lanlavik.Data.BusinessResult<Salarie> returnParam;
            try
            {
                while (true)
                {
					try
					{
						SingleChannelCallParameter p_codeSalarie = new SingleChannelCallParameter(codeSalarie, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter p_perimetreId = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						// The array keeps the signature order: codeSalarie, then perimetreId.
						returnParam = (Lanlavik.Data.BusinessResult<Salarie>)CallMethod(typeof(ISalarieService), "LireSalarieSurPerimetre", new SingleChannelCallParameter[] {p_codeSalarie, p_perimetreId});
                        break;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("LireSalarieSurPerimetre");
            }
            return returnParam;
        }

        /// <summary>
        /// Single-salarie counterpart of AjouterListeSalarieCompte, with the id placed before the
        /// account number.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterSalarieCompte(System.Guid salarieId, string noCpte)
        {
            BeforeCall("AjouterSalarieCompte");
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {
                while (true)
                {
					try
					{
						SingleChannelCallParameter p_salarieId = new SingleChannelCallParameter(salarieId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter p_noCpte = new SingleChannelCallParameter(noCpte, typeof(string), SingleChannelCallParameterModifier.None);
						returnParam = (Lanlavik.Data.BusinessResult)CallMethod(typeof(ISalarieService), "AjouterSalarieCompte", new SingleChannelCallParameter[] {p_salarieId, p_noCpte});
                        break;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("AjouterSalarieCompte");
            }
            return returnParam;
        }

        /// <summary>
        /// Returns BusinessResult&lt;bool&gt;. This method only relays the bool; the caller reads
        /// it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteSalarieCode(System.Guid perimetreId, string codeSalarie)
        {
            BeforeCall("ExisteSalarieCode");
            int iTry = 0;
            Lanlavik.Data.BusinessResult<bool> returnParam;
            try
            {
                while (true)
                {
					try
					{
						// perimetreId is first here, following this method's own signature and not
						// the order used by LireSalarieSurPerimetre.
						SingleChannelCallParameter p_perimetreId = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter p_codeSalarie = new SingleChannelCallParameter(codeSalarie, typeof(string), SingleChannelCallParameterModifier.None);
						returnParam = (Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(ISalarieService), "ExisteSalarieCode", new SingleChannelCallParameter[] {p_perimetreId, p_codeSalarie});
                        break;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("ExisteSalarieCode");
            }
            return returnParam;
        }

        /// <summary>
        /// Sends a whole Salarie object. A retry wraps and sends the same reference again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterSalarie(Salarie salarie)
        {
            BeforeCall("AjouterSalarie");
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {
                while (true)
                {
					try
					{
						// typeof(Salarie) is given as the declared type even when a derived
						// instance is passed.
						SingleChannelCallParameter p_salarie = new SingleChannelCallParameter(salarie, typeof(Salarie), SingleChannelCallParameterModifier.None);
						returnParam = (Lanlavik.Data.BusinessResult)CallMethod(typeof(ISalarieService), "AjouterSalarie", new SingleChannelCallParameter[] {p_salarie});
                        break;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("AjouterSalarie");
            }
            return returnParam;
        }

        /// <summary>
        /// Same shape as AjouterSalarie. The only difference is the operation name string, which
        /// BeforeCall, CallMethod and AfterCall each receive as identical text.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierSalarie(Salarie salarie)
        {
            BeforeCall("ModifierSalarie");
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {
                while (true)
                {
					try
					{
						SingleChannelCallParameter p_salarie = new SingleChannelCallParameter(salarie, typeof(Salarie), SingleChannelCallParameterModifier.None);
						returnParam = (Lanlavik.Data.BusinessResult)CallMethod(typeof(ISalarieService), "ModifierSalarie", new SingleChannelCallParameter[] {p_salarie});
                        break;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("ModifierSalarie");
            }
            return returnParam;
        }

        /// <summary>
        /// Deletion by id. This loop retries it like any other operation, so whether a repeated
        /// attempt after a failure happens depends only on OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerSalarie(System.Guid salarieId)
        {
            BeforeCall("SupprimerSalarie");
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {
                while (true)
                {
					try
					{
						SingleChannelCallParameter p_salarieId = new SingleChannelCallParameter(salarieId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						returnParam = (Lanlavik.Data.BusinessResult)CallMethod(typeof(ISalarieService), "SupprimerSalarie", new SingleChannelCallParameter[] {p_salarieId});
                        break;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                AfterCall("SupprimerSalarie");
            }
            return returnParam;
        }

        #endregion
    }
}
