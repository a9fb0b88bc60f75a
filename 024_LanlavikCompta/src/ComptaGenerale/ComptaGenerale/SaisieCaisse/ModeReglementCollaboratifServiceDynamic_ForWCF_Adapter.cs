/*
 * Implements IModeReglementCollaboratifService by forwarding each call to InnerInterface, exposed
 * by ServiceProxyBase<IModeReglementCollaboratifServiceDynamic_ForWCF>. The arguments pass
 * straight through instead of being packed into call parameters. The constructor only hands the
 * endpoint configuration name, the configuration file, the client context and the service provider
 * to the base class. Each of the three methods is bracketed by BeforeCall and AfterCall and
 * retries through OnExceptionCall in the same loop as the single-channel proxies. Because both
 * classes implement the same interface, either can serve a caller typed against it.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.Entities;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Defines the <see cref="ModeReglementCollaboratifServiceDynamic_ForWCF_Adapter" />
    /// </summary>
    public class ModeReglementCollaboratifServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IModeReglementCollaboratifServiceDynamic_ForWCF>, IModeReglementCollaboratifService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModeReglementCollaboratifServiceDynamic_ForWCF_Adapter"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The <see cref="string"/></param>
        /// <param name="wcfFileConfig">The <see cref="string"/></param>
        /// <param name="context">The <see cref="ClientContextBase"/></param>
        /// <param name="serviceProvider">The <see cref="ServiceProvider"/></param>
        public ModeReglementCollaboratifServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IModeReglementCollaboratifService Members

        /// <summary>
        /// The EnregistrerModeReglement
        /// </summary>
        /// <param name="listeAjout">The listeAjout <see cref="IList{ModeReglementCollaboratif}"/></param>
        /// <param name="listeModif">The listeModif <see cref="IList{ModeReglementCollaboratif}"/></param>
        /// <param name="listeSuppr">The listeSuppr <see cref="IList{ModeReglementCollaboratif}"/></param>
        /// <returns>The <see cref="BusinessResult"/></returns>
        public virtual BusinessResult EnregistrerModeReglement(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeSuppr)
        {
            // BeforeCall runs before the try, so a failure there skips AfterCall.
            this.BeforeCall("EnregistrerModeReglement");
            try {
                // Counts failed attempts for this call, starting from zero.
                int attempt = 0;
                while (true) {
                    try {
                        // Arguments reach InnerInterface unchanged and in the same order. The
                        // compiler checks this call against the interface, unlike the string-named
                        // calls in the proxies.
                        BusinessResult result = ((BusinessResult)(this.InnerInterface.EnregistrerModeReglement(listeAjout, listeModif, listeSuppr)));
                        return result;
                    } catch (Exception exceptionCall) {
                        // Any exception, including one from InnerInterface itself, goes to
                        // OnExceptionCall. A true answer repeats the forwarded call with the same
                        // arguments.
                        if (this.OnExceptionCall(exceptionCall, attempt)) {
                            attempt++;
                        } else {
                            // Rethrows with the original stack trace when no further attempt is
                            // allowed.
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once per call, after the last attempt.
                this.AfterCall("EnregistrerModeReglement");
            }
        }

        /// <summary>
        /// The ChargerListeModeReglement
        /// </summary>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <param name="deviseParDefaut">The deviseParDefaut <see cref="string"/></param>
        /// <returns>The <see cref="BusinessResult{IList{ModeReglementCollaboratif}}"/></returns>
        public virtual BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>> ChargerListeModeReglement(System.Guid dossierId, int domaineId, string deviseParDefaut)
        {
            // Same forwarding sequence, for the loading operation.
            this.BeforeCall("ChargerListeModeReglement");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        // The result of InnerInterface is cast to the declared generic result
                        // before it is returned.
                        BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>> result = ((BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>>)(this.InnerInterface.ChargerListeModeReglement(dossierId, domaineId, deviseParDefaut)));
                        return result;
                    } catch (Exception exceptionCall) {
                        // A retry calls InnerInterface again with the same dossierId, domaineId
                        // and deviseParDefaut.
                        if (this.OnExceptionCall(exceptionCall, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once, whether the method returns or rethrows.
                this.AfterCall("ChargerListeModeReglement");
            }
        }

        /// <summary>
        /// The EnregistrerTauxChange
        /// </summary>
        /// <param name="tauxChangeModeReglement">The tauxChangeModeReglement <see cref="TauxChangeModeReglement"/></param>
        /// <returns>The <see cref="BusinessResult"/></returns>
        public virtual BusinessResult EnregistrerTauxChange(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.TauxChangeModeReglement tauxChangeModeReglement)
        {
            // Single-argument forwarding, with the same bracket and retry loop.
            this.BeforeCall("EnregistrerTauxChange");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        // The tauxChangeModeReglement reference is passed through as received.
                        BusinessResult result = ((BusinessResult)(this.InnerInterface.EnregistrerTauxChange(tauxChangeModeReglement)));
                        return result;
                    } catch (Exception exceptionCall) {
                        // Each accepted failure increments attempt before the next try.
                        if (this.OnExceptionCall(exceptionCall, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once per call, after success or after the final rethrow.
                this.AfterCall("EnregistrerTauxChange");
            }
        }
        #endregion
    }
}
