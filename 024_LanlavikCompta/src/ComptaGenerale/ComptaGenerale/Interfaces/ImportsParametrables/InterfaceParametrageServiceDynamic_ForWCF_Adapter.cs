/*
 * Client-side proxy that gives callers of IInterfaceParametrageService a way to reach the remote
 * IInterfaceParametrageServiceDynamic_ForWCF contract: each of its fourteen operations has a
 * method here with the same name and parameters. Arguments go to base.InnerInterface untouched and
 * results come back untouched; no method looks inside a BusinessResult, so a reported business
 * failure returns normally while only thrown exceptions reach the retry path. The methods share
 * only what the base class holds behind InnerInterface and the three hooks. Each call keeps its
 * own attempt counter as a local, so two calls running at once on one adapter never share a count.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Exposes IInterfaceParametrageService over an IInterfaceParametrageServiceDynamic_ForWCF
    /// channel. Every method uses one pattern: BeforeCall, a retry loop driven by OnExceptionCall,
    /// then AfterCall in finally, each tagged with the method's own name.
    /// </summary>
    public class InterfaceParametrageServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IInterfaceParametrageServiceDynamic_ForWCF>, IInterfaceParametrageService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// endpointConfigurationName and wcfFileConfig go unchanged to the base class, which builds
        /// the channel. Nothing is checked here.
        /// </summary>
        public InterfaceParametrageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        /// <summary>
        /// Virtual, like every method here, so a subclass can change one operation without touching
        /// the others. Trace of a call whose first two attempts fail: OnExceptionCall(e, 0) returns
        /// true, the counter becomes 1, the second attempt fails, OnExceptionCall(e, 1) returns
        /// false, e is rethrown to the caller and AfterCall runs once after that.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId)
        {
            // BeforeCall is outside the try, so if it throws, the matching AfterCall is skipped
            // and no attempt is made.
            this.BeforeCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");
            // A local of this call only, so a retry in one invocation never affects the count seen
            // by another invocation on the same adapter.
            int _iteratorForErrorHandling;
            // Assigned only just before a return. Because the for loop has no condition, its end
            // is unreachable, so the compiler needs no return statement or value after the loop.
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> _returnValue;
            // This outer try exists so that the finally also covers a return or a rethrow that
            // leaves from deep inside the loop.
            try
            {
                // Zero on the first failure, plus one per retry. The loop ends only when a result
                // is returned or OnExceptionCall returns false.
                _iteratorForErrorHandling = 0;
                // The iterator part runs only after a failed attempt whose handler let control go
                // on; a successful attempt leaves through return before the increment is reached.
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    // Only the remote call sits in this inner try, so an exception thrown by
                    // BeforeCall or AfterCall is never handed to OnExceptionCall and never causes
                    // a retry.
                    try
                    {
                        // domaineId is passed through unchecked; a zero or negative value reaches
                        // the service as given.
                        _returnValue = base.InnerInterface.ChargerListeInterfaceEnFonctionPerimetreDomaine(domaineId);
                        // Returning from inside both try blocks still runs the outer finally, so
                        // AfterCall executes before the caller receives the result.
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        // Catches every exception, not only list-related ones. True means another
                        // attempt with the same domaineId.
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            // Jumps to the loop's iterator, so the next attempt runs with the
                            // counter raised by one. Reaching the end of the catch without it
                            // would do the same.
                            continue;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace, so callers see the
                            // service failure rather than this method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after the final attempt, whether that attempt returned or
                // threw.
                this.AfterCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");
            }
        }

        /// <summary>
        /// Sends the whole sequence of IdentifiantInterfaceParametrage values in one request.
        /// Nothing here removes duplicates or checks that the returned list has as many entries as
        /// the sequence.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> ChargerListeInterfaceParListeId(System.Collections.Generic.IEnumerable<IdentifiantInterfaceParametrage> listeInterfaceParamId)
        {
            // The method name is typed by hand in BeforeCall and again in AfterCall. Renaming the
            // method updates neither string, and the compiler does not check that they match.
            this.BeforeCall("ChargerListeInterfaceParListeId");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // The same sequence object is passed on every attempt, so a lazily built
                        // sequence can be enumerated again for each retry. A null or empty
                        // sequence is forwarded as is.
                        _returnValue = base.InnerInterface.ChargerListeInterfaceParListeId(listeInterfaceParamId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                // If AfterCall throws inside this finally, its exception replaces whatever was on
                // its way out, whether a result being returned or an exception being rethrown.
                this.AfterCall("ChargerListeInterfaceParListeId");
            }
        }

        /// <summary>
        /// Takes the Guid first and domaineId second, the reverse of the delete methods. The types
        /// differ, so a swap at a call site does not compile. What niveauContenu selects is decided
        /// by the service; the value is passed through as given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<InterfaceParametrage> ChargerInterfaceParId(System.Guid interfaceParamId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceParametrage niveauContenu)
        {
            // Runs once per call, before the first attempt, never before a retry.
            this.BeforeCall("ChargerInterfaceParId");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult<InterfaceParametrage> _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // All three arguments are forwarded unchanged. Any missing definition is
                        // reported by the service, not detected here.
                        _returnValue = base.InnerInterface.ChargerInterfaceParId(interfaceParamId, domaineId, niveauContenu);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("ChargerInterfaceParId");
            }
        }

        /// <summary>
        /// A deleting operation that goes through the same retry loop as the loads. OnExceptionCall
        /// receives only the exception and the counter, not the method name, so its arguments alone
        /// do not show that this call deletes something.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerInterfaceParametrage(int domaineId, System.Guid interfaceParametrageId)
        {
            this.BeforeCall("SupprimerInterfaceParametrage");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // A retry resends the same delete for the same domaineId and
                        // interfaceParametrageId. Whether a repeat is harmless depends on the
                        // service and on what OnExceptionCall allows.
                        _returnValue = base.InnerInterface.SupprimerInterfaceParametrage(domaineId, interfaceParametrageId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                // Also runs when the delete failed and its exception is being rethrown, so code
                // keyed to AfterCall cannot assume the removal happened.
                this.AfterCall("SupprimerInterfaceParametrage");
            }
        }

        /// <summary>
        /// The return type carries no payload beyond the plain BusinessResult, so any value the
        /// service sets while saving does not come back through this method's signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerInterfaceParametrage(InterfaceParametrage interfaceParametrage)
        {
            this.BeforeCall("EnregistrerInterfaceParametrage");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // The same interfaceParametrage reference is resent on each retry. Changes
                        // made to it between attempts would be sent as they stand.
                        _returnValue = base.InnerInterface.EnregistrerInterfaceParametrage(interfaceParametrage);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("EnregistrerInterfaceParametrage");
            }
        }

        /// <summary>
        /// An empty list and a failed BusinessResult both return normally here; the caller must
        /// inspect the result to tell them apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> ChargerListeInterfacePourParametrage(int domaineId)
        {
            this.BeforeCall("ChargerListeInterfacePourParametrage");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // Same shape as ChargerListeInterfaceEnFonctionPerimetreDomaine; the list
                        // loaders differ only in which service operation they call.
                        _returnValue = base.InnerInterface.ChargerListeInterfacePourParametrage(domaineId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("ChargerListeInterfacePourParametrage");
            }
        }

        /// <summary>
        /// Has the same signature as ChargerListeInterfacePourParametrage and
        /// ChargerListeInterfaceEnFonctionPerimetreDomaine, so calling the wrong one of the three
        /// still compiles; only the remote operation reached differs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> ChargerListeInterfaceParDomaine(int domaineId)
        {
            this.BeforeCall("ChargerListeInterfaceParDomaine");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InterfaceParametrage>> _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // Another domain-scoped list load. A retry repeats it with the same
                        // domaineId.
                        _returnValue = base.InnerInterface.ChargerListeInterfaceParDomaine(domaineId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("ChargerListeInterfaceParDomaine");
            }
        }

        /// <summary>
        /// The whole InterfaceDomaine travels as one argument and the reply is a plain
        /// BusinessResult without a payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerInterfaceDomaine(InterfaceDomaine interfaceDomaine)
        {
            this.BeforeCall("EnregistrerInterfaceDomaine");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // Like the other saves, a failed attempt can be followed by a resend of
                        // the same interfaceDomaine if OnExceptionCall returns true.
                        _returnValue = base.InnerInterface.EnregistrerInterfaceDomaine(interfaceDomaine);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                // Tagged with this method's own name, so a save and a load issued one after the
                // other produce separate BeforeCall and AfterCall pairs.
                this.AfterCall("EnregistrerInterfaceDomaine");
            }
        }

        /// <summary>
        /// Takes domaineId before the Guid, the same order as SupprimerInterfaceParametrage and
        /// SupprimerFichierPreTraitement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerFichierAide(int domaineId, System.Guid interfaceParametrageId)
        {
            this.BeforeCall("SupprimerFichierAide");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // Removes the help file of one definition. Arguments go in the order
                        // domaineId, then interfaceParametrageId, and the same pair is resent on
                        // retry.
                        _returnValue = base.InnerInterface.SupprimerFichierAide(domaineId, interfaceParametrageId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("SupprimerFichierAide");
            }
        }

        /// <summary>
        /// Takes the same two parameters in the same order as SupprimerFichierAide, so pointing a
        /// call at the wrong one of the two compiles without complaint.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerFichierPreTraitement(int domaineId, System.Guid interfaceParametrageId)
        {
            this.BeforeCall("SupprimerFichierPreTraitement");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // Same rules as SupprimerFichierAide, but for the pre-processing file; the
                        // two deletions do not touch each other's file here.
                        _returnValue = base.InnerInterface.SupprimerFichierPreTraitement(domaineId, interfaceParametrageId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("SupprimerFichierPreTraitement");
            }
        }

        /// <summary>
        /// importDossierId and exerciceId are both Guids, so swapping them at a call site compiles
        /// and reaches the service unnoticed; named arguments avoid that. The verdict travels only
        /// inside the returned BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierSuppressionEstPossibleDansImport(int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, System.Guid importDossierId, System.Guid exerciceId, bool estDemandeUtilisateurExterne)
        {
            // The tag is this method's name. The ImportDossier contract also declares an operation
            // with this name, so the tag alone does not show which service was called.
            this.BeforeCall("VerifierSuppressionEstPossibleDansImport");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // This proxy only forwards the check: dossier, the two Guids and
                        // estDemandeUtilisateurExterne reach the service unchanged. The outcome
                        // comes back in the BusinessResult.
                        _returnValue = base.InnerInterface.VerifierSuppressionEstPossibleDansImport(domaineId, dossier, importDossierId, exerciceId, estDemandeUtilisateurExterne);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("VerifierSuppressionEstPossibleDansImport");
            }
        }

        /// <summary>
        /// Both arguments pass through as given; this method adds no checks of its own on them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> TesterFormule(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportValeurChamps colonneValeurChamps, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportValeurChamps> listeColonneValeur)
        {
            this.BeforeCall("TesterFormule");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult<string> _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // The formula result comes back as the string in BusinessResult<string>.
                        // colonneValeurChamps and listeColonneValeur are sent as two separate
                        // arguments, with no cross-check between them.
                        _returnValue = base.InnerInterface.TesterFormule(colonneValeurChamps, listeColonneValeur);
                        // A formula that the service reports as failing inside the BusinessResult
                        // still returns here normally, without going through OnExceptionCall.
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("TesterFormule");
            }
        }

        /// <summary>
        /// Item1 and Item2 of each tuple carry no names, so callers depend on the position of the
        /// Guid and the string as the service returns them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, string>>> ChargerListeInterfaceDossierPourDelphi(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeInterfaceDossierPourDelphi");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, string>>> _returnValue;
            try
            {
                // Reset here once per call, so each call starts its count at zero even after an
                // earlier call used up several retries.
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // Each tuple pairs a Guid with a string exactly as the service returns
                        // them; no mapping or filtering happens here.
                        _returnValue = base.InnerInterface.ChargerListeInterfaceDossierPourDelphi(domaineId, dossierId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                this.AfterCall("ChargerListeInterfaceDossierPourDelphi");
            }
        }

        /// <summary>
        /// dossierId and interfaceDossierId are both Guids, so a swapped pair compiles. Returns a
        /// single InterfaceDossier, unlike the list of pairs returned by
        /// ChargerListeInterfaceDossierPourDelphi.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierPourDelphi(int domaineId, System.Guid dossierId, System.Guid interfaceDossierId)
        {
            this.BeforeCall("ChargerInterfaceDossierPourDelphi");
            int _iteratorForErrorHandling;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> _returnValue;
            try
            {
                _iteratorForErrorHandling = 0;
                for (; ; _iteratorForErrorHandling = (_iteratorForErrorHandling + 1))
                {
                    try
                    {
                        // domaineId, dossierId and interfaceDossierId are forwarded in this order.
                        // A retry sends the same three values again.
                        _returnValue = base.InnerInterface.ChargerInterfaceDossierPourDelphi(domaineId, dossierId, interfaceDossierId);
                        return _returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        // The same exception object is passed to OnExceptionCall and, if it
                        // returns false, rethrown, so whatever the hook reads from it is what the
                        // caller sees.
                        if (this.OnExceptionCall(exception, _iteratorForErrorHandling))
                        {
                            continue;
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
                // Runs whether the last attempt returned or threw, so it reports the end of the
                // call, not a success.
                this.AfterCall("ChargerInterfaceDossierPourDelphi");
            }
        }
    }
}
