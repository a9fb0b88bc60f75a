/*
 * Forwards every call of IInterfaceDossierService to the matching member of an inner
 * IInterfaceDossierServiceDynamic_ForWCF object, reached through InnerInterface from
 * ServiceProxyBase, and returns that member's BusinessResult unchanged. The constructor passes the
 * endpoint name, WCF config file, client context and service provider to the base class without
 * using them itself. Every public method follows the same order: BeforeCall with its own name, a
 * loop that calls the inner member, OnExceptionCall on each failure with a zero-based retry
 * counter, a rethrow when a retry is declined, and AfterCall in a finally block. The only state a
 * call owns is its local retry counter, so calls never share one.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>The Proxy interacts with a service via a WCF communication layer. Uses a service adaptor.</summary>
    public class InterfaceDossierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IInterfaceDossierServiceDynamic_ForWCF>, IInterfaceDossierService
    {
        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="InterfaceDossierServiceDynamic_ForWCF_Adapter" /> class.</summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        /// <param name="wcfFileConfig">The WCF file configuration.</param>
        /// <param name="context">The client context.</param>
        /// <param name="serviceProvider">The service provider.</param>
        public InterfaceDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>Interface Dossier</summary>
        /// <param name="dossierId">dossierid</param>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="niveauContenuInterfaceDossier">niveau du contenu du InterfaceDossier</param>
        /// <returns>Renvoi une liste de InterfaceDossier</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossier(System.Guid dossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            // BeforeCall runs once per public call, outside the retry loop, so retries do not
            // trigger it again; the literal given here is the same one passed to AfterCall below,
            // and both are the method's own name.
            this.BeforeCall("ChargerListeInterfaceDossier");
            // This outer try exists so that its finally can run AfterCall on both ways out of the
            // loop: a returned result or a rethrown exception.
            try
            {
                // Counts the failed attempts of this call only, starting at zero; being a local,
                // it is reset for each call and is not shared between concurrent calls on the same
                // proxy.
                var retryIndex = 0;
                // The loop has no condition of its own and ends only by returning the inner result
                // or by rethrowing.
                while (true)
                {
                    try
                    {
                        // Forwards the three arguments unchanged to the inner WCF interface; the
                        // BusinessResult is handed back as is, with no check of its content here.
                        var result = this.InnerInterface.ChargerListeInterfaceDossier(dossierId, domaineId, niveauContenuInterfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // OnExceptionCall receives the exception and the number of earlier
                        // failures, and true means try again. Trace: attempt one fails, it is
                        // called with 0 and returns true, the index becomes 1; attempt two fails,
                        // called with 1, true, index 2; attempt three succeeds and its result is
                        // returned, with AfterCall run once.
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner failure itself rather than a
                            // wrapped one.
                            throw;
                        }

                        // Incremented only after a retry is granted, so the value passed to
                        // OnExceptionCall always equals the number of attempts that already failed
                        // before the current one.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs after the return value is computed or while the exception leaves the
                // method, and only once, however many attempts were made.
                this.AfterCall("ChargerListeInterfaceDossier");
            }
        }

        /// <summary>Modifie Ordre Interface Dossier</summary>
        /// <param name="listeInterfaceDossier">Paramètres du dossier</param>
        /// <returns>Retourne le résultat de la modification de l'ordre des interfaces dossier</returns>
        public virtual BusinessResult ModifierOrdreListeInterfaceDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierOrdre> listeInterfaceDossier)
        {
            // The name passed here identifies this operation to the hooks; a rename of the method
            // leaves these literals unchanged unless they are edited too.
            this.BeforeCall("ModifierOrdreListeInterfaceDossier");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The whole list is sent in a single inner call; a retry sends the same
                        // list reference again, in full, not only the part that failed.
                        var result = this.InnerInterface.ModifierOrdreListeInterfaceDossier(listeInterfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // The catch clause takes every Exception type, so whether a failure is
                        // retried rests wholly on OnExceptionCall and not on any filter in this
                        // method.
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            throw;
                        }

                        // Same counting as the other members: the first retry is asked for with 0,
                        // the second with 1, and so on.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once, even when several attempts were made in the loop above.
                this.AfterCall("ModifierOrdreListeInterfaceDossier");
            }
        }

        /// <summary>Modifier Interface Dossier</summary>
        /// <param name="interfaceDossier">interfaceDossier </param>
        /// <returns>Retourne le résultat de la modification la colonne du Collaboratif</returns>
        public virtual BusinessResult ModifierInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier)
        {
            // Marks the start of one logical call; the attempts inside the loop all belong to it.
            this.BeforeCall("ModifierInterfaceDossier");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // A retry repeats the whole modification request with the same
                        // interfaceDossier object as the failed attempt.
                        var result = this.InnerInterface.ModifierInterfaceDossier(interfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // When the retry is declined the exception leaves this method, but
                            // only after the finally block has run AfterCall.
                            throw;
                        }

                        // Reached only when OnExceptionCall returned true, after which the loop
                        // calls the inner member again.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierInterfaceDossier");
            }
        }

        /// <summary>Supprimer  Interface Dossier</summary>
        /// <param name="paramCollaboratif">paramCollaboratif </param>
        /// <returns>Retourne le résultat de la suppression Interface Dossier</returns>
        public virtual BusinessResult SupprimerInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            // Called before the first attempt, never between attempts.
            this.BeforeCall("SupprimerInterfaceDossier");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The item to delete is given by the paramCollaboratif object alone,
                        // forwarded without any check of its content or of null.
                        var result = this.InnerInterface.SupprimerInterfaceDossier(paramCollaboratif);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Rethrows the exception of the last failed attempt; those of earlier
                            // attempts were passed to OnExceptionCall and are not kept.
                            throw;
                        }

                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Completes the pairing with BeforeCall for this operation.
                this.AfterCall("SupprimerInterfaceDossier");
            }
        }

        /// <summary>Ajouter Interface Dossier</summary>
        /// <param name="interfaceDossier">interfaceDossier </param>
        /// <param name="interfaceEtalonDossierId">interfaceEtalonDossierId</param>
        /// <param name="interfaceEtalonId">interfaceEtalonId</param>
        /// <param name="interfaceEtalonDomaineId">interfaceEtalonDomaineId</param>
        /// <returns>Retourne le résultat de l'ajout Interface Dossier</returns>
        public virtual BusinessResult AjouterInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier, System.Guid? interfaceEtalonDossierId, System.Guid? interfaceEtalonId, int? interfaceEtalonDomaineId)
        {
            // Hook call made once, ahead of the retry loop.
            this.BeforeCall("AjouterInterfaceDossier");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The three nullable etalon arguments go through as given, null included;
                        // this proxy sets no default for them and does not check that they are
                        // filled together.
                        var result = this.InnerInterface.AjouterInterfaceDossier(interfaceDossier, interfaceEtalonDossierId, interfaceEtalonId, interfaceEtalonDomaineId);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry: the original exception propagates to the caller.
                            throw;
                        }

                        // Raises the failure count before the next attempt at the top of the loop.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs on success and on failure alike.
                this.AfterCall("AjouterInterfaceDossier");
            }
        }

        /// <summary>Interface Dossier par Id</summary>
        /// <param name="interfaceDossierId">Id de l'interface dossier à charger.</param>
        /// <param name="domaineId">Id du domaine de l'interface dossier à charger.</param>
        /// <param name="dossierId">Id du dossier de l'interface dossier à charger.</param>
        /// <param name="niveauContenuInterfaceDossier">Niveau du contenu de l'interface dossier a charger.</param>
        /// <returns>Retourne l'interface dossier recherchée.</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierParId(System.Guid interfaceDossierId, int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerInterfaceDossierParId");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Argument order is interface id, domain id, then dossier id, which must
                        // match the inner signature; interfaceDossierId and dossierId are both
                        // Guid, so swapping them would still compile.
                        var result = this.InnerInterface.ChargerInterfaceDossierParId(interfaceDossierId, domaineId, dossierId, niveauContenuInterfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Exception leaves the method with its original stack trace.
                            throw;
                        }

                        // Counter used for the next OnExceptionCall if the following attempt also
                        // fails.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Closes this operation for the hooks.
                this.AfterCall("ChargerInterfaceDossierParId");
            }
        }

        /// <summary>Interface Dossier par ParamImportsDossier Id</summary>
        /// <param name="paramCollaboratif">Param dossier collaboratif a charger.</param>
        /// <param name="niveauContenuInterfaceDossier">Niveau du contenu de l'interface dossier a charger.</param>
        /// <returns>Retourne l'interface dossier recherchée.</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerInterfaceDossierParParamId");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Both arguments are forwarded unchanged; the enumeration value reaches
                        // the inner member exactly as the caller gave it.
                        var result = this.InnerInterface.ChargerInterfaceDossierParParamId(paramCollaboratif, niveauContenuInterfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry, rethrown as is.
                            throw;
                        }

                        // Reached only after a granted retry.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once when the loop is left.
                this.AfterCall("ChargerInterfaceDossierParParamId");
            }
        }

        /// <summary>Liste Interface Dossier Etalon</summary>
        /// <param name="listeCoupleDossierIdDomaineIdEtalon">Liste DossierId + DomaineId etalon à charger</param>
        /// <param name="niveauContenuInterfaceDossier">Niveau du contenu à charger</param>
        /// <returns>Renvoi la liste des InterfaceDossier Etalon</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossierEtalon(System.Collections.Generic.List<System.Tuple<System.Guid, int >> listeCoupleDossierIdDomaineIdEtalon, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerListeInterfaceDossierEtalon");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The list of (dossier Guid, domain int) tuples is sent in one inner call;
                        // an empty or null list is forwarded with no check here.
                        var result = this.InnerInterface.ChargerListeInterfaceDossierEtalon(listeCoupleDossierIdDomaineIdEtalon, niveauContenuInterfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call with the caught exception.
                            throw;
                        }

                        // A granted retry repeats the call with the same whole list.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ChargerListeInterfaceDossierEtalon");
            }
        }

        /// <summary>Charger Interface Dossier Préférence EntityDataSource</summary>
        /// <param name="paramCollaboratif">paramImportsDossiers </param>
        /// <param name="niveauContenuInterfaceDossier">Type de contenu du Collaboratif</param>
        /// <returns>Renvoi le résultat de la recherche</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierPreference(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerInterfaceDossierPreference");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Forwards the paramCollaboratif object and content level unchanged and
                        // returns the single InterfaceDossier result given by the inner member.
                        var result = this.InnerInterface.ChargerInterfaceDossierPreference(paramCollaboratif, niveauContenuInterfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call.
                            throw;
                        }

                        // Counter grows by one per granted retry.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ChargerInterfaceDossierPreference");
            }
        }

        /// <summary>Est Surcharger Table Correspondance</summary>
        /// <param name="paramImportsDossiers">ParamImportsDossiers</param>
        /// <returns>Retourne le résultat de la verification si la table de correspondance est surcharger par le client</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierSurcharge> EstSurchargerTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            // Hook call once per public call.
            this.BeforeCall("EstSurchargerTableCorrespondance");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The parameter has the same ParamCollaboratif type as in the other
                        // members and is forwarded unchanged; the InterfaceDossierSurcharge result
                        // comes straight from the inner call.
                        var result = this.InnerInterface.EstSurchargerTableCorrespondance(paramImportsDossiers);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call with the caught exception.
                            throw;
                        }

                        // Raises the count of failed attempts seen so far.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("EstSurchargerTableCorrespondance");
            }
        }

        /// <summary>Modifier Surcharge Correspondance</summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="interfaceDossierId">id de l'interface dossier</param>
        /// <param name="typeTableCorrespondance">type de la table de correspondance</param>
        /// <param name="estSurcharge">True si la table de correspondance est surchargée</param>
        /// <returns>Retourne le résultat de la modification de la colonne du Collaboratif</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ModifierSurchargeCorrespondance(System.Guid dossierId, int domaineId, System.Guid interfaceDossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge)
        {
            // Hook call once per public call.
            this.BeforeCall("ModifierSurchargeCorrespondance");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Five arguments in the inner order; dossierId and interfaceDossierId
                        // share the Guid type, so their order is not checked by the compiler.
                        // Unlike the other Modifier members with a plain BusinessResult, this one
                        // returns a BusinessResult of InterfaceDossier.
                        var result = this.InnerInterface.ModifierSurchargeCorrespondance(dossierId, domaineId, interfaceDossierId, typeTableCorrespondance, estSurcharge);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry, rethrown with its original stack trace.
                            throw;
                        }

                        // Counter for the next call to OnExceptionCall.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ModifierSurchargeCorrespondance");
            }
        }

        /// <summary>Modifier Surcharge par ParamImports Id</summary>
        /// <param name="paramCollaboratif">ParamImportsDossiers</param>
        /// <param name="typeTableCorrespondance">type de la table de correspondance</param>
        /// <param name="estSurcharge">True si la table de correspondance est surchargée</param>
        /// <returns>Retourne le résultat de la modification de la colonne du Collaboratif</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ModifierSurchargeCorrespondanceParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge)
        {
            // Hook call once per public call.
            this.BeforeCall("ModifierSurchargeCorrespondanceParParamId");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Same change as ModifierSurchargeCorrespondance, but the dossier is given
                        // by the paramCollaboratif object instead of separate ids; the flag and
                        // table type are forwarded as given.
                        var result = this.InnerInterface.ModifierSurchargeCorrespondanceParParamId(paramCollaboratif, typeTableCorrespondance, estSurcharge);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call.
                            throw;
                        }

                        // Raised only after a retry is granted.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ModifierSurchargeCorrespondanceParParamId");
            }
        }

        /// <summary>Charger liste des colonne d'un dossier</summary>
        /// <param name="paramCollaboratif">paramCollaboratif</param>
        /// <param name="typeInterface">Opération, Banque ou Tiers</param>
        /// <returns>Retourne la liste des colonnes de ce dossier</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne>> ChargerListeColonneDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface)
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerListeColonneDossier");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // The typeInterface enumeration value is forwarded as is; this proxy does
                        // not filter or map it before the inner call.
                        var result = this.InnerInterface.ChargerListeColonneDossier(paramCollaboratif, typeInterface);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call with the caught exception.
                            throw;
                        }

                        // Counter for the next OnExceptionCall.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ChargerListeColonneDossier");
            }
        }

        /// <summary>Liste Interface Dossiers par domaine</summary>
        /// <param name="domaineId">DomaineId des Interfaces à charger</param>
        /// <returns>Retourne la listes des Interfaces Dossier</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossierDuplication(int domaineId)
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerListeInterfaceDossierDuplication");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Only the domain id is sent; no dossier is named in this request.
                        var result = this.InnerInterface.ChargerListeInterfaceDossierDuplication(domaineId);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call.
                            throw;
                        }

                        // Raised only after a retry is granted.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ChargerListeInterfaceDossierDuplication");
            }
        }

        /// <summary>Liste des devises</summary>
        /// <returns>Retourne une liste de codes devises</returns>
        public virtual BusinessResult<System.Collections.Generic.List<string>> ChargerListeCodeDevise()
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerListeCodeDevise");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Takes no arguments, so every retry sends an identical request.
                        var result = this.InnerInterface.ChargerListeCodeDevise();
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call with the caught exception.
                            throw;
                        }

                        // Counter for the next OnExceptionCall.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ChargerListeCodeDevise");
            }
        }

        /// <summary>Charger liste des types de colonne colla pour une interface</summary>
        /// <param name="interfaceDossier">interfaceDossier </param>
        /// <returns>Retourne la liste des types de colonne</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.TypeCol>> ChargerListeTypeColonneInterface(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier)
        {
            // Hook call once per public call.
            this.BeforeCall("ChargerListeTypeColonneInterface");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Forwards the interfaceDossier object unchanged and returns the list of
                        // TypeCol given by the inner member.
                        var result = this.InnerInterface.ChargerListeTypeColonneInterface(interfaceDossier);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call.
                            throw;
                        }

                        // Raised only after a retry is granted.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("ChargerListeTypeColonneInterface");
            }
        }

        /// <summary>Dupliquer Interface Dossier Vers Autre Dossier</summary>
        /// <param name="domaineIdSource">Id du Domaine Source</param>
        /// <param name="dossierIdSource">Id du dossier source</param>
        /// <param name="domaineIdCible">Id du Domaine Cible</param>
        /// <param name="dossierIdCible">Id du dossier cible</param>
        /// <returns>Retourne le résultat de la duplication</returns>
        public virtual BusinessResult DupliquerInterfaceDossierVersAutreDossier(int domaineIdSource, System.Guid dossierIdSource, int domaineIdCible, System.Guid dossierIdCible)
        {
            // Hook call once per public call.
            this.BeforeCall("DupliquerInterfaceDossierVersAutreDossier");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Arguments go as source domain, source dossier, target domain, target
                        // dossier; the types repeat pairwise (int, Guid), so swapping source and
                        // target would still compile. A retry sends the whole duplication request
                        // again.
                        var result = this.InnerInterface.DupliquerInterfaceDossierVersAutreDossier(domaineIdSource, dossierIdSource, domaineIdCible, dossierIdCible);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call with the caught exception.
                            throw;
                        }

                        // Counter for the next OnExceptionCall.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left.
                this.AfterCall("DupliquerInterfaceDossierVersAutreDossier");
            }
        }

        /// <summary>
        /// Forwards the domain id, dossier id and interface dossier id to the inner member of the
        /// same name, with the same hooks and retry loop as the other members, and returns its
        /// plain BusinessResult.
        /// </summary>
        public virtual BusinessResult MarquerInterfaceDossierEstModifiee(int domaineId, System.Guid dossierId, System.Guid interfaceDossierId)
        {
            // Hook call once per public call.
            this.BeforeCall("MarquerInterfaceDossierEstModifiee");
            try
            {
                var retryIndex = 0;
                while (true)
                {
                    try
                    {
                        // Argument order is domain id, dossier id, interface dossier id; the two
                        // Guid values would compile in either order.
                        var result = this.InnerInterface.MarquerInterfaceDossierEstModifiee(domaineId, dossierId, interfaceDossierId);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, retryIndex))
                        {
                            // Declined retry ends the call.
                            throw;
                        }

                        // Raised only after a retry is granted.
                        retryIndex++;
                    }
                }
            }
            finally
            {
                // Runs once after the loop is left, closing the last operation of the proxy for
                // the hooks.
                this.AfterCall("MarquerInterfaceDossierEstModifiee");
            }
        }

        #endregion
    }
}
