/*
 * Client-side proxies that forward calls for quantity models and quantities to a remote service
 * and retry failed attempts. Each public method calls BeforeCall, then loops over attempts, and
 * always calls AfterCall once, in a finally block. IModeleQuantiteService_Proxy wraps each
 * argument in a SingleChannelCallParameter and dispatches through CallMethod using the method name
 * as a string. QuantiteServiceDynamic_ForWCF_Adapter calls the matching member on the base class's
 * InnerInterface directly. In both classes the inherited OnExceptionCall receives each exception
 * with the count of earlier failed attempts and decides whether to try again or rethrow.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Sends each IModeleQuantiteService call through the inherited CallMethod instead of a typed
    /// channel. Every operation follows the same BeforeCall, retry loop, AfterCall pattern as the
    /// adapter class below. A new operation must copy that pattern and pass a method name string
    /// that matches the interface member exactly.
    /// </summary>
    public class IModeleQuantiteService_Proxy : SingleChannelProxyBase, IModeleQuantiteService, IServiceBase
    {
        /// <summary>
        /// Passes the caller, service provider and client context to SingleChannelProxyBase without
        /// changes. This class keeps no state of its own.
        /// </summary>
        public IModeleQuantiteService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Takes a dossier id and an exercice id and returns whatever the remote
        /// ChargerListeModeleSaisieQuantite returns, cast to
        /// BusinessResult&lt;List&lt;ModeleQuantite&gt;&gt;.
        /// </summary>
        public virtual BusinessResult<List<ModeleQuantite>> ChargerListeModeleSaisieQuantite(Guid dossierId, Guid exerciceId)
        {
            // Runs once per public call, before any attempt, so retries do not trigger it again.
            this.BeforeCall("ChargerListeModeleSaisieQuantite");
            // Counts failed attempts. The first failure reports 0 to OnExceptionCall, the second
            // reports 1, and so on.
            int num = 0;
            BusinessResult<List<ModeleQuantite>> result;
            try
            {
                // Leaves the loop only through the break after a successful call or through the
                // rethrow. That is why result is always assigned when execution reaches the
                // return.
                while (true)
                {
                    try
                    {
                        // Builds each parameter from its value, its declared type and the None
                        // modifier. Parameters are built inside the try, so they are rebuilt on
                        // every attempt.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The cast sits inside the try. If CallMethod returns an object of another
                        // type, the InvalidCastException is passed to OnExceptionCall like a
                        // transport failure.
                        result = (BusinessResult<List<ModeleQuantite>>) this.CallMethod(typeof(IModeleQuantiteService), "ChargerListeModeleSaisieQuantite", new SingleChannelCallParameter[] { parameter, parameter2 });
                        break;
                    }
                    catch (Exception exception)
                    {
                        // A false result ends the retries. For example, if OnExceptionCall returns
                        // true for counts 0 and 1 and the third attempt succeeds, num ends at 2
                        // and the result is returned normally.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            // A bare throw rethrows the original exception with its stack trace,
                            // so the caller sees the real failure rather than a wrapper.
                            throw;
                        }
                        // Incremented only after a failure that will be retried, so the next call
                        // to OnExceptionCall sees one more prior failure.
                        num++;
                    }
                }
            }
            finally
            {
                // Runs exactly once whether the call succeeds, is retried several times, or ends
                // in a rethrown exception.
                this.AfterCall("ChargerListeModeleSaisieQuantite");
            }
            return result;
        }

        /// <summary>
        /// Same flow as the method above, with a single dossier id parameter and the method name
        /// ChargerListeModeleQuantiteFusionEtalon.
        /// </summary>
        public virtual BusinessResult<List<ModeleQuantite>> ChargerListeModeleQuantiteFusionEtalon(Guid dossierId)
        {
            this.BeforeCall("ChargerListeModeleQuantiteFusionEtalon");
            int num = 0;
            BusinessResult<List<ModeleQuantite>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The one-element array must follow the order of the interface method's
                        // parameters, because CallMethod receives them by position.
                        result = (BusinessResult<List<ModeleQuantite>>) this.CallMethod(typeof(IModeleQuantiteService), "ChargerListeModeleQuantiteFusionEtalon", new SingleChannelCallParameter[] { parameter });
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeModeleQuantiteFusionEtalon");
            }
            return result;
        }

        /// <summary>
        /// Sends three lists (added models, modified models, ids to remove) together with the
        /// dossier and exercice ids in a single remote call.
        /// </summary>
        public virtual BusinessResult EnregistrerListeModeleQuantite(Guid dossierId, Guid exerciceId, List<ModeleQuantite> modeleQuantiteAjoutes, List<ModeleQuantite> modeleQuantiteModifies, List<Guid> modeleQuantiteIdSupprimes)
        {
            this.BeforeCall("EnregistrerListeModeleQuantite");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Each list is wrapped with its declared generic type,
                        // List<ModeleQuantite> or List<Guid>, rather than a type read from the
                        // value. That type is still known when the list passed in is null.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(modeleQuantiteAjoutes, typeof(List<ModeleQuantite>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(modeleQuantiteModifies, typeof(List<ModeleQuantite>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter5 = new SingleChannelCallParameter(modeleQuantiteIdSupprimes, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
                        // The five parameters must stay in the interface's order. Swapping the
                        // added and modified lists would not fail at compile time, because both
                        // have the same type.
                        result = (BusinessResult) this.CallMethod(typeof(IModeleQuantiteService), "EnregistrerListeModeleQuantite", new SingleChannelCallParameter[] { parameter, parameter2, parameter3, parameter4, parameter5 });
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeModeleQuantite");
            }
            return result;
        }
    }

    /// <summary>
    /// Implements IQuantiteService by forwarding each call to the typed InnerInterface of
    /// ServiceProxyBase&lt;IQuantiteServiceDynamic_ForWCF&gt;. Every operation wraps that call in
    /// the same BeforeCall, retry loop and AfterCall sequence as the proxy above.
    /// </summary>
    public class QuantiteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IQuantiteServiceDynamic_ForWCF>, IQuantiteService, IServiceBase
    {
        /// <summary>
        /// Passes the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider to the base class unchanged.
        /// </summary>
        public QuantiteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// A null domaineId is passed through as null to the inner interface. Whether null means
        /// all domains is decided by the service, not here.
        /// </summary>
        public virtual BusinessResult<List<Quantite>> ChargerListeQuantite(int? domaineId, Guid dossierId, Guid exerciceId)
        {
            // The hook name is the interface method name. BeforeCall and AfterCall must use the
            // same string so that each pair matches.
            base.BeforeCall("ChargerListeQuantite");
            int num = 0;
            BusinessResult<List<Quantite>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on every attempt, not cached before the
                        // loop.
                        result = base.InnerInterface.ChargerListeQuantite(domaineId, dossierId, exerciceId);
                        break;
                    }
                    catch (Exception exception)
                    {
                        // The same retry rule as in the proxy class: OnExceptionCall gets the
                        // exception and the number of failures so far, and false stops the loop.
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the final attempt, whether it succeeded or
                // threw.
                base.AfterCall("ChargerListeQuantite");
            }
            return result;
        }

        /// <summary>
        /// Overload without an exercice id. It reports the same name, SupprimerListeQuantite, to
        /// BeforeCall and AfterCall as the three-argument overload, so those hooks cannot tell the
        /// two apart.
        /// </summary>
        public virtual BusinessResult SupprimerListeQuantite(Guid dossierId, IEnumerable<string> listeASupprimer)
        {
            base.BeforeCall("SupprimerListeQuantite");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // listeASupprimer is handed over unchanged on each attempt.
                        result = base.InnerInterface.SupprimerListeQuantite(dossierId, listeASupprimer);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerListeQuantite");
            }
            return result;
        }

        /// <summary>
        /// Overload that also scopes the deletion to an exercice. Apart from the extra argument,
        /// its control flow is identical to the overload above.
        /// </summary>
        public virtual BusinessResult SupprimerListeQuantite(Guid dossierId, Guid exerciceId, IEnumerable<string> listeASupprimer)
        {
            base.BeforeCall("SupprimerListeQuantite");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.SupprimerListeQuantite(dossierId, exerciceId, listeASupprimer);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerListeQuantite");
            }
            return result;
        }

        /// <summary>
        /// Saves added, modified and removed quantities in one call. The estReportN1 flag is
        /// forwarded as given to the inner interface.
        /// </summary>
        public virtual BusinessResult EnregistrerListeQuantite(Guid dossierId, Guid exerciceId, List<Quantite> quantiteAjoutees, List<Quantite> quantiteModifiees, List<Guid> quantiteIdSupprimees, bool estReportN1)
        {
            base.BeforeCall("EnregistrerListeQuantite");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Argument order matches the inner interface. quantiteAjoutees and
                        // quantiteModifiees have the same type, so swapping them would still
                        // compile.
                        result = base.InnerInterface.EnregistrerListeQuantite(dossierId, exerciceId, quantiteAjoutees, quantiteModifiees, quantiteIdSupprimees, estReportN1);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistrerListeQuantite");
            }
            return result;
        }

        /// <summary>
        /// Loads a single quantity by its Guid. The overload below loads by code and shares the
        /// hook name ChargerQuantite with this one.
        /// </summary>
        public virtual BusinessResult<Quantite> ChargerQuantite(Guid dossierId, Guid exerciceId, Guid quantiteId)
        {
            base.BeforeCall("ChargerQuantite");
            int num = 0;
            BusinessResult<Quantite> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerQuantite(dossierId, exerciceId, quantiteId);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerQuantite");
            }
            return result;
        }

        /// <summary>
        /// Selected by overload resolution when the third argument is a string code rather than a
        /// Guid id.
        /// </summary>
        public virtual BusinessResult<Quantite> ChargerQuantite(Guid dossierId, Guid exerciceId, string quantiteCode)
        {
            // Uses the same hook name as the Guid overload, so per-name tracking in BeforeCall and
            // AfterCall combines both lookups.
            base.BeforeCall("ChargerQuantite");
            int num = 0;
            BusinessResult<Quantite> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerQuantite(dossierId, exerciceId, quantiteCode);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerQuantite");
            }
            return result;
        }

        /// <summary>
        /// Returns the service's answer to whether the quantity can be removed, wrapped in
        /// BusinessResult&lt;bool&gt;. This adapter does not use that answer itself.
        /// </summary>
        public virtual BusinessResult<bool> VerifierQuantiteSupprimable(Guid dossierId, Guid exerciceId, Guid quantiteId)
        {
            base.BeforeCall("VerifierQuantiteSupprimable");
            int num = 0;
            BusinessResult<bool> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.VerifierQuantiteSupprimable(dossierId, exerciceId, quantiteId);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("VerifierQuantiteSupprimable");
            }
            return result;
        }

        /// <summary>
        /// Takes only a dossier id. No exercice is passed for this reference-list load.
        /// </summary>
        public virtual BusinessResult<List<Quantite>> ChargerListeQuantiteEtalon(Guid dossierId)
        {
            base.BeforeCall("ChargerListeQuantiteEtalon");
            int num = 0;
            BusinessResult<List<Quantite>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerListeQuantiteEtalon(dossierId);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeQuantiteEtalon");
            }
            return result;
        }

        /// <summary>
        /// The optional master dossier id and master domain id are forwarded as nullable values, so
        /// a null stays null on the inner interface.
        /// </summary>
        public virtual BusinessResult<ResultatCreation> CreerQuantiteDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceCibleId, string codeQuantite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId)
        {
            base.BeforeCall("CreerQuantiteDepuisEtalonParCode");
            int num = 0;
            BusinessResult<ResultatCreation> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.CreerQuantiteDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeQuantite, dossierEtalonMaitreId, domaineEtalonMaitreId);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("CreerQuantiteDepuisEtalonParCode");
            }
            return result;
        }

        /// <summary>
        /// Unlike the by-code variant, this one requires a concrete reference dossier id and domain
        /// id, both non-nullable.
        /// </summary>
        public virtual BusinessResult<ResultatCreation> CreerQuantiteDepuisEtalon(Guid dossierCibleId, Guid exerciceCibleId, Guid quantiteEtalonId, Guid dossierEtalonId, int domaineEtalonId)
        {
            base.BeforeCall("CreerQuantiteDepuisEtalon");
            int num = 0;
            BusinessResult<ResultatCreation> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.CreerQuantiteDepuisEtalon(dossierCibleId, exerciceCibleId, quantiteEtalonId, dossierEtalonId, domaineEtalonId);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("CreerQuantiteDepuisEtalon");
            }
            return result;
        }

        /// <summary>
        /// Note the argument order here: reference dossier id, then domain id, then quantity id,
        /// passed straight through.
        /// </summary>
        public virtual BusinessResult<Quantite> ChargerQuantiteDepuisEtalonParId(Guid dossierEtalonId, int domaineEtalonId, Guid quantiteId)
        {
            base.BeforeCall("ChargerQuantiteDepuisEtalonParId");
            int num = 0;
            BusinessResult<Quantite> result;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerQuantiteDepuisEtalonParId(dossierEtalonId, domaineEtalonId, quantiteId);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerQuantiteDepuisEtalonParId");
            }
            return result;
        }

        /// <summary>
        /// Forwards both the current exercice id and the target exercice N1 id. The adapter does
        /// not check that they differ.
        /// </summary>
        public virtual BusinessResult<ResultatCreation> ReporterSurN1(Guid dossierId, Guid exerciceId, Guid quantiteId, Guid exerciceN1Id)
        {
            base.BeforeCall("ReporterSurN1");
            int num = 0;
            BusinessResult<ResultatCreation> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Any exception from the inner call, including one thrown while it
                        // returns, is offered to OnExceptionCall for a possible retry.
                        result = base.InnerInterface.ReporterSurN1(dossierId, exerciceId, quantiteId, exerciceN1Id);
                        break;
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Called even when the last exception is rethrown, so every
                // BeforeCall("ReporterSurN1") is paired with exactly one AfterCall.
                base.AfterCall("ReporterSurN1");
            }
            return result;
        }
    }
}
