/*
 * Forwards each bank-statement, operation and preference request to the InnerInterface held by the
 * proxy base class, and wraps every call in the same bracket. Each public method first calls
 * BeforeCall with its operation name, then loops on the inner call. A success returns the inner
 * BusinessResult unchanged. An exception goes to OnExceptionCall with the number of retries made
 * so far, and that hook decides between another attempt and letting the exception propagate.
 * AfterCall with the same name runs in a finally block once per public call, whatever the outcome.
 * The class declares no fields: the constructor hands the endpoint name, configuration file,
 * client context and service provider to the base class, which owns InnerInterface and the three
 * hooks.
 */
#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Adapter pour [ReleveBancaireServiceDynamic_ForWCF]
    /// </summary>
    public class ReleveBancaireServiceDynamic_ForWCF_Adapter :
        Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReleveBancaireServiceDynamic_ForWCF>, 
        IReleveBancaireService,
        Lanlavik.ServiceModel.IServiceBase,
        Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefReleveBancaire>,
        Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisiePrefReleveBancaire>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="endpointConfigurationName">Nom de la configuration de proxy a utiliser (nom de la balisse [endpoint]</param>
        /// <param name="wcfFileConfig">Nom du fichier de configuration a utiliser (.Config)</param>
        /// <param name="context">Contexte client a utiliser pour passer l'appel</param>
        /// <param name="serviceProvider">ServiceProvider</param>
        public ReleveBancaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, 
            string wcfFileConfig, 
            Lanlavik.ServiceModel.ClientContextBase context,
            Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion

        #region ITC ChargerListeLibelleOperation
        /// <summary>
        /// Appel de la méthode [ChargerListeLibelleOperation] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeLibelleOperation]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LibelleReleveBancaire>> ChargerListeLibelleOperation(System.Guid dossierId, System.Guid operationId)
        {
            // BeforeCall runs once per public call and sits before the try. If BeforeCall itself
            // throws, the finally is never entered and AfterCall is not called for that call.
            BeforeCall("ChargerListeLibelleOperation");

            // This outer try exists only so the finally can pair AfterCall with the BeforeCall
            // above. The pairing holds whether the first attempt returns, a later retry succeeds
            // or the exception is finally rethrown.
            try
            {
                // The loop has no exit test and ends only through the return or the rethrow, so
                // OnExceptionCall alone decides how many attempts are made. Example: the attempt
                // with count 0 throws, OnExceptionCall(ex, 0) answers true and the count becomes
                // 1. The next attempt throws too, OnExceptionCall(ex, 1) answers false, the
                // exception leaves the method, and AfterCall still runs once.
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The list of LibelleReleveBancaire is returned exactly as the inner
                        // interface produced it. Neither dossierId nor operationId is checked
                        // before being forwarded.
                        return InnerInterface.ChargerListeLibelleOperation(dossierId, operationId);
                    }
                    catch (System.Exception ex)
                    {
                        // Every exception type reaches OnExceptionCall, not only communication
                        // errors. The hook also gets the retry count, which is 0 on the first
                        // failure.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see the inner failure itself rather than a new
                            // exception raised by this adapter.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // The literal must match the one given to BeforeCall so the two hooks see the same
                // operation name. Renaming it in one place and not the other breaks that pairing.
                AfterCall("ChargerListeLibelleOperation");
            }
        }
        #endregion

        #region ITC ChargerListeOperationReleveBancaireParFiltre
        /// <summary>
        /// Appel de la méthode [ChargerListeOperationReleveBancaireParFiltre] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeOperationReleveBancaireParFiltre]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>> ChargerListeOperationReleveBancaireParFiltre(System.Guid dossierId, OperationReleveBancaireFiltre filtre)
        {
            // This call uses the same bracket as the first one, under its own name. The adapter
            // neither reads nor copies the filter object.
            BeforeCall("ChargerListeOperationReleveBancaireParFiltre");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // On a retry the same dossierId and the same filtre reference are passed
                        // again, so the inner interface gets identical arguments on every attempt.
                        return InnerInterface.ChargerListeOperationReleveBancaireParFiltre(dossierId, filtre);
                    }
                    catch (System.Exception ex)
                    {
                        // When OnExceptionCall finally declines, the count it received equals the
                        // number of attempts already repeated. For example, after two retries a
                        // third failure arrives with count 2.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("ChargerListeOperationReleveBancaireParFiltre");
            }
        }
        #endregion

        #region ITC ChargerListeOperationReleveBancaireAvecCalculSolde
        /// <summary>
        /// Appel de la méthode [ChargerListeOperationReleveBancaireAvecCalculSolde] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeOperationReleveBancaireAvecCalculSolde]</returns>
        public virtual Lanlavik.Data.BusinessResult<RetourOperationReleveBancaire> ChargerListeOperationReleveBancaireAvecCalculSolde(System.Guid dossierId, System.Guid? compteSoldeId, OperationReleveBancaireFiltre filtre)
        {
            // The name passed here identifies the balance-computing variant, which is a separate
            // operation from the plain filtered load even though both take an
            // OperationReleveBancaireFiltre.
            BeforeCall("ChargerListeOperationReleveBancaireAvecCalculSolde");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // compteSoldeId is nullable and is forwarded as is, so any meaning of null
                        // is left to the inner interface. The result is a single
                        // RetourOperationReleveBancaire rather than a list.
                        return InnerInterface.ChargerListeOperationReleveBancaireAvecCalculSolde(dossierId, compteSoldeId, filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                // AfterCall brackets all attempts together, not each attempt, so it runs once even
                // after several retries.
                AfterCall("ChargerListeOperationReleveBancaireAvecCalculSolde");
            }
        }
        #endregion

        #region ITC DonnerListeReleveBancaireEchangePrest
        /// <summary>
        /// Appel de la méthode [DonnerListeReleveBancaireEchangePrest] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [DonnerListeReleveBancaireEchangePrest]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ReleveBancaire>> DonnerListeReleveBancaireEchangePrest(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveBancaireId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest niveauContenu)
        {
            // The list variant and the dictionary variant below send different names to the hooks,
            // so the hooks can tell these two operations apart.
            BeforeCall("DonnerListeReleveBancaireEchangePrest");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // listeReleveBancaireId and niveauContenu are forwarded unchanged. A null
                        // or empty list is not rejected at this level, and the enumeration value
                        // is not range-checked.
                        return InnerInterface.DonnerListeReleveBancaireEchangePrest(dossierId, listeReleveBancaireId, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        // A true answer only increments the counter and loops back. This code adds
                        // no delay between attempts, so any pause has to happen inside
                        // OnExceptionCall.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("DonnerListeReleveBancaireEchangePrest");
            }
        }
        #endregion

        #region ITC DonnerDictionnaireReleveBancaireEchangePrest
        /// <summary>
        /// Appel de la méthode [DonnerDictionnaireReleveBancaireEchangePrest] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [DonnerDictionnaireReleveBancaireEchangePrest]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid,ReleveBancaire>> DonnerDictionnaireReleveBancaireEchangePrest(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveBancaireId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest niveauContenu)
        {
            // The same three parameters as the list variant go through an identical retry path,
            // under a distinct operation name.
            BeforeCall("DonnerDictionnaireReleveBancaireEchangePrest");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The result is a dictionary keyed by Guid instead of a list. Apart from
                        // that, the arguments and error handling are the same as in
                        // DonnerListeReleveBancaireEchangePrest.
                        return InnerInterface.DonnerDictionnaireReleveBancaireEchangePrest(dossierId, listeReleveBancaireId, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // When the hook refuses, control passes to the finally, then out to
                            // the caller with the original exception.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("DonnerDictionnaireReleveBancaireEchangePrest");
            }
        }
        #endregion

        #region ITC ChargerListeLiensOperationEcriture
        /// <summary>
        /// Appel de la méthode [ChargerListeLiensOperationEcriture] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeLiensOperationEcriture]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid,System.Collections.Generic.List<System.Guid>>> ChargerListeLiensOperationEcriture(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId)
        {
            // This operation reads links between operations and entries, grouped per operation
            // identifier.
            BeforeCall("ChargerListeLiensOperationEcriture");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The result maps each Guid to a list of Guids. listeOperationId goes out
                        // as the same reference on each attempt, so any change made to it between
                        // attempts would be visible to the retry.
                        return InnerInterface.ChargerListeLiensOperationEcriture(dossierId, listeOperationId);
                    }
                    catch (System.Exception ex)
                    {
                        // The retry decision is made per exception. A first failure of one kind
                        // and a second of another kind are both handed to the same hook with
                        // counts 0 and 1.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("ChargerListeLiensOperationEcriture");
            }
        }
        #endregion

        #region ITC DonnerDicoInfoLienOperationEcriture
        /// <summary>
        /// Appel de la méthode [DonnerDicoInfoLienOperationEcriture] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [DonnerDicoInfoLienOperationEcriture]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.InfosLienOperationEcriture>> DonnerDicoInfoLienOperationEcriture(System.Guid dossierId, System.Guid exercice1Id, System.Guid? exercice2Id)
        {
            // This operation returns link information keyed by Guid for one or two exercise
            // identifiers.
            BeforeCall("DonnerDicoInfoLienOperationEcriture");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // exercice1Id is required and exercice2Id is nullable. The adapter
                        // forwards both without comparing them or checking that they differ.
                        return InnerInterface.DonnerDicoInfoLienOperationEcriture(dossierId, exercice1Id, exercice2Id);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The rethrown exception carries no trace of the retries: only the
                            // last attempt's exception reaches the caller, and earlier ones are
                            // seen only by OnExceptionCall.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("DonnerDicoInfoLienOperationEcriture");
            }
        }
        #endregion

        #region ITC ChargerListeMouvementEcritureAssocieOperation
        /// <summary>
        /// Appel de la méthode [ChargerListeMouvementEcritureAssocieOperation] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeMouvementEcritureAssocieOperation]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement>> ChargerListeMouvementEcritureAssocieOperation(System.Guid dossierId, System.Guid operationId)
        {
            // This operation loads the movements attached to one operation of one dossier.
            BeforeCall("ChargerListeMouvementEcritureAssocieOperation");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The result is typed as an IEnumerable of Mouvement and is returned
                        // without being enumerated or copied here.
                        return InnerInterface.ChargerListeMouvementEcritureAssocieOperation(dossierId, operationId);
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception thrown while the inner call runs is caught here. An
                        // exception raised later, while the caller enumerates the returned
                        // sequence, happens outside this method and is not retried.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("ChargerListeMouvementEcritureAssocieOperation");
            }
        }
        #endregion

        #region ITC ChargerDicoCompteIdDateDerniereOperationSurPeriode
        /// <summary>
        /// Appel de la méthode [ChargerDicoCompteIdDateDerniereOperationSurPeriode] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerDicoCompteIdDateDerniereOperationSurPeriode]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid,System.DateTime>> ChargerDicoCompteIdDateDerniereOperationSurPeriode(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin)
        {
            // This operation returns a date per account over a period, keyed by account Guid.
            BeforeCall("ChargerDicoCompteIdDateDerniereOperationSurPeriode");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // dateDebut and dateFin are forwarded as given, so the order of the two
                        // dates is not checked at this level. listeCompteId goes out as the same
                        // list reference on each attempt.
                        return InnerInterface.ChargerDicoCompteIdDateDerniereOperationSurPeriode(dossierId, listeCompteId, dateDebut, dateFin);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // Because the rethrow sits inside the outer try, the finally below
                            // still runs before the exception reaches the caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerDicoCompteIdDateDerniereOperationSurPeriode");
            }
        }
        #endregion

        #region ITC DonnerTauxReconnaissanceExercice
        /// <summary>
        /// Appel de la méthode [DonnerTauxReconnaissanceExercice] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [DonnerTauxReconnaissanceExercice]</returns>
        public virtual Lanlavik.Data.BusinessResult<decimal> DonnerTauxReconnaissanceExercice(System.Guid dossierId, OperationReleveBancaireFiltre filtre, System.Collections.Generic.List<System.Guid> idRelevesReconnus)
        {
            // The operation name sent to the hooks is the method name itself, as in every method
            // of this class.
            BeforeCall("DonnerTauxReconnaissanceExercice");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The rate comes back as a decimal inside a BusinessResult. filtre and
                        // idRelevesReconnus are passed as the same references on every attempt.
                        return InnerInterface.DonnerTauxReconnaissanceExercice(dossierId, filtre, idRelevesReconnus);
                    }
                    catch (System.Exception ex)
                    {
                        // The count handed over starts at 0 and grows by one per accepted retry,
                        // so the hook can cap the attempts by comparing it with its own limit.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("DonnerTauxReconnaissanceExercice");
            }
        }
        #endregion

        #region ITC ExisteOperationMiseADispoCollaboratif
        /// <summary>
        /// Appel de la méthode [ExisteOperationMiseADispoCollaboratif] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ExisteOperationMiseADispoCollaboratif]</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteOperationMiseADispoCollaboratif(System.Guid dossierId, OperationReleveBancaireFiltre filtre)
        {
            // This is a boolean existence check, bracketed like the loading operations.
            BeforeCall("ExisteOperationMiseADispoCollaboratif");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The bool result is wrapped in BusinessResult, so the caller reads it
                        // from that wrapper. The adapter does not unwrap or inspect it.
                        return InnerInterface.ExisteOperationMiseADispoCollaboratif(dossierId, filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A refused retry propagates the exception instead of turning it into
                            // a false or failed BusinessResult. Callers must therefore handle both
                            // exceptions and business failures.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ExisteOperationMiseADispoCollaboratif");
            }
        }
        #endregion

        #region ITC AjouterReleveBancaire
        /// <summary>
        /// Appel de la méthode [AjouterReleveBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [AjouterReleveBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult AjouterReleveBancaire(ReleveBancaire releveBancaire)
        {
            // This write operation uses exactly the same retry loop as the reads. Nothing in this
            // method treats additions differently.
            BeforeCall("AjouterReleveBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // If OnExceptionCall asks for another attempt, the same releveBancaire
                        // object is sent again. The adapter does not know whether the earlier
                        // attempt had already taken effect.
                        return InnerInterface.AjouterReleveBancaire(releveBancaire);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The untyped BusinessResult return means a success carries no
                            // payload, and a refused failure surfaces only as this rethrown
                            // exception.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("AjouterReleveBancaire");
            }
        }
        #endregion

        #region ITC AjouterListeReleveBancaire
        /// <summary>
        /// Appel de la méthode [AjouterListeReleveBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [AjouterListeReleveBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult AjouterListeReleveBancaire(System.Collections.Generic.List<ReleveBancaire> listeReleveBancaire)
        {
            // The list variant of the addition is a separate operation name, distinct from
            // AjouterReleveBancaire.
            BeforeCall("AjouterListeReleveBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The whole listeReleveBancaire goes in a single inner call, so a retry
                        // resends the complete list rather than only the items that might have
                        // failed.
                        return InnerInterface.AjouterListeReleveBancaire(listeReleveBancaire);
                    }
                    catch (System.Exception ex)
                    {
                        // Whether a failure on a bulk write is retried is decided by the same hook
                        // as for single reads; no operation-specific policy appears in this class.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("AjouterListeReleveBancaire");
            }
        }
        #endregion

        #region ITC SupprimerLienOperationEcritureCascade
        /// <summary>
        /// Appel de la méthode [SupprimerLienOperationEcritureCascade] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [SupprimerLienOperationEcritureCascade]</returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerLienOperationEcritureCascade(System.Guid dossierId, System.Guid operationId, System.Guid ecritureId)
        {
            // This call removes an operation-to-entry link, bracketed under its own name.
            BeforeCall("SupprimerLienOperationEcritureCascade");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // dossierId, operationId and ecritureId are forwarded as given, and the
                        // cascade behaviour suggested by the name is left entirely to the inner
                        // interface.
                        return InnerInterface.SupprimerLienOperationEcritureCascade(dossierId, operationId, ecritureId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A refused retry rethrows here, and the caller gets the exception
                            // from the last attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerLienOperationEcritureCascade");
            }
        }
        #endregion

        #region ITC SupprimerListeOperationsNonStatic
        /// <summary>
        /// Appel de la méthode [SupprimerListeOperationsNonStatic] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [SupprimerListeOperationsNonStatic]</returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeOperationsNonStatic(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeIdOperations, bool estHistoriqueARenseigner)
        {
            // This deletion takes a list of identifiers and a flag, both passed through unchanged.
            BeforeCall("SupprimerListeOperationsNonStatic");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // estHistoriqueARenseigner is forwarded as is. A null or empty
                        // listeIdOperations is not filtered out here, so the inner interface
                        // receives it directly.
                        return InnerInterface.SupprimerListeOperationsNonStatic(dossierId, listeIdOperations, estHistoriqueARenseigner);
                    }
                    catch (System.Exception ex)
                    {
                        // The count starts fresh at 0 for each public call, because
                        // tentativesCount is declared in this method's loop and not shared between
                        // calls.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("SupprimerListeOperationsNonStatic");
            }
        }
        #endregion

        #region ITC EpurerOperations
        /// <summary>
        /// Appel de la méthode [EpurerOperations] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [EpurerOperations]</returns>
        public virtual Lanlavik.Data.BusinessResult EpurerOperations(System.Guid dossierId, OperationReleveBancaireFiltre filtre, bool exercicesClos)
        {
            // This operation takes a filter and a flag, with the same bracket as the others.
            BeforeCall("EpurerOperations");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // exercicesClos and the filtre reference reach the inner interface
                        // unchanged on every attempt.
                        return InnerInterface.EpurerOperations(dossierId, filtre, exercicesClos);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                // AfterCall runs even when this operation ends in an exception, so the hooks
                // always see a completed bracket for it unless BeforeCall failed first.
                AfterCall("EpurerOperations");
            }
        }
        #endregion

        #region ITC ExisteOperationReleveBancaireSupprimee
        /// <summary>
        /// Appel de la méthode [ExisteOperationReleveBancaireSupprimee] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ExisteOperationReleveBancaireSupprimee]</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteOperationReleveBancaireSupprimee(System.Guid dossierId, System.Guid operationId)
        {
            // Another existence check, kept apart from ExisteOperationMiseADispoCollaboratif by
            // its operation name.
            BeforeCall("ExisteOperationReleveBancaireSupprimee");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The answer comes back as a BusinessResult of bool for the single
                        // operationId given; the adapter does no interpretation.
                        return InnerInterface.ExisteOperationReleveBancaireSupprimee(dossierId, operationId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // When the retry is refused, the failure leaves as an exception rather
                            // than as a false value.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ExisteOperationReleveBancaireSupprimee");
            }
        }
        #endregion

        #region ITC FusionnerOperations
        /// <summary>
        /// Appel de la méthode [FusionnerOperations] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [FusionnerOperations]</returns>
        public virtual Lanlavik.Data.BusinessResult FusionnerOperations(System.Guid dossierId, System.Guid compteId, System.Guid operationCibleId, System.Collections.Generic.List<System.Guid> operationsSourcesIds)
        {
            // This merge works on identifiers only; the variant below works on full operation
            // objects.
            BeforeCall("FusionnerOperations");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // operationCibleId and operationsSourcesIds are forwarded without checking
                        // that the target is absent from the sources or that the list is
                        // non-empty.
                        return InnerInterface.FusionnerOperations(dossierId, compteId, operationCibleId, operationsSourcesIds);
                    }
                    catch (System.Exception ex)
                    {
                        // A merge that fails may be attempted again if the hook says so, using the
                        // same identifiers as the first attempt.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("FusionnerOperations");
            }
        }
        #endregion

        #region ITC FusionnerListeOperationReleveBancaire
        /// <summary>
        /// Appel de la méthode [FusionnerListeOperationReleveBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [FusionnerListeOperationReleveBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult FusionnerListeOperationReleveBancaire(System.Guid dossierId, System.Guid compteId, OperationReleveBancaire operationReleveBancaireCible, System.Collections.Generic.List<OperationReleveBancaire> listeOperationReleveBancaireSource)
        {
            // Although both merges share a purpose, this variant sends its own name to the hooks,
            // distinct from FusionnerOperations.
            BeforeCall("FusionnerListeOperationReleveBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // Here the target and the sources are full OperationReleveBancaire
                        // objects. The same instances are passed again on a retry, together with
                        // dossierId and compteId.
                        return InnerInterface.FusionnerListeOperationReleveBancaire(dossierId, compteId, operationReleveBancaireCible, listeOperationReleveBancaireSource);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The rethrow keeps the exception type from the inner call, so callers
                            // can catch the same exception types as when calling the inner
                            // interface directly.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("FusionnerListeOperationReleveBancaire");
            }
        }
        #endregion

        #region ITC EnregistrerOperationsReleveBancaire
        /// <summary>
        /// Appel de la méthode [EnregistrerOperationsReleveBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [EnregistrerOperationsReleveBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaire(System.Guid dossierId, System.Guid? compteId, System.Collections.Generic.List<OperationReleveBancaire> operationsAjoutees, System.Collections.Generic.List<OperationReleveBancaire> operationsModifiees, System.Collections.Generic.List<System.Guid> operationsSupprimees)
        {
            // This single operation carries additions, modifications and deletions together.
            BeforeCall("EnregistrerOperationsReleveBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // compteId is nullable here, unlike in the split variant below. The three
                        // change lists are forwarded in this order, so swapping operationsAjoutees
                        // and operationsModifiees at a call site would not be caught here.
                        return InnerInterface.EnregistrerOperationsReleveBancaire(dossierId, compteId, operationsAjoutees, operationsModifiees, operationsSupprimees);
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends all three lists at once; the adapter cannot retry just
                        // the part that failed.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("EnregistrerOperationsReleveBancaire");
            }
        }
        #endregion

        #region ITC EnregistrerOperationsReleveBancaireSuiteEclatement
        /// <summary>
        /// Appel de la méthode [EnregistrerOperationsReleveBancaireSuiteEclatement] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [EnregistrerOperationsReleveBancaireSuiteEclatement]</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaireSuiteEclatement(System.Guid dossierId, System.Guid compteId, int ordreOpAEclater, int incrementElementsSousEclatement, System.Collections.Generic.List<OperationReleveBancaire> listeOperationsAjoutees, System.Collections.Generic.List<OperationReleveBancaire> listeOperationsModifiees, System.Collections.Generic.List<System.Guid> listeOperationsSupprimees)
        {
            // The split variant records its changes under a separate operation name from
            // EnregistrerOperationsReleveBancaire.
            BeforeCall("EnregistrerOperationsReleveBancaireSuiteEclatement");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // This call requires a non-nullable compteId and two integers,
                        // ordreOpAEclater and incrementElementsSousEclatement, passed unvalidated.
                        // The three lists follow in the order added, modified, deleted.
                        return InnerInterface.EnregistrerOperationsReleveBancaireSuiteEclatement(dossierId, compteId, ordreOpAEclater, incrementElementsSousEclatement, listeOperationsAjoutees, listeOperationsModifiees, listeOperationsSupprimees);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // Because every argument goes unchanged to each attempt, a retry sees
                            // exactly the same two integers and three lists as the failed attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerOperationsReleveBancaireSuiteEclatement");
            }
        }
        #endregion

        #region ITC VerifierValidationReleveBancaire
        /// <summary>
        /// Appel de la méthode [VerifierValidationReleveBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [VerifierValidationReleveBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult VerifierValidationReleveBancaire(System.Guid dossierId, System.Guid compteId)
        {
            // This check takes only a dossier and an account identifier.
            BeforeCall("VerifierValidationReleveBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The BusinessResult is returned as received; whatever validation outcome
                        // it holds is not inspected by the adapter.
                        return InnerInterface.VerifierValidationReleveBancaire(dossierId, compteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // An exception here is separate from a negative validation outcome.
                            // Only exceptions pass through OnExceptionCall, and a returned
                            // BusinessResult never does.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("VerifierValidationReleveBancaire");
            }
        }
        #endregion

        #region ITC AjouterListeEcritureGenereeDepuisReleve
        /// <summary>
        /// Appel de la méthode [AjouterListeEcritureGenereeDepuisReleve] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [AjouterListeEcritureGenereeDepuisReleve]</returns>
        public virtual Lanlavik.Data.BusinessResult AjouterListeEcritureGenereeDepuisReleve(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture> listeEcriCreees, System.Collections.Generic.List<System.Guid> listeOperationBancaireId, System.Collections.Generic.Dictionary<System.Guid,System.Guid> dicoOpIdEcriId)
        {
            // This operation adds entries together with the operation identifiers and a map
            // between them.
            BeforeCall("AjouterListeEcritureGenereeDepuisReleve");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // listeEcriCreees, listeOperationBancaireId and dicoOpIdEcriId are
                        // forwarded as separate arguments. The adapter does not check that the
                        // map's keys or values match the two lists.
                        return InnerInterface.AjouterListeEcritureGenereeDepuisReleve(dossierId, listeEcriCreees, listeOperationBancaireId, dicoOpIdEcriId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // When the hook declines, none of the partial state of a failed
                            // attempt is undone by this code; the exception simply propagates.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("AjouterListeEcritureGenereeDepuisReleve");
            }
        }
        #endregion

        #region ITC AjouterOperationsReleveBancaireEcriture
        /// <summary>
        /// Appel de la méthode [AjouterOperationsReleveBancaireEcriture] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [AjouterOperationsReleveBancaireEcriture]</returns>
        public virtual Lanlavik.Data.BusinessResult AjouterOperationsReleveBancaireEcriture(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid,System.Guid> dicoOperationEcriture)
        {
            // This call takes only a dictionary pairing operation identifiers with entry
            // identifiers.
            BeforeCall("AjouterOperationsReleveBancaireEcriture");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // Each key of dicoOperationEcriture is unique by the nature of Dictionary,
                        // so one operation maps to at most one entry in what is sent.
                        return InnerInterface.AjouterOperationsReleveBancaireEcriture(dossierId, dicoOperationEcriture);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The exception rethrown is the one from the latest attempt, after the
                            // count passed to the hook reached its final value.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("AjouterOperationsReleveBancaireEcriture");
            }
        }
        #endregion

        #region ITC ExisteReleveBancairePourCompteBancaireId
        /// <summary>
        /// Appel de la méthode [ExisteReleveBancairePourCompteBancaireId] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ExisteReleveBancairePourCompteBancaireId]</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteReleveBancairePourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId)
        {
            // The existence check per bank account shares the bracket of all other calls.
            BeforeCall("ExisteReleveBancairePourCompteBancaireId");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The parameter keeps its capitalised name CompteBancaireId and is
                        // forwarded with dossierId exactly as received.
                        return InnerInterface.ExisteReleveBancairePourCompteBancaireId(dossierId, CompteBancaireId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // After this rethrow the finally still reports the operation through
                            // AfterCall before the caller sees the exception.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ExisteReleveBancairePourCompteBancaireId");
            }
        }
        #endregion

        #region ITC LireListeIdentifiantOperationsDoublonsValidees
        /// <summary>
        /// Appel de la méthode [LireListeIdentifiantOperationsDoublonsValidees] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [LireListeIdentifiantOperationsDoublonsValidees]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Guid>> LireListeIdentifiantOperationsDoublonsValidees(System.Collections.Generic.IEnumerable<ReleveBancaire> listeReleveBancaire)
        {
            // This is the only call here whose sole input is an enumerable of statements, without
            // a dossier identifier.
            BeforeCall("LireListeIdentifiantOperationsDoublonsValidees");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // listeReleveBancaire is an IEnumerable and is passed on without being
                        // materialised here. The result is a dictionary keyed by string with Guid
                        // values.
                        return InnerInterface.LireListeIdentifiantOperationsDoublonsValidees(listeReleveBancaire);
                    }
                    catch (System.Exception ex)
                    {
                        // The retry passes the same enumerable again; if it is a lazy sequence, it
                        // is evaluated anew by whatever consumes it on the second attempt.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("LireListeIdentifiantOperationsDoublonsValidees");
            }
        }
        #endregion

        #region ITC ChargerListeCategorieIdOperation
        /// <summary>
        /// Appel de la méthode [ChargerListeCategorieIdOperation] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeCategorieIdOperation]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeCategorieIdOperation(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin)
        {
            // This call loads category identifiers over a date range for one dossier.
            BeforeCall("ChargerListeCategorieIdOperation");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // dateDebut and dateFin are forwarded unchecked, and the list of Guids
                        // comes back inside a BusinessResult unchanged.
                        return InnerInterface.ChargerListeCategorieIdOperation(dossierId, dateDebut, dateFin);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // As elsewhere, only a refused retry ends the loop by exception; a
                            // successful attempt at any count ends it by the return above.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCategorieIdOperation");
            }
        }
        #endregion

        #region ITC ChargerInfosGraphiqueCompteBancaire
        /// <summary>
        /// Appel de la méthode [ChargerInfosGraphiqueCompteBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerInfosGraphiqueCompteBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult<InfosGraphiqueCompteBancaire> ChargerInfosGraphiqueCompteBancaire(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin, int tailleNoCompte, bool estSoldeNecessaire)
        {
            // This is the call with the most scalar inputs, forwarded in declaration order.
            BeforeCall("ChargerInfosGraphiqueCompteBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // tailleNoCompte and estSoldeNecessaire are passed with the exercise,
                        // accounts and dates, and none is validated here. A negative
                        // tailleNoCompte, for example, reaches the inner interface as is.
                        return InnerInterface.ChargerInfosGraphiqueCompteBancaire(dossierId, exerciceId, listeCompteId, dateDebut, dateFin, tailleNoCompte, estSoldeNecessaire);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The finally below runs after this rethrow, so AfterCall sees the
                            // call end even when the result is never produced.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerInfosGraphiqueCompteBancaire");
            }
        }
        #endregion

        #region ITC IntegrerReleveBancaireEtatEnvoyer
        /// <summary>
        /// Appel de la méthode [IntegrerReleveBancaireEtatEnvoyer] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [IntegrerReleveBancaireEtatEnvoyer]</returns>
        public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireEtatEnvoyer()
        {
            // This is the only parameterless call, so a retry differs from the first attempt in
            // nothing but timing.
            BeforeCall("IntegrerReleveBancaireEtatEnvoyer");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // With no arguments, the inner call is identical on every attempt, and the
                        // plain BusinessResult it returns is passed straight back.
                        return InnerInterface.IntegrerReleveBancaireEtatEnvoyer();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A declined retry surfaces the exception from the parameterless call
                            // to the caller unchanged.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("IntegrerReleveBancaireEtatEnvoyer");
            }
        }
        #endregion

        #region ITC IntegrerReleveBancaireEtatEnvoyerParDossier
        /// <summary>
        /// Appel de la méthode [IntegrerReleveBancaireEtatEnvoyerParDossier] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [IntegrerReleveBancaireEtatEnvoyerParDossier]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> IntegrerReleveBancaireEtatEnvoyerParDossier(System.Guid? dossierId)
        {
            // This call is distinct from the parameterless one by name and by its nullable dossier
            // argument.
            BeforeCall("IntegrerReleveBancaireEtatEnvoyerParDossier");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // dossierId may be null and is forwarded as such. The result is a list of
                        // Guids inside a BusinessResult.
                        return InnerInterface.IntegrerReleveBancaireEtatEnvoyerParDossier(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The rethrown exception reaches the caller only after AfterCall has
                            // run in the finally.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("IntegrerReleveBancaireEtatEnvoyerParDossier");
            }
        }
        #endregion

        #region ITC GenererEcritures
        /// <summary>
        /// Appel de la méthode [GenererEcritures] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [GenererEcritures]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid,Lanlavik.Data.BusinessResult<System.Guid>>> GenererEcritures(System.Guid dossierId, System.Guid compteId, System.Collections.Generic.List<System.Guid> operations, string codeColla)
        {
            // This call returns a result per operation, nested inside the outer result.
            BeforeCall("GenererEcritures");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The return type nests a BusinessResult of Guid inside a dictionary
                        // inside a BusinessResult. Per-operation failures can therefore come back
                        // in the returned value without any exception reaching OnExceptionCall.
                        return InnerInterface.GenererEcritures(dossierId, compteId, operations, codeColla);
                    }
                    catch (System.Exception ex)
                    {
                        // Only exceptions trigger this hook; a dictionary holding failed inner
                        // BusinessResult entries is returned on the first attempt without retry.
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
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
                AfterCall("GenererEcritures");
            }
        }
        #endregion

        #region ITC ChargerListeCompteReleveNonValide
        /// <summary>
        /// Appel de la méthode [ChargerListeCompteReleveNonValide] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeCompteReleveNonValide]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeCompteReleveNonValide(System.Guid dossierId, System.Guid compteBancaireId)
        {
            // This call loads a list of strings for one bank account of a dossier.
            BeforeCall("ChargerListeCompteReleveNonValide");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // dossierId and compteBancaireId are forwarded as given, and the list of
                        // strings is returned as received.
                        return InnerInterface.ChargerListeCompteReleveNonValide(dossierId, compteBancaireId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A declined retry rethrows here; earlier exceptions seen by the hook
                            // are not attached to it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCompteReleveNonValide");
            }
        }
        #endregion

        #region ITC MettreAJourCompteReleveNonValide
        /// <summary>
        /// Appel de la méthode [MettreAJourCompteReleveNonValide] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [MettreAJourCompteReleveNonValide]</returns>
        public virtual Lanlavik.Data.BusinessResult MettreAJourCompteReleveNonValide(System.Guid dossierId, System.Guid compteBancaireId, System.Guid compteId)
        {
            // This update takes three identifiers and is bracketed under its own name.
            BeforeCall("MettreAJourCompteReleveNonValide");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // compteBancaireId and compteId are both Guids passed by position, so
                        // swapping them at a call site would compile and reach the inner interface
                        // unnoticed.
                        return InnerInterface.MettreAJourCompteReleveNonValide(dossierId, compteBancaireId, compteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // Control passes to the finally with the exception from the last
                            // attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourCompteReleveNonValide");
            }
        }
        #endregion

        #region ITC TransfererReleveBancaireDansTampon
        /// <summary>
        /// Appel de la méthode [TransfererReleveBancaireDansTampon] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [TransfererReleveBancaireDansTampon]</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> TransfererReleveBancaireDansTampon(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ParamTransfertOperation filtre)
        {
            // This call takes a single ParamTransfertOperation argument, named filtre here.
            BeforeCall("TransfererReleveBancaireDansTampon");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The boolean outcome comes back inside a BusinessResult. The same filtre
                        // instance is sent again if a retry is allowed.
                        return InnerInterface.TransfererReleveBancaireDansTampon(filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // An exception from the inner call is never converted into a false
                            // result; it either triggers another attempt or is rethrown here.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("TransfererReleveBancaireDansTampon");
            }
        }
        #endregion

        #region ITC MettreAJourNumeroPieceOperation
        /// <summary>
        /// Appel de la méthode [MettreAJourNumeroPieceOperation] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [MettreAJourNumeroPieceOperation]</returns>
        public virtual Lanlavik.Data.BusinessResult MettreAJourNumeroPieceOperation(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid,string> dicoOperationIdNoPiece)
        {
            // This update is keyed by operation identifier with string values.
            BeforeCall("MettreAJourNumeroPieceOperation");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // dicoOperationIdNoPiece holds at most one string per operation Guid
                        // because it is a Dictionary, and it is forwarded without inspecting its
                        // values.
                        return InnerInterface.MettreAJourNumeroPieceOperation(dossierId, dicoOperationIdNoPiece);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // When the hook refuses, the caller gets the exception and no
                            // BusinessResult is produced for this call.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourNumeroPieceOperation");
            }
        }
        #endregion

        #region ITC IntegrerReleveReconnaissanceAuto1
        /// <summary>
        /// Appel de la méthode [IntegrerReleveReconnaissanceAuto1] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [IntegrerReleveReconnaissanceAuto1]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>> IntegrerReleveReconnaissanceAuto1(System.Collections.Generic.List<ReleveBancaire> listeReleve)
        {
            // The name sent to the hooks includes the trailing digit, exactly as in the method
            // name.
            BeforeCall("IntegrerReleveReconnaissanceAuto1");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // listeReleve is passed as a list of statements and a list of
                        // OperationReleveBancaire comes back, with no mapping done by the adapter.
                        return InnerInterface.IntegrerReleveReconnaissanceAuto1(listeReleve);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The rethrow here keeps the exception as raised by the inner
                            // interface on its final attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("IntegrerReleveReconnaissanceAuto1");
            }
        }
        #endregion

        #region ITC EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable
        /// <summary>
        /// Appel de la méthode [EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable]</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId)
        {
            // This call records a state for a list of operations of one dossier.
            BeforeCall("EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // listeOperationId is forwarded as the same reference on every attempt,
                        // and an empty list is not short-circuited here.
                        return InnerInterface.EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(dossierId, listeOperationId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // After a refused retry the exception propagates, with AfterCall run
                            // first by the finally.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable");
            }
        }
        #endregion

        #region ITC ChargerListeOperationIdParReleve
        /// <summary>
        /// Appel de la méthode [ChargerListeOperationIdParReleve] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListeOperationIdParReleve]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid,System.Collections.Generic.List<System.Guid>>> ChargerListeOperationIdParReleve(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveId)
        {
            // This call groups operation identifiers per statement identifier.
            BeforeCall("ChargerListeOperationIdParReleve");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The result maps each statement Guid to a list of operation Guids.
                        // listeReleveId goes out unchanged.
                        return InnerInterface.ChargerListeOperationIdParReleve(dossierId, listeReleveId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The count seen by OnExceptionCall for this call is independent of
                            // any other call made on the same adapter instance.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeOperationIdParReleve");
            }
        }
        #endregion

        #region ITC DonneListeParametrageCptReleveBancaire
        /// <summary>
        /// Appel de la méthode [DonneListeParametrageCptReleveBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [DonneListeParametrageCptReleveBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParametrageCptReleveBancaire>> DonneListeParametrageCptReleveBancaire(int domaineId, System.Guid dossierId)
        {
            // Unlike the other calls, domaineId comes first and is an int rather than a Guid; the
            // order is kept as declared.
            BeforeCall("DonneListeParametrageCptReleveBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // domaineId and dossierId are forwarded in that order. The list of
                        // ParametrageCptReleveBancaire is returned as received.
                        return InnerInterface.DonneListeParametrageCptReleveBancaire(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A declined retry rethrows the inner exception unchanged.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("DonneListeParametrageCptReleveBancaire");
            }
        }
        #endregion

        #region ITC SupprimeParametrageCptReleveBancaire
        /// <summary>
        /// Appel de la méthode [SupprimeParametrageCptReleveBancaire] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [SupprimeParametrageCptReleveBancaire]</returns>
        public virtual Lanlavik.Data.BusinessResult SupprimeParametrageCptReleveBancaire(System.Collections.Generic.List<System.Guid> id)
        {
            // This deletion takes only a list of identifiers and no dossier identifier.
            BeforeCall("SupprimeParametrageCptReleveBancaire");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The list named id is forwarded as is; null or duplicate entries in it
                        // are not filtered by the adapter.
                        return InnerInterface.SupprimeParametrageCptReleveBancaire(id);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // When the hook gives up, the exception goes to the caller after the
                            // finally has called AfterCall.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("SupprimeParametrageCptReleveBancaire");
            }
        }
        #endregion

        #region ITC ChargerInformationsDernierReleve
        /// <summary>
        /// Appel de la méthode [ChargerInformationsDernierReleve] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerInformationsDernierReleve]</returns>
        public virtual Lanlavik.Data.BusinessResult<InfosDernierReleveBancaire> ChargerInformationsDernierReleve(System.Guid dossierId, System.Guid compteComptableId)
        {
            // This call loads information about the last statement for one accounting account.
            BeforeCall("ChargerInformationsDernierReleve");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // A single InfosDernierReleveBancaire comes back inside the
                        // BusinessResult, as produced by the inner interface.
                        return InnerInterface.ChargerInformationsDernierReleve(dossierId, compteComptableId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // No default value is substituted on failure; the caller receives
                            // either the inner result or this rethrown exception.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerInformationsDernierReleve");
            }
        }
        #endregion

        #region ITC ModifierEtatOperations
        /// <summary>
        /// Appel de la méthode [ModifierEtatOperations] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ModifierEtatOperations]</returns>
        public virtual Lanlavik.Data.BusinessResult ModifierEtatOperations(System.Guid dossierId, System.Guid compteComptableId, System.DateTime dateDebut, EtatOperationReleveBancaire etatInitial, EtatOperationReleveBancaire etatFinal)
        {
            // This call changes operation states from one value to another.
            BeforeCall("ModifierEtatOperations");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // etatInitial and etatFinal are both EtatOperationReleveBancaire and are
                        // passed by position, so equal values or swapped values are not detected
                        // here. dateDebut is forwarded unchecked as well.
                        return InnerInterface.ModifierEtatOperations(dossierId, compteComptableId, dateDebut, etatInitial, etatFinal);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A refused retry leaves through this rethrow with the exception of
                            // the final attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ModifierEtatOperations");
            }
        }
        #endregion

        #region ITC ChargerAggregatPreferenceValeur
        /// <summary>
        /// Appel de la méthode [ChargerAggregatPreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerAggregatPreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // This overload and the next one send the same name to BeforeCall and AfterCall, so
            // the hooks cannot tell them apart by name.
            BeforeCall("ChargerAggregatPreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // This two-argument overload forwards contexte and idConcept to the
                        // matching two-argument inner overload.
                        return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The rethrow keeps the exception from the inner preference call as
                            // is.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        #endregion

        #region ITC ChargerAggregatPreferenceValeur
        /// <summary>
        /// Appel de la méthode [ChargerAggregatPreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerAggregatPreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, int? idMasque)
        {
            // This name is shared with the overload above, even though this one also carries
            // idMasque.
            BeforeCall("ChargerAggregatPreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // idMasque is nullable and is forwarded to the three-argument inner
                        // overload, including when it is null. Null is not redirected to the
                        // two-argument overload.
                        return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The hook receives the exception and count here exactly as for the
                            // overload without idMasque.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        #endregion

        #region ITC ChargerSynthesePreferenceValeur
        /// <summary>
        /// Appel de la méthode [ChargerSynthesePreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerSynthesePreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // Four overloads below share this operation name, so anything keyed on the name in the
            // hooks groups all of them.
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The single-argument form passes only idConcept and returns one
                        // CO_PrefReleveBancaire wrapped in a BusinessResult.
                        return InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A declined retry rethrows from this overload just as from its
                            // siblings.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        #endregion

        #region ITC ChargerSynthesePreferenceValeur
        /// <summary>
        /// Appel de la méthode [ChargerSynthesePreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerSynthesePreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(System.Guid idConcept, int? idMasque)
        {
            // This overload reports the same name to the hooks as its three siblings.
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // idConcept and the nullable idMasque go to the two-argument inner
                        // overload without any default for a null idMasque.
                        return InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The exception returned to the caller is the inner one from the final
                            // attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        #endregion

        #region ITC ChargerSynthesePreferenceValeur
        /// <summary>
        /// Appel de la méthode [ChargerSynthesePreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerSynthesePreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // The operation name is again shared across overloads; the hooks cannot see which
            // parameters were supplied.
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // This form takes contexte before idConcept, matching the inner overload
                        // with the same signature.
                        return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The finally below still runs after this rethrow.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        #endregion

        #region ITC ChargerSynthesePreferenceValeur
        /// <summary>
        /// Appel de la méthode [ChargerSynthesePreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerSynthesePreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, int? idMasque)
        {
            // This is the fullest overload of the four, with contexte, idConcept and idMasque.
            BeforeCall("ChargerSynthesePreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // All three arguments are forwarded in declaration order to the matching
                        // inner overload, and a null idMasque is passed as null.
                        return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // After this rethrow, AfterCall reports the same shared name used by
                            // all four overloads.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        #endregion

        #region ITC EnregistrerPreferenceValeur
        /// <summary>
        /// Appel de la méthode [EnregistrerPreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [EnregistrerPreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefReleveBancaire entite)
        {
            // The two saving overloads also share one name in the hooks.
            BeforeCall("EnregistrerPreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The entity is sent with its context and concept identifier. The same
                        // entite instance is resent if a retry is allowed.
                        return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // A failed save that the hook does not retry reaches the caller as the
                            // inner exception.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerPreferenceValeur");
            }
        }
        #endregion

        #region ITC EnregistrerPreferenceValeur
        /// <summary>
        /// Appel de la méthode [EnregistrerPreferenceValeur] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [EnregistrerPreferenceValeur]</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, int? idMasque, CO_PrefReleveBancaire entite)
        {
            // The name matches the overload above even though idMasque is added here.
            BeforeCall("EnregistrerPreferenceValeur");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // idMasque sits between idConcept and entite in both this signature and
                        // the inner call, and it is forwarded even when null.
                        return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // The exception from the last attempt is rethrown unchanged.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerPreferenceValeur");
            }
        }
        #endregion

        #region ITC ChargerListePreferenceCompta
        /// <summary>
        /// Appel de la méthode [ChargerListePreferenceCompta] (interaction standard SOAP)
        /// </summary>
        /// <returns>Résultat de la méthode [ChargerListePreferenceCompta]</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisiePrefReleveBancaire>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            // This is the last preference call, reading by category identifier.
            BeforeCall("ChargerListePreferenceCompta");

            try
            {
                for (int tentativesCount = 0; true; )
                {
                    try
                    {
                        // The result is a list of PreferenceCompta typed by
                        // TypeSaisiePrefReleveBancaire, returned as received for idCategorie.
                        return InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentativesCount))
                        {
                            // on compte une tentative supplémentaire de passer l'appel
                            tentativesCount++;
                        }
                        else
                        {
                            // As in every method here, a declined retry ends the loop by
                            // rethrowing, never by returning a default.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // AfterCall with this name closes the bracket opened by BeforeCall above, once per
                // public call.
                AfterCall("ChargerListePreferenceCompta");
            }
        }
        #endregion


    }
}
#pragma warning restore 1591
