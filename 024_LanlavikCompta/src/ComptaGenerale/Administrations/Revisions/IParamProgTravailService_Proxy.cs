/*
 * Client-side proxy that turns each IParamProgTravailService operation into a call on the
 * inherited CallMethod, naming the contract by typeof(IParamProgTravailService) and the operation
 * by a string literal. Every method has the same shape: it calls BeforeCall with the operation
 * name, then enters an endless loop that wraps each argument in a SingleChannelCallParameter, in
 * signature order, and returns the cast result. After any exception, OnExceptionCall is asked
 * whether to try again, and an attempt counter goes up each time it agrees. AfterCall runs in a
 * finally block once per invocation that got past BeforeCall. The class keeps no state of its own,
 * so everything shared between calls lives in the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Gets its calling machinery from SingleChannelProxyBase and implements
    /// IParamProgTravailService, so any code holding the interface can be given this proxy. Every
    /// method is virtual, which lets a subclass wrap or replace one operation and keep the rest
    /// unchanged.
    /// </summary>
    public class IParamProgTravailService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService
    {
        
        /// <summary>
        /// Passes the three objects to the base constructor unchanged and adds no work or fields of
        /// its own. Whatever BeforeCall, CallMethod, OnExceptionCall and AfterCall need is
        /// therefore set up by the base class from these arguments.
        /// </summary>
        public IParamProgTravailService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Sends the single perimetreId to the operation of the same name and returns the list of
        /// ParamBrancheLeger inside a BusinessResult. Every other method in the class repeats this
        /// method's structure, so the shared steps are explained here in full.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheLeger>> ChargerListeBrancheAvecPrecedentIdentique(System.Guid perimetreId)
        {
            // Called before the counter and outside the try, so if BeforeCall itself throws, the
            // finally block is never entered and AfterCall is not called for this invocation.
            base.BeforeCall("ChargerListeBrancheAvecPrecedentIdentique");
            // Attempt counter passed to OnExceptionCall. It is 0 for the first failure, 1 for the
            // second, and so on. It counts failures, not successes, and it is local, so every
            // invocation starts again at 0.
            int num = 0;
            try
            {
                // Endless loop with only two exits: the return on success, or the rethrow when
                // OnExceptionCall declines to retry. Nothing in this method caps the number of
                // attempts; only the answer from OnExceptionCall does.
                for (;;)
                {
                    try
                    {
                        // Built inside the loop, so each retry wraps the argument afresh. The
                        // declared type travels with the value, which keeps the parameter typed
                        // even when the boxed value alone would not show its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), 0);
                        // CallMethod identifies the operation by this string literal, not by the
                        // C# method name. Renaming the method therefore leaves the call unchanged,
                        // while editing the literal changes it. If the result has the wrong type,
                        // the cast throws inside this try, and that exception goes through the
                        // same retry decision as a failed call.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheLeger>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeBrancheAvecPrecedentIdentique", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // Worked trace: the first call throws and OnExceptionCall(ex, 0) returns
                        // true, so num becomes 1 and the loop runs again. The second call throws,
                        // OnExceptionCall(ex, 1) returns false, and the exception is rethrown to
                        // the caller.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees where the failure actually arose rather
                            // than this line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per invocation, after the last attempt, whether that attempt returned
                // or threw. Retries inside the loop do not produce extra BeforeCall or AfterCall
                // pairs.
                base.AfterCall("ChargerListeBrancheAvecPrecedentIdentique");
            }
        }
        
        /// <summary>
        /// Sends progTravailId, then progTravailDomainId, to ChargerListeNumeroVersion and returns
        /// the list of strings it answers with. The Guid and the int go into separate parameter
        /// objects.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeNumeroVersion(System.Guid progTravailId, int progTravailDomainId)
        {
            // Paired with the AfterCall in the finally below. Both use the same literal, so if the
            // operation name is changed, both places must be edited together.
            base.BeforeCall("ChargerListeNumeroVersion");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // Argument order follows the signature, Guid first and int second.
                        // Swapping these two lines would change the order in which CallMethod
                        // receives them.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailDomainId, typeof(int), 0);
                        // Two parameters follow the contract type and operation name. _Parameter
                        // is the first argument and _Parameter0 the second, so the suffix lags the
                        // argument position by two from the second argument onward.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeNumeroVersion", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // Every exception type reaches this decision, including ones raised while
                        // building parameters or casting the result. Only OnExceptionCall decides
                        // which of them are worth another attempt.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerListeNumeroVersion");
            }
        }
        
        /// <summary>
        /// Takes the same two arguments as ChargerListeNumeroVersion, but sends them to
        /// ChargerListeVersion and casts the answer to a list of VersionProgTravail instead of
        /// strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>> ChargerListeVersion(System.Guid progTravailId, int progTravailDomainId)
        {
            base.BeforeCall("ChargerListeVersion");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailId, typeof(System.Guid), 0);
                        // The int is tagged with typeof(int), so a value of 0 is still sent as a
                        // typed int and not dropped as absent.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailDomainId, typeof(int), 0);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeVersion", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            // After an accepted failure, the counter grows before the next pass.
                            // For one invocation, OnExceptionCall therefore sees 0, 1 and 2 for
                            // the first three failures.
                            num = (num + 1);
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
                base.AfterCall("ChargerListeVersion");
            }
        }
        
        /// <summary>
        /// Sends versionId and domaineId to ChargerVersion and expects a single VersionProgTravail
        /// in the BusinessResult, while ChargerListeVersion expects a list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail> ChargerVersion(System.Guid versionId, int domaineId)
        {
            base.BeforeCall("ChargerVersion");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        // If the service returns anything other than
                        // BusinessResult<VersionProgTravail>, the cast throws InvalidCastException
                        // inside this try, and OnExceptionCall is asked whether to repeat the
                        // call.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerVersion", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            // Reached only when OnExceptionCall returns false. The finally block
                            // still runs AfterCall before the exception leaves the method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerVersion");
            }
        }
        
        /// <summary>
        /// Sends four arguments to ChargerProgTravail: two Guids, an int and a
        /// NiveauContenuProgTravail value. It returns one ProgTravailDomaine.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine> ChargerProgTravail(System.Guid progTravailId, System.Guid perimetreId, int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
        {
            base.BeforeCall("ChargerProgTravail");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailId, typeof(System.Guid), 0);
                        // perimetreId has the same type as progTravailId above it, so the compiler
                        // would not notice if the two lines were swapped. Only their position
                        // tells them apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        // The enum value is boxed with its own type and also tagged with
                        // typeof(NiveauContenuProgTravail), so the parameter records the enum type
                        // rather than its underlying integer type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail), 0);
                        // The four parameters are passed in signature order. The suffixes run from
                        // none, then 0 up to 2, so the fourth argument, niveauContenu, is
                        // _Parameter2.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerProgTravail", _Parameter, _Parameter0, _Parameter1, _Parameter2)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                // Closes the bracket opened by BeforeCall with the same operation name, whether
                // the four-argument call returned or failed.
                base.AfterCall("ChargerProgTravail");
            }
        }
        
        /// <summary>
        /// Sends a list of perimeter ids, one user perimeter id and a content level to
        /// ChargerListeProgTravail, and returns a list of ProgTravailDomaine.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>> ChargerListeProgTravail(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreUtilisateurId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
        {
            base.BeforeCall("ChargerListeProgTravail");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The list is wrapped by reference. This proxy neither copies, checks nor
                        // sorts it, so a null or empty list is passed on exactly as given and is
                        // still typed List<Guid> either way.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreUtilisateurId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail), 0);
                        // Three parameters in signature order. The result cast names
                        // List<ProgTravailDomaine>, which matches the declared return type.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeProgTravail", _Parameter, _Parameter0, _Parameter1)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerListeProgTravail");
            }
        }
        
        /// <summary>
        /// Looks up a program through ChargerProgTrvDomaineParCodeEtPerimetre using perimetreId, a
        /// string code and a content level. It returns a single ProgTravailDomaine rather than a
        /// list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine> ChargerProgTrvDomaineParCodeEtPerimetre(System.Guid perimetreId, string progTrvCode, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
        {
            base.BeforeCall("ChargerProgTrvDomaineParCodeEtPerimetre");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), 0);
                        // A null progTrvCode boxes to null, so the explicit typeof(string) is what
                        // keeps the parameter's type known. The proxy does not trim or validate
                        // the code before sending it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTrvCode, typeof(string), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail), 0);
                        // Argument order here is Guid, string, enum. This differs from
                        // ChargerProgTravail, where the enum is the last of four.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerProgTrvDomaineParCodeEtPerimetre", _Parameter, _Parameter0, _Parameter1)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerProgTrvDomaineParCodeEtPerimetre");
            }
        }
        
        /// <summary>
        /// Two-argument variant keyed only by perimetreUtilisateurId and a content level. The
        /// literal uses exactly the method's own spelling, and the method name and literal are tied
        /// together only by convention.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>> ChargerListeProgTravailParPerimetreDeRatachement(System.Guid perimetreUtilisateurId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveau)
        {
            base.BeforeCall("ChargerListeProgTravailParPerimetreDeRatachement");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreUtilisateurId, typeof(System.Guid), 0);
                        // The level argument is named niveau here rather than niveauContenu. It
                        // has the same enum type and is wrapped the same way.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveau, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail), 0);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeProgTravailParPerimetreDeRatachement", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerListeProgTravailParPerimetreDeRatachement");
            }
        }
        
        /// <summary>
        /// Sends a list of perimeter ids and one id named idProgTravailExclu to
        /// ChargerListeProgTravailRemplacement. The proxy does no filtering, so any exclusion
        /// happens beyond this method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>> ChargerListeProgTravailRemplacement(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid idProgTravailExclu)
        {
            base.BeforeCall("ChargerListeProgTravailRemplacement");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), 0);
                        // The single Guid is the second parameter, after the list. A Guid.Empty
                        // value is sent unchanged, because nothing here tests for it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idProgTravailExclu, typeof(System.Guid), 0);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeProgTravailRemplacement", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerListeProgTravailRemplacement");
            }
        }
        
        /// <summary>
        /// Sends versionId and domaineId to ChargerListeProgTrvBranche and returns a list of
        /// ProgTrvBranche. The arguments have the same shape as ChargerVersion's; only the
        /// operation name and result type differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche>> ChargerListeProgTrvBranche(System.Guid versionId, int domaineId)
        {
            base.BeforeCall("ChargerListeProgTrvBranche");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeProgTrvBranche", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // The retry test here is the same one
                        // ChargerListeBrancheAvecPrecedentIdentique uses. The counter starts at 0
                        // for this invocation and is not shared with any other method.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerListeProgTrvBranche");
            }
        }
        
        /// <summary>
        /// Takes a Guid, an optional version id and an int, forwards them to ChargerProgTrvBranche,
        /// and returns one ProgTrvBranche.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche> ChargerProgTrvBranche(System.Guid brancheId, System.Nullable<System.Guid> versionId, int domaineId)
        {
            base.BeforeCall("ChargerProgTrvBranche");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(brancheId, typeof(System.Guid), 0);
                        // versionId is Nullable<Guid>. When it has no value it boxes to null, so
                        // the typeof(Nullable<Guid>) supplied here is the only record of its type.
                        // When it has a value, it boxes to a plain Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        // Three parameters in order: brancheId, the optional versionId, then
                        // domaineId as _Parameter1.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerProgTrvBranche", _Parameter, _Parameter0, _Parameter1)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerProgTrvBranche");
            }
        }
        
        /// <summary>
        /// Sends a whole ProgTravailDomaine plus a content level to EnregistrerProgTravail. The
        /// answer is a BusinessResult carrying a DateTime rather than an entity.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> EnregistrerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine progTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
        {
            base.BeforeCall("EnregistrerProgTravail");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The object is passed by reference, and this proxy does not clone it. The
                        // parameter is tagged with the declared class ProgTravailDomaine even when
                        // a subclass instance is passed in.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravail, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail), 0);
                        return ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "EnregistrerProgTravail", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // Calls that send data go through the same OnExceptionCall decision as
                        // reads. The proxy itself makes no distinction between them.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("EnregistrerProgTravail");
            }
        }
        
        /// <summary>
        /// Sends a list of ProgTrvBranche, a DateTime, a version id and a domain int to
        /// EnregistrerListeBranche, and returns a DateTime in the BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> EnregistrerListeBranche(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche> listeBranche, System.DateTime dateInitialeModifVersion, System.Guid versionId, int versionDomaineId)
        {
            base.BeforeCall("EnregistrerListeBranche");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeBranche, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche>), 0);
                        // The DateTime is passed exactly as given. This proxy changes neither its
                        // value nor its Kind.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateInitialeModifVersion, typeof(System.DateTime), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionDomaineId, typeof(int), 0);
                        // Four parameters in order. By the suffix scheme, _Parameter2 is the
                        // fourth argument, versionDomaineId.
                        return ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "EnregistrerListeBranche", _Parameter, _Parameter0, _Parameter1, _Parameter2)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                // Runs after every path out of the loop, including the rethrow, so each invocation
                // ends with exactly one AfterCall.
                base.AfterCall("EnregistrerListeBranche");
            }
        }
        
        /// <summary>
        /// Sends one ProgTravailDomaine to CreerProgTravail. The answer is the non-generic
        /// BusinessResult, with no typed payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine progTravail)
        {
            base.BeforeCall("CreerProgTravail");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravail, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine), 0);
                        // With a single argument, CallMethod receives only _Parameter after the
                        // contract type and operation name.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "CreerProgTravail", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("CreerProgTravail");
            }
        }
        
        /// <summary>
        /// Wraps one InfoCopieVersionProgTravail object and forwards it to
        /// CopierProgTravailVersion. Everything the copy needs travels inside that object; the
        /// proxy adds nothing of its own.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CopierProgTravailVersion(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoCopieVersionProgTravail infosCopie)
        {
            base.BeforeCall("CopierProgTravailVersion");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(infosCopie, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoCopieVersionProgTravail), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "CopierProgTravailVersion", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // A failure while the object is being packed or sent comes here like any
                        // other, and the same object is wrapped again if OnExceptionCall allows
                        // another pass.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("CopierProgTravailVersion");
            }
        }
        
        /// <summary>
        /// The widest read in the class. Six arguments go to
        /// ChargerListeVersionEnProductionChevauchante: a status, an int, two Guids and two
        /// optional dates. It answers with a list of VersionProgTravail.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>> ChargerListeVersionEnProductionChevauchante(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail statutAChanger, int progTravailDomaineId, System.Guid progTravailId, System.Guid versionPerimetreId, System.Nullable<System.DateTime> dateDebut, System.Nullable<System.DateTime> dateFin)
        {
            base.BeforeCall("ChargerListeVersionEnProductionChevauchante");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // Here the enum comes first, unlike most methods, so the status is
                        // _Parameter and the int domain id is _Parameter0.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(statutAChanger, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailDomaineId, typeof(int), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionPerimetreId, typeof(System.Guid), 0);
                        // dateDebut and dateFin are Nullable<DateTime>, so either may be null.
                        // Each keeps its declared type in the parameter object even when its boxed
                        // value is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.Nullable<System.DateTime>), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.Nullable<System.DateTime>), 0);
                        // Six parameters, with suffixes from none up to 4, passed in the same
                        // order as the signature.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerListeVersionEnProductionChevauchante", _Parameter, _Parameter0, _Parameter1, _Parameter2, _Parameter3, _Parameter4)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ChargerListeVersionEnProductionChevauchante");
            }
        }
        
        /// <summary>
        /// Sends five arguments to PeutPasserVersionEnTest: the same ones
        /// ChargerListeVersionEnProductionChevauchante takes, minus the leading status. It returns
        /// a plain BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PeutPasserVersionEnTest(int progTravailDomaineId, System.Guid progTravailId, System.Guid versionPerimetreId, System.Nullable<System.DateTime> dateDebut, System.Nullable<System.DateTime> dateFin)
        {
            base.BeforeCall("PeutPasserVersionEnTest");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailDomaineId, typeof(int), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionPerimetreId, typeof(System.Guid), 0);
                        // Because the status is missing here, every later argument's suffix is one
                        // lower than in ChargerListeVersionEnProductionChevauchante. For example,
                        // dateDebut is _Parameter2 here but _Parameter3 there.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.Nullable<System.DateTime>), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.Nullable<System.DateTime>), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "PeutPasserVersionEnTest", _Parameter, _Parameter0, _Parameter1, _Parameter2, _Parameter3)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // As in the other methods, only OnExceptionCall's answer decides whether
                        // this five-argument call is sent again.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("PeutPasserVersionEnTest");
            }
        }
        
        /// <summary>
        /// Sends versionId, domaineId, a StatutVersionProgTravail and a DateTime to
        /// ModifierStatutVersion, and returns a non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierStatutVersion(System.Guid versionId, int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail statutVersion, System.DateTime dateHeureModif)
        {
            base.BeforeCall("ModifierStatutVersion");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(statutVersion, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail), 0);
                        // dateHeureModif is a non-nullable DateTime, so even default(DateTime) is
                        // sent as it is. The proxy never puts the current time in its place.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateHeureModif, typeof(System.DateTime), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ModifierStatutVersion", _Parameter, _Parameter0, _Parameter1, _Parameter2)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                // Closes the call bracket for ModifierStatutVersion. The literal must stay equal
                // to the one passed to BeforeCall for the pair to match.
                base.AfterCall("ModifierStatutVersion");
            }
        }
        
        /// <summary>
        /// Batch form of ModifierStatutVersion: a list of VersionProgTravail and one shared
        /// DateTime go to ModifierStatutVersions in a single call, so each retry resends the whole
        /// list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierStatutVersions(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail> versionsAModifier, System.DateTime dateHeureModif)
        {
            base.BeforeCall("ModifierStatutVersions");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The list is wrapped as one parameter, not one parameter per element. An
                        // empty list still makes a call carrying an empty list.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionsAModifier, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateHeureModif, typeof(System.DateTime), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ModifierStatutVersions", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("ModifierStatutVersions");
            }
        }
        
        /// <summary>
        /// Sends one InfoDuplicationProgTravail to DupliquerProgTravail and returns a non-generic
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DupliquerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoDuplicationProgTravail infosDuplicationProgramme)
        {
            base.BeforeCall("DupliquerProgTravail");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // The argument is named infosDuplicationProgramme, but only its value, its
                        // declared type and the same trailing 0 go into the parameter object. The
                        // argument name itself is not sent.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(infosDuplicationProgramme, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoDuplicationProgTravail), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "DupliquerProgTravail", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("DupliquerProgTravail");
            }
        }
        
        /// <summary>
        /// Sends versionId and domaineId to SupprimerVersion. It takes the same argument pair as
        /// ChargerVersion but gets a plain BusinessResult back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerVersion(System.Guid versionId, int domaineId)
        {
            base.BeforeCall("SupprimerVersion");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        // The cast target is the non-generic BusinessResult, matching the declared
                        // return type, with no payload to unpack.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "SupprimerVersion", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("SupprimerVersion");
            }
        }
        
        /// <summary>
        /// Sends a ProgTrvBranche and a DateTime to SupprimerBranche. Like EnregistrerProgTravail
        /// and EnregistrerListeBranche, it receives a DateTime in the BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> SupprimerBranche(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche branche, System.DateTime dateMAJVersion)
        {
            base.BeforeCall("SupprimerBranche");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(branche, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche), 0);
                        // The branch object comes first and the date second. The date is passed
                        // without any adjustment in this proxy.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateMAJVersion, typeof(System.DateTime), 0);
                        return ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "SupprimerBranche", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("SupprimerBranche");
            }
        }
        
        /// <summary>
        /// Forwards idTechniqueBranche and domaineId to RecodifierIdFoncPrecedentParamBranche, with
        /// the Guid first and the int second.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierIdFoncPrecedentParamBranche(System.Guid idTechniqueBranche, int domaineId)
        {
            base.BeforeCall("RecodifierIdFoncPrecedentParamBranche");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idTechniqueBranche, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        // This two-argument call follows the same retry and bracket rules as the
                        // rest of the class. Its literal is the only link to the operation name.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "RecodifierIdFoncPrecedentParamBranche", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("RecodifierIdFoncPrecedentParamBranche");
            }
        }
        
        /// <summary>
        /// Sends one ProgTravailDomaine, named programme here, to SupprimerProgTravail and returns
        /// a plain BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine programme)
        {
            base.BeforeCall("SupprimerProgTravail");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(programme, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "SupprimerProgTravail", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // The counter used here belongs to this invocation only, so a failure in
                        // an earlier call to any method does not shorten this method's retries.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("SupprimerProgTravail");
            }
        }
        
        /// <summary>
        /// Sends six arguments to MAJProgTrv in signature order: two ints, three Guids and a bool.
        /// domaineId and domaineCourant are both ints, so swapping their parameter lines would
        /// still compile while sending them in the wrong slots.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MAJProgTrv(int domaineId, System.Guid dossierId, System.Guid periodeId, System.Guid versionId, int domaineCourant, bool possedeMajAssociationExerciceImplicite)
        {
            base.BeforeCall("MAJProgTrv");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), 0);
                        // dossierId, periodeId and versionId are all Guids, so they too are told
                        // apart only by position, as _Parameter0, _Parameter1 and _Parameter2.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(periodeId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineCourant, typeof(int), 0);
                        // The bool is boxed and tagged with typeof(bool), so false is sent as a
                        // real value and not treated as missing.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(possedeMajAssociationExerciceImplicite, typeof(bool), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "MAJProgTrv", _Parameter, _Parameter0, _Parameter1, _Parameter2, _Parameter3, _Parameter4)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("MAJProgTrv");
            }
        }
        
        /// <summary>
        /// Sends an int, a Guid, an InfosProgTravail object and an optional last-update date to
        /// VerifierExistenceProgTravailPlusRecent, and returns one ProgTravailDomaine.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine> VerifierExistenceProgTravailPlusRecent(int activationDomaineId, System.Guid progTravailId, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail infoProgTravail, System.Nullable<System.DateTime> derniereDateMAJProg)
        {
            base.BeforeCall("VerifierExistenceProgTravailPlusRecent");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(activationDomaineId, typeof(int), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(infoProgTravail, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail), 0);
                        // derniereDateMAJProg may be null. As with the other Nullable parameters,
                        // its declared type is carried explicitly because a null box holds no
                        // type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(derniereDateMAJProg, typeof(System.Nullable<System.DateTime>), 0);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "VerifierExistenceProgTravailPlusRecent", _Parameter, _Parameter0, _Parameter1, _Parameter2)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("VerifierExistenceProgTravailPlusRecent");
            }
        }
        
        /// <summary>
        /// Takes the same first three arguments as VerifierExistenceProgTravailPlusRecent, without
        /// the date, and sends them to LireDateDerniereModificationProgTravailExistant. The payload
        /// is Nullable&lt;DateTime&gt;, so a successful result may still hold no date.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> LireDateDerniereModificationProgTravailExistant(int activationDomaineId, System.Guid progTravailId, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail infoProgTravail)
        {
            base.BeforeCall("LireDateDerniereModificationProgTravailExistant");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(activationDomaineId, typeof(int), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTravailId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(infoProgTravail, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail), 0);
                        // The cast names BusinessResult<Nullable<DateTime>>. A result typed with a
                        // plain DateTime payload would be a different generic type and would fail
                        // this cast.
                        return ((Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "LireDateDerniereModificationProgTravailExistant", _Parameter, _Parameter0, _Parameter1)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("LireDateDerniereModificationProgTravailExistant");
            }
        }
        
        /// <summary>
        /// Sends one ProgTravailDomaine, named progTrv here, to RestaurerProgTrv and returns a
        /// plain BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RestaurerProgTrv(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine progTrv)
        {
            base.BeforeCall("RestaurerProgTrv");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTrv, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "RestaurerProgTrv", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // A failed send of this object is judged by OnExceptionCall like any
                        // other. If it allows a retry, the same object is wrapped and sent again.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("RestaurerProgTrv");
            }
        }
        
        /// <summary>
        /// Passes a TreatmentReport from another namespace to CreerRapport. The contract type given
        /// to CallMethod is still IParamProgTravailService.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerRapport(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport)
        {
            base.BeforeCall("CreerRapport");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapport, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), 0);
                        // Only the report is sent; the proxy adds no context of its own to it.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "CreerRapport", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("CreerRapport");
            }
        }
        
        /// <summary>
        /// Sends one ProgTravailDomaine to EnregistrerActivationDomaineDuProgramme and returns a
        /// plain BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerActivationDomaineDuProgramme(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine programme)
        {
            base.BeforeCall("EnregistrerActivationDomaineDuProgramme");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(programme, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine), 0);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "EnregistrerActivationDomaineDuProgramme", _Parameter)));
                    }
                    catch (System.Exception _Exception)
                    {
                        // The retry decision is the same as in every other method. The operation
                        // name reaches OnExceptionCall only through the earlier BeforeCall, not as
                        // an argument here.
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("EnregistrerActivationDomaineDuProgramme");
            }
        }
        
        /// <summary>
        /// Sends a version id and a user perimeter id to EstProgTravailActifDepuisVersion. The
        /// BusinessResult&lt;bool&gt; carries the answer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstProgTravailActifDepuisVersion(System.Guid progTrvVersionId, System.Guid perimetreUtilisateurId)
        {
            base.BeforeCall("EstProgTravailActifDepuisVersion");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTrvVersionId, typeof(System.Guid), 0);
                        // Both arguments are Guids, so their order is fixed only by position:
                        // progTrvVersionId is _Parameter and perimetreUtilisateurId is
                        // _Parameter0.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreUtilisateurId, typeof(System.Guid), 0);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "EstProgTravailActifDepuisVersion", _Parameter, _Parameter0)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                base.AfterCall("EstProgTravailActifDepuisVersion");
            }
        }
        
        /// <summary>
        /// The largest call in the class. Seven arguments go to ChargerProgTravailDomainePrMaj: a
        /// Guid, two strings, a bool, two Periode objects and a ProgTrvPerio. It returns an
        /// ActualisationVersionDossierTravail, a type from another namespace.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ActualisationVersionDossierTravail> ChargerProgTravailDomainePrMaj(System.Guid perimetreId, string codeProgTravail, string noVersionProgTravail, bool estDossierEnTest, Lanlavik.Compta.ComptaGenerale.Periodes.Periode periode, Lanlavik.Compta.ComptaGenerale.Periodes.Periode exercicePeriodeP, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio progTrvPerio)
        {
            base.BeforeCall("ChargerProgTravailDomainePrMaj");
            int num = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeProgTravail, typeof(string), 0);
                        // noVersionProgTravail is a string, not a number, and is wrapped the same
                        // way as codeProgTravail above it. Either may be null and is tagged with
                        // typeof(string) regardless.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(noVersionProgTravail, typeof(string), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDossierEnTest, typeof(bool), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(periode, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Periode), 0);
                        // periode and exercicePeriodeP share the type Periode, so swapping these
                        // two lines would still compile. Only their position tells them apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exercicePeriodeP, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Periode), 0);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _Parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(progTrvPerio, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio), 0);
                        // Seven parameters, with suffixes from none up to 5, so _Parameter5 is the
                        // seventh argument, progTrvPerio.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ActualisationVersionDossierTravail>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IParamProgTravailService), "ChargerProgTravailDomainePrMaj", _Parameter, _Parameter0, _Parameter1, _Parameter2, _Parameter3, _Parameter4, _Parameter5)));
                    }
                    catch (System.Exception _Exception)
                    {
                        if (this.OnExceptionCall(_Exception, num))
                        {
                            num = (num + 1);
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
                // The last AfterCall in the class. It closes this operation's bracket once per
                // invocation, whatever the number of attempts.
                base.AfterCall("ChargerProgTravailDomainePrMaj");
            }
        }
    }
}
