#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Every method is virtual, so a derived class can override the forwarding of a single
    /// operation and keep the rest.
    /// </summary>
    public class GEFormeService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IGEFormeService>, IGEFormeServiceDynamic_ForWCF
    {
        /// <summary>
        /// Sets nothing itself, and InnerInterface is not assigned anywhere in this class.
        /// </summary>
        public GEFormeService_Adapter()
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme> ChargerGeParamForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme)
        {
            // Runs before the try, so if BeforeCall throws, neither the inner call nor AfterCall
            // happens for this operation.
            this.BeforeCall("ChargerGeParamForme");
            try
            {
                // Counts failed attempts. It is passed to OnExceptionCall before being
                // incremented, so the first failure reports 0 and the second reports 1.
                int retryCount = 0;
                for (;;)
                {
                    // Trace: if the first two attempts throw and OnExceptionCall returns true for
                    // counts 0 and 1, the third attempt's result is returned, and BeforeCall and
                    // AfterCall each run once. A false return reaches throw;, which rethrows the
                    // original exception with its stack trace. The loop has no limit of its own,
                    // so only a successful call or a false answer from OnExceptionCall ends it.
                    try { return this.InnerInterface.ChargerGeParamForme(perimetreId, typeForme, codeForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                // Sits in finally, so it also runs when the exception is rethrown. The literal
                // repeats the one given to BeforeCall, so renaming the operation means editing
                // both strings.
                this.AfterCall("ChargerGeParamForme");
            }
        }
        
        /// <summary>
        /// Follows the same forwarding pattern. The filter object is passed through untouched, and
        /// the list result is the very object the inner call returned.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme>> ChargerListeGEParamForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.FiltreParamForme filtres)
        {
            this.BeforeCall("ChargerListeGEParamForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ChargerListeGEParamForme(filtres); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ChargerListeGEParamForme");
            }
        }
        
        /// <summary>
        /// Takes the same three key parameters as ChargerGeParamForme and ExisteGEForme and
        /// forwards them in the same order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.String> ChargerFormeCommentaire(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme)
        {
            this.BeforeCall("ChargerFormeCommentaire");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ChargerFormeCommentaire(perimetreId, typeForme, codeForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ChargerFormeCommentaire");
            }
        }
        
        /// <summary>
        /// The boolean inside the BusinessResult is whatever the inner call produced. The adapter
        /// adds no check before or after the call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> ExisteGEForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme)
        {
            this.BeforeCall("ExisteGEForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ExisteGEForme(perimetreId, typeForme, codeForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ExisteGEForme");
            }
        }
        
        /// <summary>
        /// Returns a result of the same type as its parameter. Nothing is copied or merged here,
        /// because the inner call's result is returned directly.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamRechercheForme> RechercherFormeUtilisation(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamRechercheForme param)
        {
            this.BeforeCall("RechercherFormeUtilisation");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.RechercherFormeUtilisation(param); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("RechercherFormeUtilisation");
            }
        }
        
        /// <summary>
        /// Uses global::-qualified types, which resolve from the root namespace, so a nested
        /// namespace named Lanlavik cannot shadow them. Its behaviour is otherwise the same as the
        /// other forwarders.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme>> ChargerListeGeFormeSimple(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.FormeQuery filtreForme)
        {
            this.BeforeCall("ChargerListeGeFormeSimple");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ChargerListeGeFormeSimple(filtreForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ChargerListeGeFormeSimple");
            }
        }
        
        /// <summary>
        /// Passes both the identifier and the boolean flag on every attempt, so a retry reissues
        /// the call with the same two values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme> ChargerGeForme(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme identifiant, System.Boolean estDossierTest)
        {
            this.BeforeCall("ChargerGeForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ChargerGeForme(identifiant, estDossierTest); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ChargerGeForme");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult. A retry reissues the whole call, so an attempt
        /// that throws after the inner implementation has done part of its work is followed by a
        /// second complete call with the same object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouteGEParamForme(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme forme)
        {
            this.BeforeCall("AjouteGEParamForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.AjouteGEParamForme(forme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("AjouteGEParamForme");
            }
        }

        /// <summary>
        /// Takes a source key and a destination key of the same shape: Guid, TypeForme, code string
        /// and version string. The eight arguments are forwarded in declaration order. Because
        /// matching positions share types, reordering parameters here without matching the inner
        /// signature would still compile and would swap source and destination values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CopierVersionFormeDescription(System.Guid perimetreIdSource, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeFormeSource, string codeFormeSource, string noVersionSource, System.Guid perimetreIdDestination, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeFormeDestination, string codeFormeDestination, string noVersionDestination)
        {
            this.BeforeCall("CopierVersionFormeDescription");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    // Both keys are sent in one inner call, so a retry repeats the whole copy
                    // rather than any single side of it.
                    try { return this.InnerInterface.CopierVersionFormeDescription(perimetreIdSource, typeFormeSource, codeFormeSource, noVersionSource, perimetreIdDestination, typeFormeDestination, codeFormeDestination, noVersionDestination); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("CopierVersionFormeDescription");
            }
        }

        /// <summary>
        /// Forwards the form together with six change lists, three of version strings and three of
        /// Guids, in their declared order. The same list references are handed over on each
        /// attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifieGEParamForme(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme forme, System.Collections.Generic.List<System.String> noVersionAjoutees, System.Collections.Generic.List<System.String> noVersionModifiees, System.Collections.Generic.List<System.String> noVersionSupprimees, System.Collections.Generic.List<System.Guid> idHistoAjoutees, System.Collections.Generic.List<System.Guid> idHistoModifiees, System.Collections.Generic.List<System.Guid> idHistoSupprimees)
        {
            this.BeforeCall("ModifieGEParamForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ModifieGEParamForme(forme, noVersionAjoutees, noVersionModifiees, noVersionSupprimees, idHistoAjoutees, idHistoModifiees, idHistoSupprimees); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ModifieGEParamForme");
            }
        }

        /// <summary>
        /// Forwards a dictionary that maps version strings to StatutVersion values, together with
        /// the boolean flag. The adapter does not inspect or validate the entries, and an empty
        /// dictionary is forwarded as it is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierStatutListeVersionForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string codeForme, System.Collections.Generic.Dictionary<System.String, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> dicoVersionStatut, System.Boolean modifierDateForme)
        {
            this.BeforeCall("ModifierStatutListeVersionForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ModifierStatutListeVersionForme(perimetreId, typeForme, codeForme, dicoVersionStatut, modifierDateForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ModifierStatutListeVersionForme");
            }
        }

        /// <summary>
        /// Takes a nested dictionary keyed by IdentifiantForme, where each value maps version
        /// strings to StatutVersion. All of it goes to the inner implementation in one call, so one
        /// failure followed by a true answer from OnExceptionCall resends every form's entries.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierStatutListeVersionFormeEnLot(System.Collections.Generic.Dictionary<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, System.Collections.Generic.Dictionary<System.String, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>> dicoForme, System.Boolean modifierDateForme)
        {
            this.BeforeCall("ModifierStatutListeVersionFormeEnLot");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.ModifierStatutListeVersionFormeEnLot(dicoForme, modifierDateForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("ModifierStatutListeVersionFormeEnLot");
            }
        }

        /// <summary>
        /// The third parameter is named formeCode rather than codeForme as in the other methods. It
        /// is still forwarded in the same position.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimeGEParamForme(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeForme, string formeCode)
        {
            this.BeforeCall("SupprimeGEParamForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.SupprimeGEParamForme(perimetreId, typeForme, formeCode); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("SupprimeGEParamForme");
            }
        }

        /// <summary>
        /// Sends the whole list in one inner call, so a retry resends every identifier in it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeGEParamForme(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme> listeIdForme)
        {
            this.BeforeCall("SupprimerListeGEParamForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.SupprimerListeGEParamForme(listeIdForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeGEParamForme");
            }
        }

        /// <summary>
        /// Like the others, it returns the inner result unchanged, and OnExceptionCall alone
        /// decides between retrying and rethrowing.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimeDescriptionsDeForme(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme identifiantForme)
        {
            this.BeforeCall("SupprimeDescriptionsDeForme");
            try
            {
                int retryCount = 0;
                for (;;)
                {
                    try { return this.InnerInterface.SupprimeDescriptionsDeForme(identifiantForme); }
                    catch (System.Exception ex) { if (this.OnExceptionCall(ex, retryCount++)) continue; throw;}
                }
            }
            finally
            {
                this.AfterCall("SupprimeDescriptionsDeForme");
            }
        }
    }
}

#pragma warning restore 1591
