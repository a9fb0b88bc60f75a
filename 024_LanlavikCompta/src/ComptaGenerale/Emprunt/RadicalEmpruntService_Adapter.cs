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
    public class RadicalEmpruntService_Adapter : StandardServiceStubBase<IRadicalEmpruntService>, IRadicalEmpruntServiceDynamic_ForWCF
    {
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
            // This class wraps the IRadicalEmpruntService behind InnerInterface and exposes it
            // through the IRadicalEmpruntServiceDynamic_ForWCF contract, which is the reverse of
            // the client adapter's direction. BeforeCall and AfterCall bracket the call once,
            // however many attempts are made.
            BeforeCall("ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // Starts at zero for each call and is passed to OnExceptionCall. Only the
                // handler's false answer, or an exception it throws, ends the loop after a
                // failure.
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // radicauxSupprimes and businessResult are written only by the inner call.
                        // If it throws, that attempt gives the caller nothing.
                        return this.InnerInterface.ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, domaineId, dossierId, typeDossier, out radicauxSupprimes, out businessResult);
                    }
                    catch(Exception ex)
                    {
                        // For example, after two repeated attempts, the third failure reaches the
                        // handler with retries equal to 2.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        // A bare throw keeps the original exception and its stack trace.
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
            // The name passed to BeforeCall and AfterCall is a literal; keep it in step with the
            // method name.
            BeforeCall("ChargerListeRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // A null list from the inner interface is passed through as it is.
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
            // The same bracket applies to the save.
            BeforeCall("EnregistrerRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // A retry forwards the same radicalEmprunt and criteresEtendue again; the
                        // returned entity is the inner call's.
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
            // Deletion uses the same bracket and retry rule.
            BeforeCall("SupprimerRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // With no return value, businessResult is the only report of the outcome.
                        // The return below ends the loop on success.
                        this.InnerInterface.SupprimerRadicalEmprunt(IdRadicalEmprunt, dossierId, out businessResult);
                        return;
                    }
                    catch(Exception ex)
                    {
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        // Reached when OnExceptionCall returns false; the exception goes on to the
                        // caller unchanged.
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
