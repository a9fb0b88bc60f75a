/*
 * Implements IBeneficiaireDAS2Service by sending every call through CallMethod of the
 * SingleChannelProxyBase base class, which takes the interface type, the operation name as a
 * string and one SingleChannelCallParameter per argument. Each parameter pairs an argument value
 * with its declared type and the modifier None, and the untyped result of CallMethod is cast back
 * to the method's return type. Around that, each method runs the same cycle as the WCF adapter:
 * BeforeCall, a retry loop steered by OnExceptionCall and a failure counter starting at 0, and
 * AfterCall in a finally block. The constructor hands its caller, service provider and client
 * context straight to the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    #region Proxy class

    #region IBeneficiaireDAS2Service_Proxy
    // Proxy class for call to single channel service (WCF, SAO, remoting).
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class IBeneficiaireDAS2Service_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service
    {
        #region Proxy Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="caller">Service caller</param>
        /// <param name="serviceProvider">Service provider</param>
        /// <param name="clientContext">Client context</param>
        public IBeneficiaireDAS2Service_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
        #endregion

        #region ChargerBeneficiaireDAS2
        /// <summary>
        /// Proxy method to call service method ChargerBeneficiaireDAS2.
        /// </summary>
        /// <param name="compteId"></param>
        /// <param name="dossierId"></param>
        /// <param name="anneeDeclarationDAS2"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> ChargerBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Guid compteId, bool sontHonorairesCharges)
        {
            // Runs before the try, so an exception from BeforeCall skips both the service call and
            // AfterCall.
            this.BeforeCall("ChargerBeneficiaireDAS2");
            // Assigned only by the cast inside the loop; the break after that assignment is the
            // only exit that reaches the return.
            global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> __proxyResult;
            try
            {
                // Failure count for this call only. Because of the post-increment, OnExceptionCall
                // receives 0 on the first failure, 1 on the second, and so on.
                int exceptionCounter = 0;
                // Nothing here caps the number of attempts; the loop ends when a call succeeds or
                // when OnExceptionCall returns false.
                while (true)
                {
                    // Parameter building, CallMethod and the cast all sit in this try. An
                    // InvalidCastException caused by a result of another type therefore also goes
                    // to OnExceptionCall, and may be retried like any other failure.
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The parameters are rebuilt on every attempt from the unchanged method
                        // arguments. The int is boxed into the parameter, and typeof(int) states
                        // its type explicitly rather than leaving it to be read from the value.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __anneeDeclarationDAS2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __compteId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // These go to CallMethod in the signature order: dossierId,
                        // anneeDeclarationDAS2, compteId, sontHonorairesCharges. The string passed
                        // with them picks the service operation, so it has to match the interface
                        // method name.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __sontHonorairesCharges = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(sontHonorairesCharges, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "ChargerBeneficiaireDAS2", __dossierId, __anneeDeclarationDAS2, __compteId, __sontHonorairesCharges);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether the last attempt succeeded or its exception
                // is being rethrown.
                this.AfterCall("ChargerBeneficiaireDAS2");
            }
            return __proxyResult;
        }

        #endregion

        #region SupprimerBeneficiaireDAS2
        /// <summary>
        /// Proxy method to call service method SupprimerBeneficiaireDAS2.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="anneeDeclarationDAS2"></param>
        /// <param name="compteId"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Guid compteId)
        {
            this.BeforeCall("SupprimerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                // Starts at 0 on each call, so failures from earlier calls do not carry over into
                // the count OnExceptionCall sees.
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Each parameter names its type with typeof, so the call carries Guid, int
                        // and Guid in the order of the method signature.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __anneeDeclarationDAS2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __compteId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "SupprimerBeneficiaireDAS2", __dossierId, __anneeDeclarationDAS2, __compteId);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Uses the same literal as BeforeCall above, so both notifications carry one
                // operation name.
                this.AfterCall("SupprimerBeneficiaireDAS2");
            }
            return __proxyResult;
        }

        #endregion

        #region SupprimerListeBeneficiaireDAS2
        /// <summary>
        /// Proxy method to call service method SupprimerListeBeneficiaireDAS2.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="anneeDeclarationDAS2"></param>
        /// <param name="listeCompteId"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerListeBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Collections.Generic.List<global::System.Guid> listeCompteId)
        {
            // Builds three parameters, the last one holding the whole list of account identifiers,
            // and sends them in a single CallMethod call.
            this.BeforeCall("SupprimerListeBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __anneeDeclarationDAS2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The type is given with typeof rather than read from the value, so it
                        // stays available even when listeCompteId is null, where calling GetType
                        // on the value would throw. An empty list is passed on as it is, with no
                        // check here.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __listeCompteId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteId, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "SupprimerListeBeneficiaireDAS2", __dossierId, __anneeDeclarationDAS2, __listeCompteId);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Runs after the final attempt, whether it succeeded or is being rethrown, so
                // BeforeCall and AfterCall each happen exactly once per call.
                this.AfterCall("SupprimerListeBeneficiaireDAS2");
            }
            return __proxyResult;
        }

        #endregion

        #region EnregistrerBeneficiaireDAS2
        /// <summary>
        /// Proxy method to call service method EnregistrerBeneficiaireDAS2.
        /// </summary>
        /// <param name="beneficiaireDAS2"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerBeneficiaireDAS2(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2 beneficiaireDAS2)
        {
            // Only one argument is wrapped here. The parameter object is rebuilt on every attempt,
            // but around the same beneficiaireDAS2 reference, since this method makes no copy of
            // it.
            this.BeforeCall("EnregistrerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                // Counter restarts at 0 for each call; OnExceptionCall sees 0 for the first
                // failure of this call.
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __beneficiaireDAS2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(beneficiaireDAS2, typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "EnregistrerBeneficiaireDAS2", __beneficiaireDAS2);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Also runs when BeforeCall succeeded but every attempt ended in a rethrown
                // exception.
                this.AfterCall("EnregistrerBeneficiaireDAS2");
            }
            return __proxyResult;
        }

        #endregion

        #region CreerBeneficiaireDAS2
        /// <summary>
        /// Proxy method to call service method CreerBeneficiaireDAS2.
        /// </summary>
        /// <param name="beneficiaire"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult CreerBeneficiaireDAS2(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2 beneficiaire)
        {
            // Same shape as EnregistrerBeneficiaireDAS2, but the operation name
            // "CreerBeneficiaireDAS2" sent to CallMethod selects a different service operation for
            // the same argument type.
            this.BeforeCall("CreerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                // Each failed attempt raises the count by one before OnExceptionCall decides
                // whether the create request is sent again.
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __beneficiaire = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(beneficiaire, typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "CreerBeneficiaireDAS2", __beneficiaire);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Paired with BeforeCall by the same literal operation name.
                this.AfterCall("CreerBeneficiaireDAS2");
            }
            return __proxyResult;
        }

        #endregion

        #region CreerListeBeneficiaireDAS2
        /// <summary>
        /// Proxy method to call service method CreerListeBeneficiaireDAS2.
        /// </summary>
        /// <param name="listeBeneficiaire"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult CreerListeBeneficiaireDAS2(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> listeBeneficiaire)
        {
            // Sends the whole list as one parameter, so the service receives every beneficiary in
            // a single call rather than one call per item.
            this.BeforeCall("CreerListeBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                // The count covers attempts of the whole list call: one failure gives 0, two
                // failures give 0 then 1.
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __listeBeneficiaire = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeBeneficiaire, typeof(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "CreerListeBeneficiaireDAS2", __listeBeneficiaire);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Runs once after the last attempt, not once per list item or per retry.
                this.AfterCall("CreerListeBeneficiaireDAS2");
            }
            return __proxyResult;
        }

        #endregion

        #region InitialiserBeneficiaireDAS2DossierEngagement
        /// <summary>
        /// Proxy method to call service method InitialiserBeneficiaireDAS2DossierEngagement.
        /// </summary>
        /// <param name="compteId"></param>
        /// <param name="dossierId"></param>
        /// <param name="anneeDeclarationDAS2"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> InitialiserBeneficiaireDAS2DossierEngagement(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Guid compteId)
        {
            // Unlike the other create and save calls, this one returns
            // BusinessResult<BeneficiaireDAS2>, so the cast below targets the generic type.
            this.BeforeCall("InitialiserBeneficiaireDAS2DossierEngagement");
            global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __anneeDeclarationDAS2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Order sent to CallMethod: dossierId, anneeDeclarationDAS2, compteId,
                        // matching the method signature even though the XML documentation above
                        // lists compteId first.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __compteId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "InitialiserBeneficiaireDAS2DossierEngagement", __dossierId, __anneeDeclarationDAS2, __compteId);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Uses the same literal as BeforeCall, so the notifications are paired by
                // operation name.
                this.AfterCall("InitialiserBeneficiaireDAS2DossierEngagement");
            }
            return __proxyResult;
        }

        #endregion

        #region ChargerListeCompteBeneficiaire
        /// <summary>
        /// Proxy method to call service method ChargerListeCompteBeneficiaire.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="intervalleCompte"></param>
        /// <param name="exerciceId"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteBeneficiaire(global::System.Guid dossierId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervalleCompte, global::System.Nullable<global::System.Guid> exerciceId)
        {
            // The call still targets IBeneficiaireDAS2Service, although its payload is a list of
            // Compte from the general accounting parameters rather than a DAS2 type.
            this.BeforeCall("ChargerListeCompteBeneficiaire");
            global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // intervalleCompte is wrapped together with its declared IntervalleCompte
                        // type, so a null value still carries that type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __intervalleCompte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(intervalleCompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Boxing a Nullable<Guid> with no value yields a null reference. For
                        // exerciceId = null, the parameter therefore holds null, while
                        // typeof(Nullable<Guid>) still records the declared type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __exerciceId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(global::System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "ChargerListeCompteBeneficiaire", __dossierId, __intervalleCompte, __exerciceId);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                // Runs once per call, after success or while a declined exception is being
                // rethrown.
                this.AfterCall("ChargerListeCompteBeneficiaire");
            }
            return __proxyResult;
        }

        #endregion

        #region ChargerListeBeneficiaireDAS2
        /// <summary>
        /// Proxy method to call service method ChargerListeBeneficiaireDAS2.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="anneeDeclarationDAS2"></param>
        /// <param name="sontHonorairesCharges"></param>
        /// <returns>IBeneficiaireDAS2Service method return value</returns>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2>> ChargerListeBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, bool sontHonorairesCharges)
        {
            // Before and after the call, BeforeCall and AfterCall receive the literal
            // "ChargerListeBeneficiaireDAS2", and the same string selects the service operation in
            // CallMethod.
            this.BeforeCall("ChargerListeBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2>> __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        // Build call parameters
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __anneeDeclarationDAS2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(anneeDeclarationDAS2, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The flag sontHonorairesCharges is sent third, after dossierId and
                        // anneeDeclarationDAS2, each with its declared type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter __sontHonorairesCharges = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(sontHonorairesCharges, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Call method on service
                        __proxyResult = (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IBeneficiaireDAS2Service), "ChargerListeBeneficiaireDAS2", __dossierId, __anneeDeclarationDAS2, __sontHonorairesCharges);
                        // Service method has succeeded
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // If exception is not handled, propagate it
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                        // Otherwise, retry call
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeBeneficiaireDAS2");
            }
            // Reached only through the break after a successful cast; any failure that
            // OnExceptionCall declines leaves through the rethrow instead.
            return __proxyResult;
        }

        #endregion
    }
    #endregion

    #endregion
}
