/*
 * Forwards each operation of the form-parameter service contract to a channel that the proxy base
 * class exposes as InnerInterface, and wraps every one in the same way. Each method first calls
 * BeforeCall with its own name, then loops on the matching InnerInterface call. When that call
 * throws, OnExceptionCall receives the exception and the zero-based attempt count: true repeats
 * the call, false rethrows the exception. AfterCall with the same name runs once in a finally
 * block, whether the call returned or threw. The class keeps no state of its own; endpoint,
 * context and provider all live in the base class.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    
    
    /// <summary>
    /// Callers see IGEFormeService while the base class owns a channel typed by the dynamic WCF
    /// contract, and the class also declares IServiceBase. Every operation is virtual, so a
    /// subclass can change one of them without copying the wrapper of the others.
    /// </summary>
    public class GEFormeServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEFormeServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEFormeService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Hands the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider to the base class unchanged; nothing is checked here, so null
        /// or empty values reach the base constructor as given.
        /// </summary>
        public GEFormeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Loads one form-parameter record for a perimeter, form type and form code, and forwards
        /// the three values unchanged on every attempt. The BusinessResult is returned as is, so an
        /// error carried inside it never triggers a retry; only a thrown exception does.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme> ChargerGeParamForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme)
        {
            // BeforeCall sits outside the try block, so if it throws, the finally below is never
            // entered and AfterCall is not called for this method.
            this.BeforeCall("ChargerGeParamForme");
            // Declared outside the loop and reset by the for initializer, it counts failed
            // attempts so far: the first failure reaches OnExceptionCall with 0, the second with
            // 1.
            int i = 0;
            try
            {
                // The loop has no exit condition and ends only by returning a result or by
                // rethrowing, so OnExceptionCall alone decides how many retries happen. For
                // example, if it answers true for attempt 0 and false for attempt 1, the channel
                // is called twice and the second exception escapes to the caller.
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        // InnerInterface is read anew on each pass rather than kept in a local, so
                        // a retry goes through whatever the base class exposes at that moment.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme> retour = base.InnerInterface.ChargerGeParamForme(perimetreId, typeForme, codeForme);
                        // Returning from inside the try still runs the outer finally, so AfterCall
                        // follows a successful call as well as a failed one.
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        // Receives the caught exception and the current attempt index; a true
                        // answer jumps to the next iteration with the index raised by one.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        // A bare throw rethrows the same exception object with its original stack
                        // trace, instead of raising a new exception from here.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the last attempt, whether it succeeded or
                // rethrew, so once BeforeCall has returned, each BeforeCall is matched by one
                // AfterCall under the same name.
                this.AfterCall("ChargerGeParamForme");
            }
        }
        
        /// <summary>
        /// Loads the form-parameter records that match the given filter object. The filter is sent
        /// as given, null included, and the list comes back wrapped in a BusinessResult that this
        /// method returns untouched.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme>> ChargerListeGEParamForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.FiltreParamForme filtres)
        {
            // This literal must match the one in the finally below so both hooks name the same
            // operation; renaming the method means changing both strings.
            this.BeforeCall("ChargerListeGEParamForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        // Retries pass the same filter reference again, so they send whatever the
                        // filter holds when each attempt is made.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme>> retour = base.InnerInterface.ChargerListeGEParamForme(filtres);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        // Makes the same retry decision as every other method here: a channel
                        // exception is retried only when OnExceptionCall approves it for the
                        // current attempt index.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeGEParamForme");
            }
        }
        
        /// <summary>
        /// Fetches the comment text of the form identified by perimeter, type and code, wrapped in
        /// a BusinessResult of string, using the same BeforeCall, retry and AfterCall sequence.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerFormeCommentaire(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme)
        {
            this.BeforeCall("ChargerFormeCommentaire");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<string> retour = base.InnerInterface.ChargerFormeCommentaire(perimetreId, typeForme, codeForme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerFormeCommentaire");
            }
        }
        
        /// <summary>
        /// Asks whether a form with this perimeter, type and code exists. The boolean arrives
        /// inside a BusinessResult and is returned without inspection, so a false answer is not
        /// treated as a failure and never causes a retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteGEForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme)
        {
            this.BeforeCall("ExisteGEForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<bool> retour = base.InnerInterface.ExisteGEForme(perimetreId, typeForme, codeForme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteGEForme");
            }
        }
        
        /// <summary>
        /// Sends a search parameter object and receives a value of the same ParamRechercheForme
        /// type inside the result; the argument is forwarded unchanged on each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamRechercheForme> RechercherFormeUtilisation(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamRechercheForme param)
        {
            this.BeforeCall("RechercherFormeUtilisation");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamRechercheForme> retour = base.InnerInterface.RechercherFormeUtilisation(param);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RechercherFormeUtilisation");
            }
        }
        
        /// <summary>
        /// Loads Forme objects that match a FormeQuery filter; as with the other list loaders, the
        /// list is returned inside the BusinessResult as the channel produced it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme>> ChargerListeGeFormeSimple(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.FormeQuery filtreForme)
        {
            this.BeforeCall("ChargerListeGeFormeSimple");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme>> retour = base.InnerInterface.ChargerListeGeFormeSimple(filtreForme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeGeFormeSimple");
            }
        }
        
        /// <summary>
        /// Loads one form by its identifier; the estDossierTest flag is forwarded unchanged and not
        /// interpreted here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme> ChargerGeForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme identifiant, bool estDossierTest)
        {
            this.BeforeCall("ChargerGeForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme> retour = base.InnerInterface.ChargerGeForme(identifiant, estDossierTest);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerGeForme");
            }
        }
        
        /// <summary>
        /// Adds a form-parameter record. Write operations go through the same retry loop as reads,
        /// so each approved retry resends the identical record.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouteGEParamForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme forme)
        {
            this.BeforeCall("AjouteGEParamForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.AjouteGEParamForme(forme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouteGEParamForme");
            }
        }
        
        /// <summary>
        /// Copies a version description from a source form, given as perimeter, type, code and
        /// version number, to a destination given by the same four values. All eight arguments are
        /// forwarded in this order, so the caller must keep source and destination in their places.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CopierVersionFormeDescription(System.Guid perimetreIdSource, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeFormeSource, string codeFormeSource, string noVersionSource, System.Guid perimetreIdDestination, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeFormeDestination, string codeFormeDestination, string noVersionDestination)
        {
            this.BeforeCall("CopierVersionFormeDescription");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.CopierVersionFormeDescription(perimetreIdSource, typeFormeSource, codeFormeSource, noVersionSource, perimetreIdDestination, typeFormeDestination, codeFormeDestination, noVersionDestination);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CopierVersionFormeDescription");
            }
        }
        
        /// <summary>
        /// Modifies a form-parameter record along with six lists of version numbers and history
        /// identifiers, split into added, modified and deleted. The lists are forwarded as they
        /// are, so an empty list and a null list each reach the channel unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifieGEParamForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme forme, System.Collections.Generic.List<string> noVersionAjoutees, System.Collections.Generic.List<string> noVersionModifiees, System.Collections.Generic.List<string> noVersionSupprimees, System.Collections.Generic.List<System.Guid> idHistoAjoutees, System.Collections.Generic.List<System.Guid> idHistoModifiees, System.Collections.Generic.List<System.Guid> idHistoSupprimees)
        {
            this.BeforeCall("ModifieGEParamForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.ModifieGEParamForme(forme, noVersionAjoutees, noVersionModifiees, noVersionSupprimees, idHistoAjoutees, idHistoModifiees, idHistoSupprimees);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifieGEParamForme");
            }
        }
        
        /// <summary>
        /// Changes the statuses of several versions of one form, given as a dictionary from version
        /// number to StatutVersion; the modifierDateForme flag is passed through without being read
        /// here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierStatutListeVersionForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme, System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> dicoVersionStatut, bool modifierDateForme)
        {
            this.BeforeCall("ModifierStatutListeVersionForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.ModifierStatutListeVersionForme(perimetreId, typeForme, codeForme, dicoVersionStatut, modifierDateForme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierStatutListeVersionForme");
            }
        }
        
        /// <summary>
        /// Batch form of the previous operation: an outer dictionary keyed by form identifier,
        /// whose values are the version-to-status dictionaries for each form. The whole nested
        /// structure goes to the channel in one call per attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierStatutListeVersionFormeEnLot(System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>> dicoForme, bool modifierDateForme)
        {
            this.BeforeCall("ModifierStatutListeVersionFormeEnLot");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.ModifierStatutListeVersionFormeEnLot(dicoForme, modifierDateForme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierStatutListeVersionFormeEnLot");
            }
        }
        
        /// <summary>
        /// Deletes the form-parameter record for one perimeter, type and code; the third parameter
        /// is named formeCode here but fills the same slot as codeForme in the other methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimeGEParamForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string formeCode)
        {
            this.BeforeCall("SupprimeGEParamForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.SupprimeGEParamForme(perimetreId, typeForme, formeCode);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimeGEParamForme");
            }
        }
        
        /// <summary>
        /// Deletes several records, given as a list of form identifiers, in one channel call per
        /// attempt rather than one call per identifier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeGEParamForme(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme> listeIdForme)
        {
            this.BeforeCall("SupprimerListeGEParamForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.SupprimerListeGEParamForme(listeIdForme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeGEParamForme");
            }
        }
        
        /// <summary>
        /// Deletes the descriptions attached to one form identifier, with the same retry handling
        /// as the deletions above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimeDescriptionsDeForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme identifiantForme)
        {
            this.BeforeCall("SupprimeDescriptionsDeForme");
            int i = 0;
            try
            {
                for (i = 0; ; i = (i + 1))
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.SupprimeDescriptionsDeForme(identifiantForme);
                        return retour;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the last operation's wrapper like all the others, with the method name as
                // the only value that differs.
                this.AfterCall("SupprimeDescriptionsDeForme");
            }
        }
    }
}

#pragma warning restore 1591
