/*
 * Forwards each IDAS2Service call to the operation of the same name on InnerInterface, the
 * IDAS2ServiceDynamic_ForWCF channel supplied by the ServiceProxyBase base class, which also
 * receives the constructor's four arguments unchanged. Every method follows one fixed cycle:
 * BeforeCall with the operation name, a loop that invokes the inner operation and leaves on the
 * first success, and AfterCall with the same name in a finally block. A thrown exception goes to
 * OnExceptionCall together with a failure count that starts at 0. A true answer sends the loop
 * round for another attempt with the same arguments, and a false answer rethrows the original
 * exception. The BusinessResult from the inner call is returned as it is, without inspection here.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    #region Proxy adapter

    #region DAS2ServiceDynamic_ForWCF_Adapter
    // Type adapter class for call to WCF service.
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class DAS2ServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IDAS2ServiceDynamic_ForWCF>, global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.IDAS2Service
    {
        #region Proxy adapter Constructor
        /// <summary>
        /// Constructor
        /// </summary>
		/// <param name="endpointConfigurationName">EndpointConfigurationName</param>
		/// <param name="wcfFileConfig">WCF file configuration</param>
        /// <param name="context">Client context</param>
        /// <param name="serviceProvider">Service provider</param>
        public DAS2ServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
        #endregion

        #region ChargerDeclarationDAS2
        /// <summary>
        /// Passes dossierId, anneeDeclarationDAS2 and sontBeneficiairesCharges through unchanged
        /// and in the order the inner interface declares them.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> ChargerDeclarationDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, bool sontBeneficiairesCharges)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor the
            // AfterCall in the finally block runs.
            this.BeforeCall("ChargerDeclarationDAS2");
            // Has no initial value; the compiler accepts the return below because the only way out
            // of the loop that reaches it is the break after a successful assignment.
            global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> __proxyResult;
            try
            {
                // Counts failed attempts for this call only. Because of the post-increment,
                // OnExceptionCall sees 0 on the first failure, 1 on the second, and so on.
                int exceptionCounter = 0;
                // This method sets no attempt limit, so whether to stop retrying is decided only
                // by OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Each retry sends the same argument values again.
                        __proxyResult = this.InnerInterface.ChargerDeclarationDAS2(dossierId, anneeDeclarationDAS2, sontBeneficiairesCharges);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // The bare throw rethrows the caught exception with its original stack
                        // trace instead of wrapping it.
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, not once per attempt, both after a success and while
                // a rethrown failure is leaving the method.
                this.AfterCall("ChargerDeclarationDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region ChargerListeDeclarationDAS2
        /// <summary>
        /// Uses the same cycle as ChargerDeclarationDAS2, but sends only dossierId and the flag,
        /// with no year, and gets back a list wrapped in BusinessResult.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2>> ChargerListeDeclarationDAS2(global::System.Guid dossierId, bool sontBeneficiairesCharges)
        {
            this.BeforeCall("ChargerListeDeclarationDAS2");
            global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2>> __proxyResult;
            try
            {
                // The counter is local, so each call starts again from 0 no matter how earlier
                // calls failed.
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.ChargerListeDeclarationDAS2(dossierId, sontBeneficiairesCharges);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                // Passes the same literal as BeforeCall, so both notifications carry one operation
                // name.
                this.AfterCall("ChargerListeDeclarationDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region CreerDeclarationDAS2
        /// <summary>
        /// Forwards only dossierId and anneeDeclarationDAS2. When OnExceptionCall returns true, the
        /// create request is issued again with the same two values.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> CreerDeclarationDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2)
        {
            this.BeforeCall("CreerDeclarationDAS2");
            global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.DeclarationDAS2> __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.CreerDeclarationDAS2(dossierId, anneeDeclarationDAS2);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerDeclarationDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region RecalculerDeclarationDAS2
        /// <summary>
        /// Returns a non-generic BusinessResult, so the caller gets the outcome of the call without
        /// a payload.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult RecalculerDeclarationDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2)
        {
            this.BeforeCall("RecalculerDeclarationDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.RecalculerDeclarationDAS2(dossierId, anneeDeclarationDAS2);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        // When this returns true, control falls back to the while, and the next
                        // attempt passes a counter one higher.
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RecalculerDeclarationDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region RecalculerBeneficiaireDAS2
        /// <summary>
        /// Forwards four arguments, including the modeCompta enumeration value, in the order the
        /// inner interface declares them.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult RecalculerBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Guid compteId, global::Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite modeCompta)
        {
            this.BeforeCall("RecalculerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.RecalculerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, modeCompta);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RecalculerBeneficiaireDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region SupprimerBeneficiaireDAS2
        /// <summary>
        /// Forwards dossierId, anneeDeclarationDAS2 and compteId unchanged. A handled failure
        /// repeats the whole call with these values.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult SupprimerBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Guid compteId)
        {
            this.BeforeCall("SupprimerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.SupprimerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerBeneficiaireDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region EnregistrerBeneficiaireDAS2
        /// <summary>
        /// Every attempt receives the same beneficiaireDAS2 reference, because this method makes no
        /// copy of it.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerBeneficiaireDAS2(global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2 beneficiaireDAS2)
        {
            this.BeforeCall("EnregistrerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.EnregistrerBeneficiaireDAS2(beneficiaireDAS2);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerBeneficiaireDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region InitialiserEtCreerBeneficiaireDAS2
        /// <summary>
        /// Takes the same four arguments as RecalculerBeneficiaireDAS2 and forwards them in the
        /// same order.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult InitialiserEtCreerBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Guid compteId, global::Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite modeCompta)
        {
            this.BeforeCall("InitialiserEtCreerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.InitialiserEtCreerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, modeCompta);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserEtCreerBeneficiaireDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region ObtenirModeTenueComptabilite
        /// <summary>
        /// The payload is a nullable ModeTenueComptabilite, so a returned BusinessResult can still
        /// carry no mode, and callers need to check HasValue before using it.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>> ObtenirModeTenueComptabilite(global::System.Guid dossierId)
        {
            this.BeforeCall("ObtenirModeTenueComptabilite");
            global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.ModeTenueComptabilite>> __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.ObtenirModeTenueComptabilite(dossierId);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirModeTenueComptabilite");
            }
            return __proxyResult;
        }
        #endregion

        #region ChargerBeneficiaireDAS2
        /// <summary>
        /// The flag here is sontHonorairesCharges, not sontBeneficiairesCharges as in the
        /// declaration loaders, and it is forwarded unchanged.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> ChargerBeneficiaireDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2, global::System.Guid compteId, bool sontHonorairesCharges)
        {
            this.BeforeCall("ChargerBeneficiaireDAS2");
            global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Editions.DAS2.BeneficiaireDAS2> __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.ChargerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, sontHonorairesCharges);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerBeneficiaireDAS2");
            }
            return __proxyResult;
        }
        #endregion

        #region TransfererDeclarationDAS2
        /// <summary>
        /// Only the BusinessResult from the inner call comes back. An exception that
        /// OnExceptionCall declines reaches the caller after AfterCall has run.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult TransfererDeclarationDAS2(global::System.Guid dossierId, int anneeDeclarationDAS2)
        {
            this.BeforeCall("TransfererDeclarationDAS2");
            global::Lanlavik.Data.BusinessResult __proxyResult;
            try
            {
                int exceptionCounter = 0;
                while (true)
                {
                    try
                    {
                        __proxyResult = this.InnerInterface.TransfererDeclarationDAS2(dossierId, anneeDeclarationDAS2);
                        break;
                    }
                    catch (global::System.Exception __proxyException)
                    {
                        if (!this.OnExceptionCall(__proxyException, exceptionCounter++)) throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("TransfererDeclarationDAS2");
            }
            return __proxyResult;
        }
        #endregion
    }
    #endregion

    #endregion
}
