/*
 * Service-side stub that implements the WCF-facing ISalarieServiceDynamic_ForWCF contract by
 * forwarding each operation to the ISalarieService that StandardServiceStubBase exposes as
 * InnerInterface. It mirrors SalarieServiceDynamic_ForWCF_Adapter: that class turns
 * ISalarieService calls into contract calls, and this one turns contract calls back into
 * ISalarieService calls. Every method uses the same sequence of BeforeCall, a retry loop driven by
 * OnExceptionCall, and AfterCall in finally, keyed by the operation name.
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
    /// No constructor is declared, so instances are created through the implicit parameterless one.
    /// </summary>
    public class SalarieService_Adapter : StandardServiceStubBase<ISalarieService>, ISalarieServiceDynamic_ForWCF
    {

        #region ISalarieService Members

        /// <summary>
        /// Passes the dictionary and the account number to the wrapped service unchanged; this
        /// layer does no validation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourSalarieCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeSalarieIdEtPerimetreId, string noCpte)
        {
            // Placed outside the try, so a failing BeforeCall skips both the operation and
            // AfterCall.
            BeforeCall("MettreAJourSalarieCompte");
            // Counts the retries already made; OnExceptionCall receives 0 on the first failure.
            int iTry = 0;
            Lanlavik.Data.BusinessResult returnParam;
            try
            {                
				// Exits only through break on success or through the rethrow.
				while (true)
                {
					try
					{
						// Any exception from the wrapped service, of any type, reaches
						// OnExceptionCall.
						returnParam = InnerInterface.MettreAJourSalarieCompte(listeSalarieIdEtPerimetreId, noCpte);
                        break;
					}
					catch (System.Exception e)
					{
						// For example, a second failure calls OnExceptionCall(e, 1). A true result
						// sets iTry to 2 and repeats the call, while false rethrows e unchanged.
						if (OnExceptionCall(e, iTry))
							iTry++;
						else
							throw;
					}
                }                
            }
            finally
            {
                // Runs on success and on rethrow.
                AfterCall("MettreAJourSalarieCompte");
            }
            // Definitely assigned, because break follows the only assignment in the loop.
            return returnParam;
        }

        /// <summary>
        /// Forwards noCpte and then the list, in the same order they were received.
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
        /// Returns the wrapped service's BusinessResult&lt;Salarie&gt; object as it is.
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
        /// codeSalarie and perimetreId keep their order on the way through.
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
        /// The bool answer is relayed without being read.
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
        /// The same Salarie reference is passed again on each retry. Any change the wrapped service
        /// made to it during a failed attempt is therefore visible to the next attempt.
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
        /// Deletion is retried under the same rule as reads.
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
                // Uses the same literal as the BeforeCall above.
                AfterCall("SupprimerSalarie");
            }
            return returnParam;
        }

        #endregion
    }
}
