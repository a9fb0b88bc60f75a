/*
 * Client-side implementation of IModeReglementCollaboratifService, built the same way as the
 * caisse proxy. Each of its three methods wraps its arguments in SingleChannelCallParameter
 * objects and passes them, with the interface type and the method name as a string, to CallMethod.
 * It then casts the returned object to the declared result type. BeforeCall and AfterCall bracket
 * every call, and a retry loop asks OnExceptionCall, given the number of failed attempts so far,
 * whether to try again or rethrow.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.Entities;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Defines the <see cref="IModeReglementCollaboratifService_Proxy" />
    /// </summary>
    public class IModeReglementCollaboratifService_Proxy : SingleChannelProxyBase, IModeReglementCollaboratifService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IModeReglementCollaboratifService_Proxy"/> class.
        /// </summary>
        /// <param name="caller">The <see cref="SingleChannelCaller"/></param>
        /// <param name="serviceProvider">The <see cref="ServiceProvider"/></param>
        /// <param name="clientContext">The <see cref="ClientContextBase"/></param>
        public IModeReglementCollaboratifService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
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
            // BeforeCall is outside the try, so AfterCall only runs for calls whose BeforeCall
            // completed.
            this.BeforeCall("EnregistrerModeReglement");
            try {
                // The counter is local to this call, so each new call starts again at attempt 0.
                int attempt = 0;
                while (true) {
                    try {
                        // The three lists share one type and are distinguished only by position:
                        // listeAjout, listeModif, then listeSuppr, as in the method signature.
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(listeAjout, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(listeModif, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(listeSuppr, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>), SingleChannelCallParameterModifier.None);
                        // The method is named by a string literal that the compiler does not check
                        // against IModeReglementCollaboratifService, and the cast throws inside
                        // the try if the result has another type.
                        BusinessResult caller_result = ((BusinessResult)(this.CallMethod(typeof(IModeReglementCollaboratifService), "EnregistrerModeReglement", parameter_0, parameter_1, parameter_2)));
                        return caller_result;
                    } catch (System.Exception e) {
                        // Retries rebuild all three parameters from the same list references and
                        // repeat the whole call.
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            // Rethrows with the original stack trace once OnExceptionCall returns
                            // false.
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once per call, after the last attempt, whether it succeeded or failed.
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
            // Loading counterpart of EnregistrerModeReglement, using the same retry sequence.
            this.BeforeCall("ChargerListeModeReglement");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // deviseParDefaut may be null, and its declared string type is sent with
                        // it regardless.
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(deviseParDefaut, typeof(string), SingleChannelCallParameterModifier.None);
                        // The result is BusinessResult<T> wrapping the list, unlike the two write
                        // methods, which return the non-generic BusinessResult.
                        BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>> caller_result = ((BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>>)(this.CallMethod(typeof(IModeReglementCollaboratifService), "ChargerListeModeReglement", parameter_0, parameter_1, parameter_2)));
                        return caller_result;
                    } catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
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
            // The only method here that takes a single argument.
            this.BeforeCall("EnregistrerTauxChange");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        // The whole TauxChangeModeReglement object goes as one parameter, with its
                        // declared type.
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(tauxChangeModeReglement, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.TauxChangeModeReglement), SingleChannelCallParameterModifier.None);
                        BusinessResult caller_result = ((BusinessResult)(this.CallMethod(typeof(IModeReglementCollaboratifService), "EnregistrerTauxChange", parameter_0)));
                        return caller_result;
                    } catch (System.Exception e) {
                        // An accepted failure resends the same object reference on the next
                        // attempt.
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                // Runs once per call, whatever the outcome.
                this.AfterCall("EnregistrerTauxChange");
            }
        }
        #endregion
    }
}
