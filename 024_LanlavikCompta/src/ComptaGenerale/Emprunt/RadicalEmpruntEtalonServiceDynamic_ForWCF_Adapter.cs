namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    /// <summary>
    /// Defines an adapter class.
    /// </summary>
    [ProxyClass(typeof(IRadicalEmpruntEtalonService))]
    public class RadicalEmpruntEtalonServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRadicalEmpruntEtalonServiceDynamic_ForWCF>, IRadicalEmpruntEtalonService, IServiceBase
    {
        /// <summary>
        /// Initializes a new instance for the <see cref="RadicalEmpruntEtalonServiceDynamic_ForWCF_Adapter" /> class.
        /// </summary>
        /// <param name="endpointConfigurationName">WCF endpoint configuration name to use to connect.</param>
        /// <param name="wcfFileConfig">Indicate web.config or client.config WCF configuration file name.</param>
        /// <param name="context">Client Context reference.</param>
        /// <param name="serviceProvider">Service Provider reference.</param>
        public RadicalEmpruntEtalonServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Charges the list of FI_PW_RadicalEmpruntEtalon.
        /// </summary>
        /// <returns>List of FI_PW_RadicalEmpruntEtalon instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicauxSupprimes">indique si des radical ont dû être supprimé</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt étalon</param>
        /// <param name="domaineId">identifiant du domaine auquel se rattache l'étalon</param>
        /// <param name="idEtalon">Id the l'étalon</param>
        #endregion
        public virtual List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out System.Boolean radicauxSupprimes, out BusinessResult businessResult)
        {
            // This class exposes IRadicalEmpruntEtalonService and forwards each call to
            // InnerInterface. Unlike the RadicalEmprunt variant, this method takes no typeDossier:
            // only criteresEtendue, domaineId and idEtalon are forwarded. AfterCall runs once,
            // only if BeforeCall returned.
            BeforeCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // Starts at zero for each call. The loop ends on failure only when OnExceptionCall
                // returns false or throws.
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Both out parameters are filled by the inner call. If it throws they stay
                        // unassigned, which the compiler accepts because the method then leaves
                        // only by an exception or another attempt.
                        return this.InnerInterface.ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, domaineId, idEtalon, out radicauxSupprimes, out businessResult);
                    }
                    catch(Exception ex)
                    {
                        // For example, the first failure reaches the handler with retries equal to
                        // 0, and after one repeat the next failure arrives with 1.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        // A bare throw keeps the caught exception and its stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            }
        }
        
        /// <summary>
        /// Charges the list of FI_PW_RadicalEmpruntEtalon.
        /// </summary>
        /// <returns>List of FI_PW_RadicalEmpruntEtalon instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt étalon</param>
        /// <param name="domaineId">identifiant du domaine auquel se rattache l'étalon</param>
        /// <param name="idEtalon">Id the l'étalon</param>
        #endregion
        public virtual List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalon(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out BusinessResult businessResult)
        {
            // The name passed to BeforeCall and AfterCall is a literal and must follow a rename of
            // the method.
            BeforeCall("ChargerListeRadicalEmpruntEtalon");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // domaineId is passed on as it is, including when it has no value.
                        return this.InnerInterface.ChargerListeRadicalEmpruntEtalon(criteresEtendue, domaineId, idEtalon, out businessResult);
                    }
                    catch(Exception ex)
                    {
                        // Any exception from the inner interface reaches this handler; this class
                        // makes no distinction between kinds of failure.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalEmpruntEtalon");
            }
        }
        
        /// <summary>
        /// Saves radicalEmpruntEtalon data instance.
        /// </summary>
        /// <returns>Entity FI_PW_RadicalEmpruntEtalon instance.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNTETALON_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNTETALON_BAD_OPERATION - L'Id envoyé est à Guid.Empty.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicalEmpruntEtalon">A FI_PW_RadicalEmpruntEtalon instance.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt etalon</param>
        #endregion
        public virtual RadicalEmpruntEtalon EnregistrerRadicalEmpruntEtalon(RadicalEmpruntEtalon radicalEmpruntEtalon, EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, out BusinessResult businessResult)
        {
            // The save uses the same bracket: one BeforeCall and one AfterCall around every
            // attempt.
            BeforeCall("EnregistrerRadicalEmpruntEtalon");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // A retry forwards the same radicalEmpruntEtalon and criteresEtendue
                        // again. The caller receives the entity returned by the inner call.
                        return this.InnerInterface.EnregistrerRadicalEmpruntEtalon(radicalEmpruntEtalon, criteresEtendue, out businessResult);
                    }
                    catch(Exception ex)
                    {
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerRadicalEmpruntEtalon");
            }
        }
        
        /// <summary>
        /// Deletes radicalEmpruntEtalon data instance.
        /// </summary>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="idRadicalEmpruntEtalon">An instance of type System.Guid.</param>
        /// <param name="dossierId">Dossier Id</param>
        #endregion
        public virtual void SupprimerRadicalEmpruntEtalon(System.Guid idRadicalEmpruntEtalon, System.Guid dossierId, out BusinessResult businessResult)
        {
            // Deletion takes dossierId as well as the id of the item to delete.
            BeforeCall("SupprimerRadicalEmpruntEtalon");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // With no return value, businessResult is the only report of the outcome.
                        // The return below is the only normal way out of the loop.
                        this.InnerInterface.SupprimerRadicalEmpruntEtalon(idRadicalEmpruntEtalon, dossierId, out businessResult);
                        return;
                    }
                    catch(Exception ex)
                    {
                        // True repeats the deletion with the same two ids; false rethrows.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerRadicalEmpruntEtalon");
            }
        }
    }
}
