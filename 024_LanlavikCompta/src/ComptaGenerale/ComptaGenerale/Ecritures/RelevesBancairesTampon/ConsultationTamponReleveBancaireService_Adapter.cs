namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    
    /// <summary>
    /// Cette classe a été créé par le SDK WCF dans le but de se substituer à ConsultationTamponReleveBancaireServiceDynamic_ForWCF.
    /// Cette classe ne doit pas etre modifiée.
    /// </summary>
    public  class ConsultationTamponReleveBancaireService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IConsultationTamponReleveBancaireService>, IConsultationTamponReleveBancaireServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Permet d'obtenir un résultat paginé sur base des critères passés.
        /// </summary>
        /// <param name="filtreReleveBancaireTampon">critères de sélection</param>
        /// <param name="clePagination">clé de pagination</param>
        /// <returns>un résultat paginé avec la liste des relevés bancaires du tampon</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<long>, System.Collections.Generic.List<ReleveBancaireTamponConsultation>> ChargerListeReleveBancaireEnAttente(FiltreReleveBancaireTampon filtreReleveBancaireTampon, System.Nullable<long> clePagination)
        {
            // Works in the opposite direction to the _ForWCF adapter. It wraps an
            // IConsultationTamponReleveBancaireService stub and exposes the _ForWCF contract. Each
            // method has one hook pair per call and retries granted by OnExceptionCall.
            BeforeCall("ChargerListeReleveBancaireEnAttente");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The filter and pagination key are passed through unchanged to the
                        // wrapped service.
                        return this.InnerInterface.ChargerListeReleveBancaireEnAttente(filtreReleveBancaireTampon, clePagination);
                    }
                    catch (System.Exception exception)
                    {
                        // The first failure is reported with a count of 0. The count only grows
                        // when the handler grants a retry.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // A bare throw keeps the original exception and stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, never once per attempt.
                AfterCall("ChargerListeReleveBancaireEnAttente");
            }
        }
        
        /// <summary>
        /// Permet d'obtenir la liste paginée des opérations des relevés bancaires du tampon sur base des critères donnés.
        /// </summary>
        /// <param name="compteBancaireId">identifiant du compte bancaire dont il faut charger la liste des relevés</param>
        /// <param name="filtreReleveBancaireTampon">critères de sélection</param>
        /// <param name="clePagination">clé de pagination</param>
        /// <returns>un résultat paginé avec la liste des opérations des relevés bancaires du tampon</returns>
        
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
                        // A retry repeats the request with the same account, filter and key.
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
        /// Permet de compter le nombre d'opérations du tampon qui relèvent de la recherche faite dans la consultation
        /// </summary>
        /// <returns>le nombre d'opérations du tampon qui relèvent de la recherche faite dans la consultation trouvées pour le critère.</returns>
        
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
                        // Has no arguments, so a retry repeats an identical request.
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
        /// Permet de supprimer toutes les opérations du relevé bancaire sélectionné d'un compte de trésorerie d'un domaine.
        /// </summary>
        /// <param name="listeCompteBancaireId">identifiants des comptes bancaires dont supprimer la liste des relevés</param>
        /// <param name="filtre">critères de sélection</param>
        /// <returns>résultat de l'enregistrement</returns>
        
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
                        // The account list and filter are forwarded unchanged. A granted retry
                        // sends the same deletion again, and this adapter cannot tell whether a
                        // failed attempt was partly applied.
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
        /// Purge les lignes de tampon de relevés bancaires intégrées à la comptabilité avant la date de référence
        /// </summary>
        /// <param name="domaineId">domaine concerné par l'épure</param>
        /// <param name="dateReference">date avant laquelle tous les relevés intégrés doivent être retirés du tampon</param>
        /// <returns>le résultat de l'opération (succès/échec)</returns>
        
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
                        // domaineId and dateReference are forwarded as given. The date is not
                        // converted here.
                        return this.InnerInterface.EpurerTamponOperationReleveBancaire(domaineId, dateReference);
                    }
                    catch (System.Exception exception)
                    {
                        // Every exception type is offered to the handler, including those raised
                        // by the wrapped stub itself.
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
                // Runs after the final success or rethrow, even when several attempts were made.
                AfterCall("EpurerTamponOperationReleveBancaire");
            }
        }
    }
}
