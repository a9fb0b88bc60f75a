/*
 * Client-side implementation of IModeReglementCaisseService. Each of its six interface methods
 * wraps its arguments in SingleChannelCallParameter objects and passes them, with the interface
 * type and the method name as a string, to the inherited CallMethod. It then casts the returned
 * object to the declared BusinessResult type. Every method runs the same sequence: BeforeCall with
 * the method name, a retry loop around the packing and the call, and AfterCall in a finally block.
 * The inherited OnExceptionCall decides whether to retry; it sees each exception together with the
 * number of failed attempts so far for that call. No fields are declared here, so any state shared
 * between calls lives in SingleChannelProxyBase and the objects handed to the constructor.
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
    /// Defines the <see cref="IModeReglementCaisseService_Proxy" />
    /// </summary>
    public class IModeReglementCaisseService_Proxy : SingleChannelProxyBase, IModeReglementCaisseService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IModeReglementCaisseService_Proxy"/> class.
        /// </summary>
        /// <param name="caller">The <see cref="SingleChannelCaller"/></param>
        /// <param name="serviceProvider">The <see cref="ServiceProvider"/></param>
        /// <param name="clientContext">The <see cref="ClientContextBase"/></param>
        public IModeReglementCaisseService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        #region IModeReglementCaisseService Members

        /// <summary>
        /// The ChargerListeModeReglementCaisse
        /// </summary>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="caisseId">The caisseId <see cref="Guid"/></param>
        /// <param name="dateReleve">The dateReleve <see cref="DateTime"/></param>
        /// <param name="estActif">The estActif <see cref="bool?"/></param>
        /// <param name="niveauContenu">The niveauContenu <see cref="NiveauContenuModeReglementCaisse"/></param>
        /// <returns>The <see cref="BusinessResult{IList{ModeReglementCaisse}}"/></returns>
        public virtual BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCaisse(int domaineId, System.Guid dossierId, System.Guid caisseId, System.DateTime dateReleve, Nullable<bool> estActif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse niveauContenu)
        {
            // BeforeCall sits outside the try. If it throws, AfterCall is never reached for this
            // call. Once it returns, the finally below runs AfterCall exactly once, however many
            // attempts follow.
            this.BeforeCall("ChargerListeModeReglementCaisse");
            try {
                // Counts failed attempts for this call only. It starts at 0, so OnExceptionCall
                // sees the first failure as attempt 0 and the second as 1.
                int attempt = 0;
                // The loop has no exit condition of its own. It ends only by returning a result or
                // by rethrowing, so the number of retries rests entirely on what OnExceptionCall
                // answers.
                while (true) {
                    try {
                        // The parameters are rebuilt on every attempt from method arguments that
                        // are never reassigned, so a retry sends the same arguments as the first
                        // try. Each carries its declared type explicitly instead of taking it from
                        // the value, and all use the None modifier; none of these parameters is
                        // ref or out.
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(caisseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(dateReleve, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        // The type is given as typeof(Nullable<bool>) because, when estActif has
                        // no value, the boxed null carries no runtime type to read it from.
                        SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(estActif, typeof(Nullable<bool>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_5 = new SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse), SingleChannelCallParameterModifier.None);
                        // The target method is named by a string, so renaming the interface member
                        // without updating this literal still compiles. The parameters must follow
                        // the signature order. If CallMethod returns an object of another type,
                        // the cast throws InvalidCastException inside the try, and that goes
                        // through the same retry decision as any other exception.
                        BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> caller_result = ((BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>>)(this.CallMethod(typeof(IModeReglementCaisseService), "ChargerListeModeReglementCaisse", parameter_0, parameter_1, parameter_2, parameter_3, parameter_4, parameter_5)));
                        return caller_result;
                    } catch (System.Exception e) {
                        // Every exception type is caught here. When OnExceptionCall returns true,
                        // the counter advances and the whole attempt repeats, including rebuilding
                        // the parameters.
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, and the finally block still runs AfterCall on the way out.
                            throw;
                        }
                    }
                }
            } finally {
                // Runs both after a successful return and after the final rethrow, once per call
                // rather than once per attempt.
                this.AfterCall("ChargerListeModeReglementCaisse");
            }
        }

        /// <summary>
        /// The EnregistrerModeReglementCaisse
        /// </summary>
        /// <param name="listeAjout">The listeAjout <see cref="IList{ModeReglementCaisse}"/></param>
        /// <param name="listeModif">The listeModif <see cref="IList{ModeReglementCaisse}"/></param>
        /// <param name="ajoutModeActive">The ajoutModeActive <see cref="bool"/></param>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="caisseId">The caisseId <see cref="Guid"/></param>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <param name="deviseParDefaut">The deviseParDefaut <see cref="string"/></param>
        /// <returns>The <see cref="BusinessResult"/></returns>
        public virtual BusinessResult EnregistrerModeReglementCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse> listeModif, bool ajoutModeActive, System.Guid dossierId, System.Guid caisseId, int domaineId, string deviseParDefaut)
        {
            // Same bracket-and-retry sequence as the loading method above, here around a save that
            // takes seven arguments.
            this.BeforeCall("EnregistrerModeReglementCaisse");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        // listeAjout and listeModif share one type, so swapping their order would
                        // still compile. Only their position keeps them apart, and it must match
                        // the signature: additions first, then modifications.
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(listeAjout, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(listeModif, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(ajoutModeActive, typeof(bool), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(caisseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_5 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // deviseParDefaut is a string and nothing here stops it being null. Its
                        // declared type travels with it, so a null still has a known type.
                        SingleChannelCallParameter parameter_6 = new SingleChannelCallParameter(deviseParDefaut, typeof(string), SingleChannelCallParameterModifier.None);
                        // The result is the non-generic BusinessResult, unlike the loading
                        // methods, which return their list inside BusinessResult<T>.
                        BusinessResult caller_result = ((BusinessResult)(this.CallMethod(typeof(IModeReglementCaisseService), "EnregistrerModeReglementCaisse", parameter_0, parameter_1, parameter_2, parameter_3, parameter_4, parameter_5, parameter_6)));
                        return caller_result;
                    } catch (System.Exception e) {
                        // An accepted failure makes the next attempt resend the whole save with
                        // the same lists, flag and identifiers.
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                // AfterCall receives the same literal name passed to BeforeCall, so both strings
                // must change together if the method is renamed.
                this.AfterCall("EnregistrerModeReglementCaisse");
            }
        }

        /// <summary>
        /// The ChargerListeModeReglementCoffreAvecCaisse
        /// </summary>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="coffreAssocieId">The coffreAssocieId <see cref="Guid"/></param>
        /// <param name="dateReleve">The dateReleve <see cref="DateTime"/></param>
        /// <param name="niveauContenu">The niveauContenu <see cref="NiveauContenuModeReglementCaisse"/></param>
        /// <param name="avecCaisse">The avecCaisse <see cref="bool"/></param>
        /// <returns>The <see cref="BusinessResult{IList{ModeReglementCaisse}}"/></returns>
        public virtual BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCoffreAvecCaisse(int domaineId, System.Guid dossierId, System.Guid coffreAssocieId, System.DateTime dateReleve, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse niveauContenu, bool avecCaisse)
        {
            // Follows the ChargerListeModeReglementCaisse pattern but targets coffreAssocieId
            // instead of a caisse. It has no estActif filter and adds avecCaisse as its last
            // parameter.
            this.BeforeCall("ChargerListeModeReglementCoffreAvecCaisse");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // coffreAssocieId takes the third position, the slot that caisseId holds
                        // in ChargerListeModeReglementCaisse.
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(coffreAssocieId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(dateReleve, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse), SingleChannelCallParameterModifier.None);
                        // avecCaisse is a plain bool, so unlike estActif it always carries a
                        // value.
                        SingleChannelCallParameter parameter_5 = new SingleChannelCallParameter(avecCaisse, typeof(bool), SingleChannelCallParameterModifier.None);
                        // This name string differs from the one in ChargerListeModeReglementCoffre
                        // only by its suffix. Copying one block into the other means changing the
                        // string, the parameter count and the order together.
                        BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> caller_result = ((BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>>)(this.CallMethod(typeof(IModeReglementCaisseService), "ChargerListeModeReglementCoffreAvecCaisse", parameter_0, parameter_1, parameter_2, parameter_3, parameter_4, parameter_5)));
                        return caller_result;
                    } catch (System.Exception e) {
                        // The retry path matches the other methods. Because attempt is local, each
                        // call starts counting from zero again.
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            throw;
                        }
                    }
                }
            } finally {
                // The name passed here must be the same literal as in BeforeCall so that both
                // hooks refer to one call.
                this.AfterCall("ChargerListeModeReglementCoffreAvecCaisse");
            }
        }

        /// <summary>
        /// The ChargerListeModeReglementCoffre
        /// </summary>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="coffreAssocieId">The coffreAssocieId <see cref="Guid"/></param>
        /// <param name="dateReleve">The dateReleve <see cref="DateTime"/></param>
        /// <param name="niveauContenu">The niveauContenu <see cref="NiveauContenuModeReglementCaisse"/></param>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <returns>The <see cref="BusinessResult{IList{ModeReglementCaisse}}"/></returns>
        public virtual BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCoffre(System.Guid dossierId, System.Guid coffreAssocieId, System.DateTime dateReleve, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse niveauContenu, int domaineId)
        {
            // Takes five arguments with dossierId first and domaineId last, whereas the other
            // loading methods in this class put domaineId first.
            this.BeforeCall("ChargerListeModeReglementCoffre");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        // parameter_0 is dossierId here because the packing follows this method's
                        // own signature, not that of its siblings.
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(coffreAssocieId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(dateReleve, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // The result has the same generic type as the other loading methods, so a
                        // wrong name string still passes the cast as long as the target returns
                        // that type.
                        BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> caller_result = ((BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>>)(this.CallMethod(typeof(IModeReglementCaisseService), "ChargerListeModeReglementCoffre", parameter_0, parameter_1, parameter_2, parameter_3, parameter_4)));
                        return caller_result;
                    } catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            // Rethrown once OnExceptionCall declines another attempt.
                            throw;
                        }
                    }
                }
            } finally {
                this.AfterCall("ChargerListeModeReglementCoffre");
            }
        }

        /// <summary>
        /// The SupprimerModeReglementCaisse
        /// </summary>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="modeReglementId">The modeReglementId <see cref="Guid"/></param>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <returns>The <see cref="BusinessResult"/></returns>
        public virtual BusinessResult SupprimerModeReglementCaisse(System.Guid dossierId, System.Guid modeReglementId, int domaineId)
        {
            // Sends three arguments: the dossier, a single modeReglementId and the domain. The
            // list variant below takes caisse identifiers instead.
            this.BeforeCall("SupprimerModeReglementCaisse");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(modeReglementId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // Returns the non-generic BusinessResult, like the other write operations
                        // in this class.
                        BusinessResult caller_result = ((BusinessResult)(this.CallMethod(typeof(IModeReglementCaisseService), "SupprimerModeReglementCaisse", parameter_0, parameter_1, parameter_2)));
                        return caller_result;
                    } catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attempt)) {
                            attempt++;
                        } else {
                            // Rethrown with its original stack trace after OnExceptionCall
                            // declines to retry.
                            throw;
                        }
                    }
                }
            } finally {
                this.AfterCall("SupprimerModeReglementCaisse");
            }
        }

        /// <summary>
        /// The SupprimerListeModeReglementCaisseParListeCaisse
        /// </summary>
        /// <param name="dossierId">The dossierId <see cref="Guid"/></param>
        /// <param name="listeCaisseId">The listeCaisseId <see cref="IEnumerable{Guid}"/></param>
        /// <param name="domaineId">The domaineId <see cref="int"/></param>
        /// <returns>The <see cref="BusinessResult"/></returns>
        public virtual BusinessResult SupprimerListeModeReglementCaisseParListeCaisse(System.Guid dossierId, System.Collections.Generic.IEnumerable<System.Guid> listeCaisseId, int domaineId)
        {
            // Same sequence as SupprimerModeReglementCaisse, but it carries a collection of caisse
            // identifiers in the second position.
            this.BeforeCall("SupprimerListeModeReglementCaisseParListeCaisse");
            try {
                int attempt = 0;
                while (true) {
                    try {
                        SingleChannelCallParameter parameter_0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // listeCaisseId is declared as IEnumerable<Guid>, not IList. The same
                        // sequence object is handed over again on each attempt, so a lazily
                        // evaluated sequence is passed as is rather than as a snapshot.
                        SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(listeCaisseId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // The declared type passed above matches the IEnumerable<Guid> in the
                        // signature, not the concrete type of the object the caller supplies.
                        BusinessResult caller_result = ((BusinessResult)(this.CallMethod(typeof(IModeReglementCaisseService), "SupprimerListeModeReglementCaisseParListeCaisse", parameter_0, parameter_1, parameter_2)));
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
                // Runs once whether the call returns or fails.
                this.AfterCall("SupprimerListeModeReglementCaisseParListeCaisse");
            }
        }
        #endregion
    }
}
