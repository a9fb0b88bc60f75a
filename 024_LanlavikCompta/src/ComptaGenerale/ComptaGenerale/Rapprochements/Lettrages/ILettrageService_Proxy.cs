/*
 * Proxy that implements ILettrageService through SingleChannelProxyBase. Each operation packs its
 * arguments, in signature order, into SingleChannelCallParameter objects, each pairing a value
 * with its declared type and the modifier None. It then calls CallMethod with
 * typeof(ILettrageService) and the operation name as a string, and casts the returned value to the
 * operation's result type. Every operation is bracketed by BeforeCall and a finally AfterCall with
 * the same name. A failed attempt goes to OnExceptionCall with its attempt count, which either
 * starts another attempt or lets the exception be rethrown. The proxy keeps no state of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class ILettrageService_Proxy: SingleChannelProxyBase, ILettrageService
    {
        
        
        /// <summary>
        /// The caller, service provider and client context go to SingleChannelProxyBase unchanged;
        /// CallMethod below is inherited from it.
        /// </summary>
        public ILettrageService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<RetourLettrageAuto> RechercherLettrageAuto(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, MethodeLettrage methode, CritereLettrage critereLettrage, System.DateTime dateDebut, System.DateTime dateFin, bool estMvtOrigineGCGI, string codeCollaborateur, InfosContexteLettrageAuto infosContexteLettrageAuto, bool rechercherSansLettrer, short tailleNoCompte)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall does not run. Once
            // BeforeCall has succeeded, AfterCall runs exactly once, whether the operation returns
            // or throws after any number of retries.
            this.BeforeCall("RechercherLettrageAuto");
            try
            {
                // retryCount counts failed attempts: 0 on the first try, 1 on the first retry, 2
                // on the second. OnExceptionCall receives it to decide whether to try again.
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // The twelve parameters, parameter0 to parameter11, go to CallMethod as an
                        // ordered list. Their order must therefore stay in step with the argument
                        // order of ILettrageService.RechercherLettrageAuto.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(methode, typeof(MethodeLettrage), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(critereLettrage, typeof(CritereLettrage), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(dateDebut, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter6 = new SingleChannelCallParameter(dateFin, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter7 = new SingleChannelCallParameter(estMvtOrigineGCGI, typeof(bool), SingleChannelCallParameterModifier.None);
                        // codeCollaborateur may be null. Its type is still recorded as string,
                        // because typeof is used instead of the value's runtime type.
                        SingleChannelCallParameter parameter8 = new SingleChannelCallParameter(codeCollaborateur, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter9 = new SingleChannelCallParameter(infosContexteLettrageAuto, typeof(InfosContexteLettrageAuto), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter10 = new SingleChannelCallParameter(rechercherSansLettrer, typeof(bool), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter11 = new SingleChannelCallParameter(tailleNoCompte, typeof(short), SingleChannelCallParameterModifier.None);
                        // All twelve parameter objects are rebuilt on every attempt because they
                        // sit inside the try. The cast to BusinessResult<RetourLettrageAuto> is
                        // inside the try as well, so a result of another type is also passed to
                        // OnExceptionCall.
                        return ((BusinessResult<RetourLettrageAuto>)(this.CallMethod(typeof(ILettrageService), "RechercherLettrageAuto", parameter0, parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7, parameter8, parameter9, parameter10, parameter11)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RechercherLettrageAuto");
            }
        }
        
        public virtual BusinessResult<bool> EnregistrerLettrage(System.Guid exerciceId, System.Guid compteId, Lettrage lettrage, bool estGestionEcritureODEcart, string numero, short tailleNoCompte)
        {
            this.BeforeCall("EnregistrerLettrage");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The lettrage object is wrapped as it is. This proxy neither copies nor
                        // validates it, and each retry reuses the same instance.
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(lettrage, typeof(Lettrage), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(estGestionEcritureODEcart, typeof(bool), SingleChannelCallParameterModifier.None);
                        // numero is a string and may be null; as with the other arguments, the
                        // declared type passed is string whatever the value.
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(numero, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(tailleNoCompte, typeof(short), SingleChannelCallParameterModifier.None);
                        // The literal "EnregistrerLettrage" is not checked against
                        // ILettrageService by the compiler. Renaming that member means changing
                        // this string and the two passed to BeforeCall and AfterCall.
                        return ((BusinessResult<bool>)(this.CallMethod(typeof(ILettrageService), "EnregistrerLettrage", parameter0, parameter1, parameter2, parameter3, parameter4, parameter5)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerLettrage");
            }
        }
        
        public virtual BusinessResult DelettrerEnMasseParComptes(System.Guid dossierId, System.Guid exerciceId, IList<System.Guid> listCompteId, CritereDelettrage critereDelettrage, System.DateTime dateDebut, System.DateTime dateFin, bool delettrerMvtsHorsIntervalle)
        {
            this.BeforeCall("DelettrerEnMasseParComptes");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // listCompteId is recorded under its declared interface type
                        // IList<System.Guid>, not under the concrete collection the caller passed,
                        // such as a List<Guid> or an array.
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(listCompteId, typeof(IList<System.Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(critereDelettrage, typeof(CritereDelettrage), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(dateDebut, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(dateFin, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter6 = new SingleChannelCallParameter(delettrerMvtsHorsIntervalle, typeof(bool), SingleChannelCallParameterModifier.None);
                        // A retry sends the whole account list again with the same criteria and
                        // dates. The result is the non-generic BusinessResult, so the call carries
                        // no payload.
                        return ((BusinessResult)(this.CallMethod(typeof(ILettrageService), "DelettrerEnMasseParComptes", parameter0, parameter1, parameter2, parameter3, parameter4, parameter5, parameter6)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DelettrerEnMasseParComptes");
            }
        }
        
        public virtual BusinessResult<bool> VerifierExistenceLettrHorsInterv(System.Guid dossierId, IList<System.Guid> listCompteId, CritereDelettrage critereDelettrage, System.DateTime dateDebut, System.DateTime dateFin)
        {
            this.BeforeCall("VerifierExistenceLettrHorsInterv");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Unlike DelettrerEnMasseParComptes there is no exerciceId here. The list
                        // is therefore parameter1, and the date bounds move to parameter3 and
                        // parameter4.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(listCompteId, typeof(IList<System.Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(critereDelettrage, typeof(CritereDelettrage), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(dateDebut, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(dateFin, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<bool>)(this.CallMethod(typeof(ILettrageService), "VerifierExistenceLettrHorsInterv", parameter0, parameter1, parameter2, parameter3, parameter4)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExistenceLettrHorsInterv");
            }
        }
        
        public virtual BusinessResult DelettrerAnomalies(System.Guid dossierId, List<System.Guid> listeAnomalies)
        {
            this.BeforeCall("DelettrerAnomalies");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The declared type here is the concrete List<System.Guid>, matching this
                        // signature, whereas the other list parameters in this class use
                        // IList<System.Guid>.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(listeAnomalies, typeof(List<System.Guid>), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(this.CallMethod(typeof(ILettrageService), "DelettrerAnomalies", parameter0, parameter1)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DelettrerAnomalies");
            }
        }
        
        public virtual BusinessResult<System.Nullable<System.DateTime>> EnregistrerLettrageManuel(System.Guid dossierId, LettrageManuel lettrageManuel, short tailleNoCompte)
        {
            this.BeforeCall("EnregistrerLettrageManuel");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(lettrageManuel, typeof(LettrageManuel), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(tailleNoCompte, typeof(short), SingleChannelCallParameterModifier.None);
                        // The payload type is System.Nullable<System.DateTime>, so callers must
                        // handle a successful result whose value holds no date.
                        return ((BusinessResult<System.Nullable<System.DateTime>>)(this.CallMethod(typeof(ILettrageService), "EnregistrerLettrageManuel", parameter0, parameter1, parameter2)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerLettrageManuel");
            }
        }
        
        public virtual BusinessResult<string> ChargerDernierCodeLettrageCompte(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId)
        {
            this.BeforeCall("ChargerDernierCodeLettrageCompte");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        // dossierId, exerciceId and compteId are all Guid, so the compiler cannot
                        // catch them being swapped. The order here has to mirror the method
                        // signature exactly.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<string>)(this.CallMethod(typeof(ILettrageService), "ChargerDernierCodeLettrageCompte", parameter0, parameter1, parameter2)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerDernierCodeLettrageCompte");
            }
        }
        
        public virtual BusinessResult<bool> VerifierExisteAnomaliesSurLettrage(System.Guid dossierId, System.Guid lettrageId)
        {
            this.BeforeCall("VerifierExisteAnomaliesSurLettrage");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(lettrageId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<bool>)(this.CallMethod(typeof(ILettrageService), "VerifierExisteAnomaliesSurLettrage", parameter0, parameter1)));
                    }
                    catch (System.Exception exception)
                    {
                        // retryCount grows by one for each failed attempt, so OnExceptionCall can
                        // stop after whatever limit it applies; this method sets none.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExisteAnomaliesSurLettrage");
            }
        }
    }
}
