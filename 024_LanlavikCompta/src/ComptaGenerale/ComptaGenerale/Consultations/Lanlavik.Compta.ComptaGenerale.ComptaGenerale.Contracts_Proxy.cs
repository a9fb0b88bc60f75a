/*
 * Wrappers that pass calls to the general ledger consultation service and to the account, lettrage
 * and movement services of the debts-and-receivables area. Every method follows one pattern. It
 * calls BeforeCall with the operation name, then runs a loop that makes the call and hands any
 * exception to OnExceptionCall together with the count of failed attempts. OnExceptionCall decides
 * whether to try again or rethrow, and AfterCall runs in a finally block. The _Proxy classes pack
 * each argument with its declared type and dispatch through CallMethod by interface type and
 * operation name. The Dynamic_ForWCF_Adapter classes expose the plain interface and forward to a
 * WCF-facing InnerInterface, and the Service_Adapter classes do the reverse.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Data;
using System.Linq.Expressions;
using System.Timers;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Client proxy for IConsultationMvtStreamingService over a single channel. Each member wraps
    /// its one filter argument and sends it through CallMethod inside the shared
    /// retry-and-bracketing pattern.
    /// </summary>
    public class IConsultationMvtStreamingService_Proxy : SingleChannelProxyBase, IConsultationMvtStreamingService
    {
        /// <summary>
        /// Holds no state of its own. The caller, service provider and client context go straight
        /// to SingleChannelProxyBase, which supplies the BeforeCall, CallMethod, OnExceptionCall
        /// and AfterCall used below.
        /// </summary>
        public IConsultationMvtStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Loads a general ledger result. It sends the filter through CallMethod, retries for as
        /// long as OnExceptionCall allows, and casts the returned object to the result type.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLResultat ChargerConsultationResultatGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL filtres)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // operation.
            this.BeforeCall("ChargerConsultationResultatGL");
            // Counts failed attempts. The first attempt fails with 0, and each retry raises it by
            // one before the next attempt.
            int num = 0;
            // Left unassigned here. The loop can only end by a break right after the assignment or
            // by a throw, so the return below always sees a value.
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLResultat result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Built inside the loop, so every retry wraps the same filter reference
                        // again. The declared type travels with the value, which keeps type
                        // information even when filtres is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast is inside the try, so a result of the wrong type raises
                        // InvalidCastException, and that exception also goes through the
                        // OnExceptionCall retry decision. The operation string must match the
                        // interface member name exactly.
                        result = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLResultat)this.CallMethod(typeof(IConsultationMvtStreamingService), "ChargerConsultationResultatGL", callParam0);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // A true return means retry. For example, if the first attempt fails,
                        // OnExceptionCall gets 0; if it returns true, num becomes 1 and a second
                        // failure passes 1. This lets the base class cap the number of attempts.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
                            continue;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace of the exception that
                            // OnExceptionCall declined to retry.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, not once per attempt, on both success and rethrow. The name
                // must stay the same as the one given to BeforeCall so the two pair up.
                this.AfterCall("ChargerConsultationResultatGL");
            }
            // Reached only after a successful attempt has assigned result.
            return result;
        }

        /// <summary>
        /// Takes the same filter type as ChargerConsultationResultatGL but asks for the complement
        /// part. It is a separate round trip with its own retry loop and its own BeforeCall and
        /// AfterCall pair.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLComplement ChargerConsultationComplementGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL filtres)
        {
            // The operation name appears three times in this method: here, in CallMethod and in
            // AfterCall. All three must be changed together.
            this.BeforeCall("ChargerConsultationComplementGL");
            int num = 0;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLComplement result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The parameter is declared as FiltresConsultationResultatGL, the same
                        // type used by ChargerConsultationResultatGL.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Dispatched against IConsultationMvtStreamingService by name. A failed
                        // cast is handled like any other exception in the retry loop.
                        result = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLComplement)this.CallMethod(typeof(IConsultationMvtStreamingService), "ChargerConsultationComplementGL", callParam0);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Retries stay within this loop, so BeforeCall is not repeated for a
                        // retried attempt.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Paired with the BeforeCall at the top of this method.
                this.AfterCall("ChargerConsultationComplementGL");
            }
            return result;
        }

        /// <summary>
        /// Uses FiltreConsultationMvt, the movement filter also taken by ChargerConsultationMvts,
        /// rather than the GL-specific filter of the two methods above.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLResultat ChargerConsultationGL(FiltreConsultationMvt filtres)
        {
            this.BeforeCall("ChargerConsultationGL");
            int num = 0;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLResultat result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The declared type is FiltreConsultationMvt. If a subclass instance is
                        // passed, it is still sent with this base type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(FiltreConsultationMvt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name goes to CallMethod as a string, so renaming the
                        // interface member without changing this string breaks the dispatch at run
                        // time and not at compile time.
                        result = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLResultat)this.CallMethod(typeof(IConsultationMvtStreamingService), "ChargerConsultationGL", callParam0);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The same attempt counter rule applies: OnExceptionCall sees 0 on the
                        // first failure.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Closes the bracket opened at the start of the method, whether the call succeeded
                // or was rethrown.
                this.AfterCall("ChargerConsultationGL");
            }
            return result;
        }

        /// <summary>
        /// Loads the plain movement consultation result with the same filter type as
        /// ChargerConsultationGL.
        /// </summary>
        public virtual ConsultationMvtResultat ChargerConsultationMvts(FiltreConsultationMvt filtres)
        {
            this.BeforeCall("ChargerConsultationMvts");
            int num = 0;
            ConsultationMvtResultat result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The single argument is wrapped again on each attempt, so the same filter
                        // object is reused across retries.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(FiltreConsultationMvt), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is cast to ConsultationMvtResultat. A server-side type
                        // mismatch surfaces here and goes through OnExceptionCall.
                        result = (ConsultationMvtResultat)this.CallMethod(typeof(IConsultationMvtStreamingService), "ChargerConsultationMvts", callParam0);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Any exception type is offered for retry here, including ones raised by
                        // the cast on the line that produced result.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // AfterCall runs here even if OnExceptionCall itself throws.
                this.AfterCall("ChargerConsultationMvts");
            }
            return result;
        }

        /// <summary>
        /// Returns the list of candidate accounts for GL navigation, filtered by a
        /// FiltreNavigationGL.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ListeCompteCandidatGL DonnerListeCompteCandidatGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltreNavigationGL filtres)
        {
            this.BeforeCall("DonnerListeCompteCandidatGL");
            int num = 0;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ListeCompteCandidatGL result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The filter is sent with its declared type, FiltreNavigationGL.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltreNavigationGL), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Dispatched by interface type and operation name, like the other members
                        // of this proxy.
                        result = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ListeCompteCandidatGL)this.CallMethod(typeof(IConsultationMvtStreamingService), "DonnerListeCompteCandidatGL", callParam0);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Same retry decision as in the other methods of this class.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Paired with the BeforeCall at the top of DonnerListeCompteCandidatGL.
                this.AfterCall("DonnerListeCompteCandidatGL");
            }
            return result;
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    /// <summary>
    /// Exposes ITDCCompteService to callers and forwards each call to a WCF-facing interface
    /// obtained from ServiceProxyBase. No per-argument packaging is needed because InnerInterface
    /// already has typed methods.
    /// </summary>
    public class TDCCompteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITDCCompteServiceDynamic_ForWCF>, ITDCCompteService
    {
        /// <summary>
        /// The endpoint configuration name and the configuration file go to ServiceProxyBase, which
        /// is expected to build InnerInterface from them. The adapter adds nothing of its own.
        /// </summary>
        public TDCCompteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region Methods

        /// <summary>
        /// Lists the identifiers of lettrable accounts. The five arguments are forwarded in the
        /// same order, and the nullable premierExoActifId is passed unchanged, null included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdCompteLettrable(int domaineId, System.Guid dossierId, System.Guid dernierExoActifId, System.Nullable<System.Guid> premierExoActifId, bool estMouvemente)
        {
            // Opens the bracket for this call. It happens before the retry loop starts, so it runs
            // once even if the call is retried.
            this.BeforeCall("ChargerListeIdCompteLettrable");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // A typed call through InnerInterface. Any exception it throws, including
                        // a communication failure, goes through OnExceptionCall.
                        result = this.InnerInterface.ChargerListeIdCompteLettrable(domaineId, dossierId, dernierExoActifId, premierExoActifId, estMouvemente);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // With num at 0 on the first failure, the base class can tell a first
                        // failure from repeated ones.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Runs once per call, after success or after the final rethrow.
                this.AfterCall("ChargerListeIdCompteLettrable");
            }
            return result;
        }

        #endregion Methods
    }

    /// <summary>
    /// The reverse direction of TDCCompteServiceDynamic_ForWCF_Adapter. It implements the
    /// WCF-facing interface and forwards to an ITDCCompteService implementation held by
    /// StandardServiceStubBase. It declares no constructor, so C# gives it a parameterless one that
    /// calls the base parameterless constructor.
    /// </summary>
    public class TDCCompteService_Adapter : StandardServiceStubBase<ITDCCompteService>, ITDCCompteServiceDynamic_ForWCF
    {
        #region Methods
        /// <summary>
        /// Same signature as the client adapter, so arguments pass through in the same order
        /// without conversion.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdCompteLettrable(int domaineId, System.Guid dossierId, System.Guid dernierExoActifId, System.Nullable<System.Guid> premierExoActifId, bool estMouvemente)
        {
            // The operation name here must match the one used in AfterCall at the end of this
            // method.
            this.BeforeCall("ChargerListeIdCompteLettrable");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // InnerInterface is the ITDCCompteService implementation, so this is the
                        // point where the call reaches the service logic.
                        result = this.InnerInterface.ChargerListeIdCompteLettrable(domaineId, dossierId, dernierExoActifId, premierExoActifId, estMouvemente);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The retry is decided by the stub base class. A true return repeats the
                        // whole inner call with the same arguments.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Ends the bracket opened by BeforeCall.
                this.AfterCall("ChargerListeIdCompteLettrable");
            }
            return result;
        }
        #endregion Methods
    }

    /// <summary>
    /// Single-channel client for ITDCCompteService. It wraps each of the five arguments separately
    /// before dispatching by name.
    /// </summary>
    public class ITDCCompteService_Proxy : SingleChannelProxyBase, ITDCCompteService
    {
        /// <summary>
        /// Passes its dependencies to SingleChannelProxyBase and keeps nothing itself.
        /// </summary>
        public ITDCCompteService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        #region Methods
        /// <summary>
        /// Sends the five arguments as separate parameters, in order: domain, dossier, last active
        /// exercise, first active exercise, and the flag.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdCompteLettrable(int domaineId, System.Guid dossierId, System.Guid dernierExoActifId, System.Nullable<System.Guid> premierExoActifId, bool estMouvemente)
        {
            this.BeforeCall("ChargerListeIdCompteLettrable");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The parameter order must follow the interface signature, because
                        // matching on the receiving side is by position as far as this code shows.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // dossierId and dernierExoActifId are both Guid, so swapping them would
                        // still compile and run. Only the position keeps them apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dernierExoActifId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Declared as Nullable of Guid. A null premierExoActifId boxes to null, so
                        // this explicit type is the only type information sent for it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(premierExoActifId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The boolean goes with its declared Boolean type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estMouvemente, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // All five parameters go to CallMethod for ITDCCompteService, and the
                        // result is cast to the generic BusinessResult with a list of Guid.
                        result = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)this.CallMethod(typeof(ITDCCompteService), "ChargerListeIdCompteLettrable", callParam0, callParam1, callParam2, callParam3, callParam4);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Same attempt counting as in the other proxies.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Closes the bracket for ChargerListeIdCompteLettrable.
                this.AfterCall("ChargerListeIdCompteLettrable");
            }
            return result;
        }
        #endregion Methods
    }

    /// <summary>
    /// Client-side adapter that exposes ITDCLettrageService and forwards its three operations to
    /// the WCF-facing interface held by ServiceProxyBase.
    /// </summary>
    public class TDCLettrageServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITDCLettrageServiceDynamic_ForWCF>, ITDCLettrageService
    {
        /// <summary>
        /// The configuration arguments are handed to the base class unchanged.
        /// </summary>
        public TDCLettrageServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }


        /// <summary>
        /// Creates and saves a new lettrage and returns a BusinessResult holding a tuple of the
        /// manual lettrage and complementary OD entry information.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> CreerEtEnregistrerNouveauLettrage(System.Guid dossierId, System.String collaborateur, bool estPourPropositionEcrEcartOD, TDCParamCreationLettrage paramCreationLettrage)
        {
            this.BeforeCall("CreerEtEnregistrerNouveauLettrage");
            int num = 0;
            Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // If this call fails after the server has already stored the lettrage, a
                        // retry granted by OnExceptionCall sends the same creation request again.
                        // Nothing in this method prevents that.
                        result = this.InnerInterface.CreerEtEnregistrerNouveauLettrage(dossierId, collaborateur, estPourPropositionEcrEcartOD, paramCreationLettrage);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // A true return runs the creation call again with the same arguments.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Runs once, whether the creation succeeded or was rethrown.
                this.AfterCall("CreerEtEnregistrerNouveauLettrage");
            }
            return result;
        }

        /// <summary>
        /// Removes lettrage for the given movement identifiers within a dossier, and returns a
        /// non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerLettrage(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeIdentifiantMvt)
        {
            this.BeforeCall("SupprimerLettrage");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The list is a reference type, so every retry passes the same list
                        // instance that the caller supplied.
                        result = this.InnerInterface.SupprimerLettrage(dossierId, listeIdentifiantMvt);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Same retry decision and counter as the other operations of this adapter.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Paired with the BeforeCall for SupprimerLettrage.
                this.AfterCall("SupprimerLettrage");
            }
            return result;
        }


        /// <summary>
        /// Methode charger le dernier code de lettrage incrémenté selon le masque de code du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier contenant le masque de code de lettrage</param>
        /// <param name="compteId">identifiant du compte à lettrer pour filtrer la liste </param>
        /// <param name="exerciceId">identifiant de l'exercice auquel appartienne le compte</param>
        /// <returns>string</returns>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerDernierCodeLettrageIncremente(System.Guid dossierId, System.Guid compteId, System.Guid exerciceId)
        {
            // The three Guid arguments are forwarded unchanged to InnerInterface. The result is a
            // BusinessResult of string.
            this.BeforeCall("ChargerDernierCodeLettrageIncremente");
            int num = 0;
            Lanlavik.Data.BusinessResult<string> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // dossierId, compteId and exerciceId share one type, so their order is the
                        // only thing keeping them apart.
                        result = this.InnerInterface.ChargerDernierCodeLettrageIncremente(dossierId, compteId, exerciceId);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Retries are governed by the base class, as in the other methods.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Ends the bracket opened at the top of this method.
                this.AfterCall("ChargerDernierCodeLettrageIncremente");
            }
            return result;
        }

    }

    /// <summary>
    /// The reverse adapter for lettrage. It implements the WCF-facing interface and forwards to the
    /// ITDCLettrageService held by StandardServiceStubBase, with no constructor of its own.
    /// </summary>
    public class TDCLettrageService_Adapter : StandardServiceStubBase<ITDCLettrageService>, ITDCLettrageServiceDynamic_ForWCF
    {
        #region Methods
        /// <summary>
        /// Passes the creation request through to the service implementation with the arguments in
        /// their original order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> CreerEtEnregistrerNouveauLettrage(System.Guid dossierId, System.String collaborateur, bool estPourPropositionEcrEcartOD, TDCParamCreationLettrage paramCreationLettrage)
        {
            this.BeforeCall("CreerEtEnregistrerNouveauLettrage");
            int num = 0;
            Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // A retry re-runs the whole creation on the service implementation,
                        // including its saving step.
                        result = this.InnerInterface.CreerEtEnregistrerNouveauLettrage(dossierId, collaborateur, estPourPropositionEcrEcartOD, paramCreationLettrage);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Counter semantics are the same as elsewhere: 0 on the first failure.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Closes the bracket for CreerEtEnregistrerNouveauLettrage.
                this.AfterCall("CreerEtEnregistrerNouveauLettrage");
            }
            return result;
        }

        /// <summary>
        /// Forwards the removal request, together with the caller's list of movement identifiers,
        /// to the service implementation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerLettrage(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeIdentifiantMvt)
        {
            this.BeforeCall("SupprimerLettrage");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The caller's list reference is handed on as-is.
                        result = this.InnerInterface.SupprimerLettrage(dossierId, listeIdentifiantMvt);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Same retry decision as the other members of this stub.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Paired with the BeforeCall at the start of SupprimerLettrage.
                this.AfterCall("SupprimerLettrage");
            }
            return result;
        }


        /// <summary>
        /// Methode charger le dernier code de lettrage incrémenté selon le masque de code du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier contenant le masque de code de lettrage</param>
        /// <param name="compteId">identifiant du compte à lettrer pour filtrer la liste </param>
        /// <param name="exerciceId">identifiant de l'exercice auquel appartienne le compte</param>
        /// <returns>string</returns>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerDernierCodeLettrageIncremente(System.Guid dossierId, System.Guid compteId, System.Guid exerciceId)
        {
            // Opens the bracket for the call that loads the last incremented code.
            this.BeforeCall("ChargerDernierCodeLettrageIncremente");
            int num = 0;
            Lanlavik.Data.BusinessResult<string> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The call reaches the service implementation here, with the arguments in
                        // their declared order.
                        result = this.InnerInterface.ChargerDernierCodeLettrageIncremente(dossierId, compteId, exerciceId);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Same retry rule as the other stub methods.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Runs once per call.
                this.AfterCall("ChargerDernierCodeLettrageIncremente");
            }
            return result;

        }
        #endregion Methods
    }

    /// <summary>
    /// Single-channel client for ITDCLettrageService. Each argument is wrapped with its declared
    /// type and dispatched by operation name.
    /// </summary>
    public class ITDCLettrageService_Proxy : SingleChannelProxyBase, ITDCLettrageService
    {
        /// <summary>
        /// Dependencies go to SingleChannelProxyBase.
        /// </summary>
        public ITDCLettrageService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        #region Methods

        /// <summary>
        /// Sends four parameters in signature order: dossier, collaborateur, the OD proposal flag,
        /// and the creation parameters.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> CreerEtEnregistrerNouveauLettrage(System.Guid dossierId, System.String collaborateur, bool estPourPropositionEcrEcartOD, TDCParamCreationLettrage paramCreationLettrage)
        {
            this.BeforeCall("CreerEtEnregistrerNouveauLettrage");
            int num = 0;
            Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Declared as String so that a null collaborateur still has a type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(collaborateur, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPourPropositionEcrEcartOD, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The creation parameters go with their declared type,
                        // TDCParamCreationLettrage.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCreationLettrage, typeof(TDCParamCreationLettrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast targets the tuple-bearing BusinessResult. A mismatch is handled
                        // in the retry loop like any other failure.
                        result = (Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>>)this.CallMethod(typeof(ITDCLettrageService), "CreerEtEnregistrerNouveauLettrage", callParam0, callParam1, callParam2, callParam3);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // A retry re-sends the same four wrapped values.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Closes the bracket for the creation call.
                this.AfterCall("CreerEtEnregistrerNouveauLettrage");
            }
            return result;
        }

        /// <summary>
        /// Sends the dossier and the list of movement identifiers as two parameters.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerLettrage(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeIdentifiantMvt)
        {
            this.BeforeCall("SupprimerLettrage");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list is wrapped with its declared generic type, List of Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdentifiantMvt, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is cast to the non-generic BusinessResult.
                        result = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(ITDCLettrageService), "SupprimerLettrage", callParam0, callParam1);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Same retry rule as the other methods of this proxy.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Paired with the BeforeCall at the start of SupprimerLettrage.
                this.AfterCall("SupprimerLettrage");
            }
            return result;
        }


        /// <summary>
        /// Methode charger le dernier code de lettrage incrémenté selon le masque de code du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier contenant le masque de code de lettrage</param>
        /// <param name="compteId">identifiant du compte à lettrer pour filtrer la liste </param>
        /// <param name="exerciceId">identifiant de l'exercice auquel appartienne le compte</param>
        /// <returns>string</returns>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerDernierCodeLettrageIncremente(System.Guid dossierId, System.Guid compteId, System.Guid exerciceId)
        {
            // Opens the bracket before the retry loop.
            this.BeforeCall("ChargerDernierCodeLettrageIncremente");
            int num = 0;
            Lanlavik.Data.BusinessResult<string> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The parameter order is dossier, then account, then exercise. All three
                        // are Guid, so position alone distinguishes them.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three parameters go to CallMethod, and the reply is cast to a
                        // BusinessResult of string.
                        result = (Lanlavik.Data.BusinessResult<string>)this.CallMethod(typeof(ITDCLettrageService), "ChargerDernierCodeLettrageIncremente", callParam0, callParam1, callParam2);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The attempt counter starts at 0, as in the other methods.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Closes the bracket for ChargerDernierCodeLettrageIncremente.
                this.AfterCall("ChargerDernierCodeLettrageIncremente");
            }
            return result;
        }
        #endregion Methods
    }

    /// <summary>
    /// Client-side adapter that exposes ITDCMouvementService and forwards its two loading
    /// operations to the WCF-facing interface.
    /// </summary>
    public class TDCMouvementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITDCMouvementServiceDynamic_ForWCF>, ITDCMouvementService
    {
        /// <summary>
        /// The endpoint and configuration file are passed to ServiceProxyBase.
        /// </summary>
        public TDCMouvementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region Methods
        /// <summary>
        /// Loads the debts-and-receivables movements with due dates for a filter, dossier and
        /// domain. The flag for the lettrage screen is passed through unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TDCMouvement>> ChargerListeMouvementTDCAvecEcheance(FiltreTDCListeMvt filtre, System.Guid dossierId, int domaineId, bool estPourEcranLettrage)
        {
            this.BeforeCall("ChargerListeMouvementTDCAvecEcheance");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TDCMouvement>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // All four arguments are forwarded in order to InnerInterface.
                        result = this.InnerInterface.ChargerListeMouvementTDCAvecEcheance(filtre, dossierId, domaineId, estPourEcranLettrage);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Retry rule as elsewhere: OnExceptionCall sees 0 on the first failure.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Paired with the BeforeCall for this operation.
                this.AfterCall("ChargerListeMouvementTDCAvecEcheance");
            }
            return result;
        }

        /// <summary>
        /// Takes the same filter, dossier and domain as the movement list, without the screen flag,
        /// and returns a BusinessResult of TDCMontantEcheance. The name is spelled
        /// ChargerMontantsEchnances, and the strings below must keep that exact spelling.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TDCMontantEcheance> ChargerMontantsEchnances(FiltreTDCListeMvt filtre, System.Guid dossierId, int domaineId)
        {
            this.BeforeCall("ChargerMontantsEchnances");
            int num = 0;
            Lanlavik.Data.BusinessResult<TDCMontantEcheance> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // The typed call goes through InnerInterface, so the member name is
                        // checked at compile time here, unlike the string-based proxies.
                        result = this.InnerInterface.ChargerMontantsEchnances(filtre, dossierId, domaineId);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Same retry decision as the other methods of this adapter.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Runs once per call and closes the bracket opened for ChargerMontantsEchnances.
                this.AfterCall("ChargerMontantsEchnances");
            }
            return result;
        }
        #endregion Methods
    }
}
