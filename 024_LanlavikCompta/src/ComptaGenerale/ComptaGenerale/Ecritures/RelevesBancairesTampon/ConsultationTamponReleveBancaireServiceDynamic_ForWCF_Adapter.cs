/*
 * Implements IConsultationTamponReleveBancaireService by forwarding each of its five operations to
 * InnerInterface, which is inherited from ServiceProxyBase and typed by its generic argument.
 * Arguments and results pass through unchanged, with no wrapping and no cast. Each call is framed
 * by BeforeCall, a retry loop that repeats the forwarded call while OnExceptionCall accepts the
 * exception at the current count, and AfterCall in a finally block. The constructor passes the
 * endpoint configuration name, configuration file, context and service provider straight to the
 * base and adds no state.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    
    /// <summary>
    /// Cette classe a été créé par le SDK WCF dans le but de se substituer à ConsultationTamponReleveBancaireServiceDynamic_ForWCF.
    /// Cette classe ne doit pas etre modifiée.
    /// </summary>
    public  class ConsultationTamponReleveBancaireServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IConsultationTamponReleveBancaireServiceDynamic_ForWCF>, IConsultationTamponReleveBancaireService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Constructeur à utiliser par défaut
        /// </summary>
        /// <param name="endpointConfigurationName">contrat WCF</param>
        /// <param name="wcfFileConfig">le fichier de configuration WCF</param>
        /// <param name="context">Le ClientContext utilisé</param>
        /// <param name="serviceProvider">Le ServiceProvider utilisé</param>
        public ConsultationTamponReleveBancaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Forwards the filter and the nullable pagination key unchanged, and returns
        /// InnerInterface's paginated result as-is.
        /// </summary>
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<long>, System.Collections.Generic.List<ReleveBancaireTamponConsultation>> ChargerListeReleveBancaireEnAttente(FiltreReleveBancaireTampon filtreReleveBancaireTampon, System.Nullable<long> clePagination)
        {
            // Outside the try: if this hook throws, the forwarded call and AfterCall are both
            // skipped.
            BeforeCall("ChargerListeReleveBancaireEnAttente");
            try
            {
                // Retries granted so far for this call, starting at 0.
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The forwarded call is the only statement in the attempt, so its
                        // exceptions are the ones judged below.
                        return this.InnerInterface.ChargerListeReleveBancaireEnAttente(filtreReleveBancaireTampon, clePagination);
                    }
                    catch (System.Exception exception)
                    {
                        // A true result means another attempt with the same arguments; false ends
                        // the method through the rethrow.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            // Example: with the first failure approved at count 0 and the second
                            // attempt succeeding, the loop runs twice and AfterCall runs once.
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // Rethrows the caught exception with its stack trace intact.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call after the final attempt, on success and on failure.
                AfterCall("ChargerListeReleveBancaireEnAttente");
            }
        }
        
        /// <summary>
        /// Same forwarding frame, with the bank-account Guid placed ahead of the filter and
        /// pagination key.
        /// </summary>
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<long>, System.Collections.Generic.List<ReleveBancaireOperationTamponConsultation>> ChargerListeOperationReleveBancaireTampon(System.Guid compteBancaireId, FiltreReleveBancaireTampon filtreReleveBancaireTampon, System.Nullable<long> clePagination)
        {
            BeforeCall("ChargerListeOperationReleveBancaireTampon");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Arguments keep the order of the interface signature.
                        return this.InnerInterface.ChargerListeOperationReleveBancaireTampon(compteBancaireId, filtreReleveBancaireTampon, clePagination);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                AfterCall("ChargerListeOperationReleveBancaireTampon");
            }
        }
        
        /// <summary>
        /// Takes no arguments; the count comes back wrapped in a BusinessResult.
        /// </summary>
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<NombreLignesTamponOperationReleveBancaire> CompterOperationReleveBancaireTampon()
        {
            BeforeCall("CompterOperationReleveBancaireTampon");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retried attempt simply repeats this parameterless call.
                        return this.InnerInterface.CompterOperationReleveBancaireTampon();
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                AfterCall("CompterOperationReleveBancaireTampon");
            }
        }
        
        /// <summary>
        /// The account list and filter are forwarded unchanged; nothing here checks the list for
        /// null or emptiness.
        /// </summary>
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult SupprimerListeReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeCompteBancaireId, FiltreReleveBancaireTampon filtre)
        {
            BeforeCall("SupprimerListeReleveBancaireTampon");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // A retry resends the same list and filter in a new call.
                        return this.InnerInterface.SupprimerListeReleveBancaireTampon(listeCompteBancaireId, filtre);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                AfterCall("SupprimerListeReleveBancaireTampon");
            }
        }
        
        /// <summary>
        /// Forwards the domain number and reference date without any conversion.
        /// </summary>
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult EpurerTamponOperationReleveBancaire(int domaineId, System.DateTime dateReference)
        {
            BeforeCall("EpurerTamponOperationReleveBancaire");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The DateTime value is passed as received, including its Kind.
                        return this.InnerInterface.EpurerTamponOperationReleveBancaire(domaineId, dateReference);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                // Closes the bracket for the purge call.
                AfterCall("EpurerTamponOperationReleveBancaire");
            }
        }
    }
}
