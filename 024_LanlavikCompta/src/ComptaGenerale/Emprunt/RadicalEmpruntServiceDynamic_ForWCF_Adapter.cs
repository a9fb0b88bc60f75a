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
    [ProxyClass(typeof(IRadicalEmpruntService))]
    public class RadicalEmpruntServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRadicalEmpruntServiceDynamic_ForWCF>, IRadicalEmpruntService, IServiceBase
    {
        /// <summary>
        /// Initializes a new instance for the <see cref="RadicalEmpruntServiceDynamic_ForWCF_Adapter" /> class.
        /// </summary>
        /// <param name="endpointConfigurationName">WCF endpoint configuration name to use to connect.</param>
        /// <param name="wcfFileConfig">Indicate web.config or client.config WCF configuration file name.</param>
        /// <param name="context">Client Context reference.</param>
        /// <param name="serviceProvider">Service Provider reference.</param>
        public RadicalEmpruntServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Charges the list of FI_PW_Radicaux_Emprunt.
        /// </summary>
        /// <returns>List of FI_PW_Radicaux_Emprunt instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicauxSupprimes">indique si des radical ont dû être supprimé</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt</param>
        /// <param name="domaineId">identifiant du domaine auquel se rattache le compte</param>
        /// <param name="dossierId">The id of the dossier that needs data</param>
        /// <param name="typeDossier">Indicateur dossier actif ou histo</param>
        #endregion
        public virtual List<RadicalEmprunt> ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmprunt criteresEtendue, System.Nullable<int> domaineId, System.Guid dossierId, System.String typeDossier, out System.Boolean radicauxSupprimes, out BusinessResult businessResult)
        {
            // This class exposes IRadicalEmpruntService and forwards each call to InnerInterface,
            // the IRadicalEmpruntServiceDynamic_ForWCF channel. AfterCall in the finally runs once
            // per call whatever the number of attempts, but only if BeforeCall has returned.
            BeforeCall("ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // Starts at zero on each call and is passed to OnExceptionCall. The loop has no
                // cap of its own; it repeats as long as the handler returns true.
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Both out parameters are filled by the inner call itself. If that call
                        // throws they stay unassigned, which the compiler accepts because the
                        // method then leaves only by an exception or by another attempt.
                        return this.InnerInterface.ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, domaineId, dossierId, typeDossier, out radicauxSupprimes, out businessResult);
                    }
                    catch(Exception ex)
                    {
                        // A true answer repeats the inner call with the same criteresEtendue,
                        // domaineId, dossierId and typeDossier. For example, the first failure
                        // reaches the handler with retries equal to 0 and the second with 1.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        // A bare throw passes on the caught exception unchanged, with its stack
                        // trace.
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier");
            }
        }
        
        /// <summary>
        /// Charges the list of FI_PW_Radicaux_Emprunt.
        /// </summary>
        /// <returns>List of FI_PW_Radicaux_Emprunt instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt</param>
        /// <param name="dossierId">The id of the dossier that needs data</param>
        #endregion
        public virtual List<RadicalEmprunt> ChargerListeRadicalEmprunt(EnumCriteresEtendueRadicalEmprunt criteresEtendue, System.Guid dossierId, out BusinessResult businessResult)
        {
            // The names given to BeforeCall and AfterCall are literals and must follow a rename of
            // the method.
            BeforeCall("ChargerListeRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Any exception from InnerInterface reaches OnExceptionCall. This class
                        // makes no distinction of its own between kinds of failure.
                        return this.InnerInterface.ChargerListeRadicalEmprunt(criteresEtendue, dossierId, out businessResult);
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
                AfterCall("ChargerListeRadicalEmprunt");
            }
        }
        
        /// <summary>
        /// Saves radicalEmprunt data instance.
        /// </summary>
        /// <returns>Entity FI_PW_Radicaux_Emprunt instance.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNT_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNT_BAD_OPERATION - L'id du radical emprunt est à Guid.Empty.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicalEmprunt">A FI_PW_Radicaux_Emprunt instance.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt</param>
        #endregion
        public virtual RadicalEmprunt EnregistrerRadicalEmprunt(RadicalEmprunt radicalEmprunt, EnumCriteresEtendueRadicalEmprunt criteresEtendue, out BusinessResult businessResult)
        {
            // The same bracket as the loads: one BeforeCall, one AfterCall, any number of attempts
            // in between.
            BeforeCall("EnregistrerRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // A retried save forwards the same radicalEmprunt and criteresEtendue
                        // again. The caller receives whatever entity the inner call returns.
                        return this.InnerInterface.EnregistrerRadicalEmprunt(radicalEmprunt, criteresEtendue, out businessResult);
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
                AfterCall("EnregistrerRadicalEmprunt");
            }
        }
        
        /// <summary>
        /// Deletes radicalEmprunt data instance.
        /// </summary>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_CONTRAT_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_CONTRAT_BAD_OPERATION - l'id du contrat est à Guid.Empty.</p>
        /// <p>EX_SAVE_NO_DATA - Problème d'enregistrement</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="dossierId">The id of the dossier that needs data</param>
        /// <param name="IdRadicalEmprunt">A System.Guid representing id business communication to delete.</param>
        #endregion
        public virtual void SupprimerRadicalEmprunt(System.Guid IdRadicalEmprunt, System.Guid dossierId, out BusinessResult businessResult)
        {
            // Deletion follows the same pattern; dossierId is forwarded along with the id.
            BeforeCall("SupprimerRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // The inner call returns nothing, so businessResult alone reports the
                        // outcome. The return below is the only normal way out of the loop.
                        this.InnerInterface.SupprimerRadicalEmprunt(IdRadicalEmprunt, dossierId, out businessResult);
                        return;
                    }
                    catch(Exception ex)
                    {
                        // True sends the same IdRadicalEmprunt and dossierId again; false ends the
                        // loop by rethrowing.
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
                AfterCall("SupprimerRadicalEmprunt");
            }
        }
    }
}
