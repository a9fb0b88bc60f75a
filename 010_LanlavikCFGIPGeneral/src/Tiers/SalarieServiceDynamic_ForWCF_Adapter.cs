/*
 * Client-side adapter that offers ISalarieService on top of the typed
 * ISalarieServiceDynamic_ForWCF contract held by ServiceProxyBase. Each method forwards its
 * arguments unchanged to the method of the same name on InnerInterface. It wraps that forwarding
 * in the same BeforeCall, retry loop and AfterCall sequence as the single-channel proxy. Both
 * classes implement ISalarieService, so code typed against that interface works with either one.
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
    /// The generic argument names the WCF-facing contract being wrapped; the implemented interface
    /// is the one offered to callers.
    /// </summary>
    public class SalarieServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ISalarieServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Tiers.ISalarieService
    {
        /// <summary>
        /// Both configuration strings, the context and the provider are only forwarded to
        /// ServiceProxyBase, and nothing in this class reads them again.
        /// </summary>
        public SalarieServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

        #region ISalarieService Members

        /// <summary>
        /// Unlike the single-channel proxy, this method needs no parameter wrapping or cast,
        /// because the typed contract already returns a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourSalarieCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeSalarieIdEtPerimetreId, 
                                                                           string noCpte)
        {
            // Called before the try, so an exception here skips both the call and AfterCall.
            BeforeCall("MettreAJourSalarieCompte");
            // Holds the number of failures already retried; the first failure is reported with 0.
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {                
				// Repeats until InnerInterface answers or OnExceptionCall returns false. The
				// number of attempts is decided by OnExceptionCall, not here.
				while (true)
                {
					try
					{
						// InnerInterface is read again on every attempt, so a retry uses whatever
						// the property returns at that moment.
						returnParam = InnerInterface.MettreAJourSalarieCompte(listeSalarieIdEtPerimetreId, noCpte);
                        break;
					}
					catch (System.Exception e)
					{
						// true means try again with iTry one higher. false lets throw; rethrow the
						// exception with its stack trace intact.
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                // Runs after a success or a rethrow alike, paired with the BeforeCall above.
                AfterCall("MettreAJourSalarieCompte");
            }
            return returnParam;
        }

        /// <summary>
        /// Arguments go out in the order they arrive: noCpte first, then the list.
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
						returnParam = InnerInterface.AjouterListeSalarieCompte(noCpte, listeSalarieId);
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
                AfterCall("AjouterListeSalarieCompte");
            }
            return returnParam;
        }

        /// <summary>
        /// The contract returns BusinessResult&lt;Salarie&gt; already typed, so there is nothing to
        /// convert.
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
						returnParam = InnerInterface.LireSalarie(salarieId);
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
            return returnParam;
        }

        /// <summary>
        /// codeSalarie stays ahead of perimetreId, as in the interface signature.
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
						returnParam = InnerInterface.LireSalarieSurPerimetre(codeSalarie, perimetreId);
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
						returnParam = InnerInterface.AjouterSalarieCompte(salarieId, noCpte);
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
        /// Relays the bool wrapped in BusinessResult&lt;bool&gt; without inspecting it.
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
						returnParam = InnerInterface.ExisteSalarieCode(perimetreId, codeSalarie);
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
        /// The same Salarie reference is passed to InnerInterface on every attempt.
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
						returnParam = InnerInterface.AjouterSalarie(salarie);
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
						returnParam = InnerInterface.ModifierSalarie(salarie);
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
        /// A failed deletion is retried under the same rule as a read, whenever OnExceptionCall
        /// returns true.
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
						returnParam = InnerInterface.SupprimerSalarie(salarieId);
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
                // Uses the same literal as the BeforeCall at the start of this method.
                AfterCall("SupprimerSalarie");
            }
            return returnParam;
        }

        #endregion
    }
}
