namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Exposes IBramerioEchangeService to callers and forwards each call to an
    /// IBramerioEchangeServiceDynamic_ForWCF channel built from the named endpoint and
    /// configuration file. Every method follows one pattern: a single BeforeCall, a retry loop
    /// governed by OnExceptionCall, then a single AfterCall.
    /// </summary>
    public class BramerioEchangeServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IBramerioEchangeServiceDynamic_ForWCF>, IBramerioEchangeService, Lanlavik.ServiceModel.IServiceBase
    {
        public  BramerioEchangeServiceDynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// BeforeCall and AfterCall each run once per call, however many attempts the loop makes.
        /// AfterCall runs from the finally, so it also runs when the last attempt throws.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SauvegarderBramerio (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteSQLVersFichierEchange contexte, System.Guid identifiantTraitement)
        {
            this.BeforeCall("SauvegarderBramerio");
            // Counts the failed attempts so far. OnExceptionCall sees 0 for the first failure and
            // 1 for the second, because the increment happens only after it has approved a retry.
            int count = 0;
            Lanlavik.Data.BusinessResult<bool> res;
            try
            {
                // The loop has no limit of its own. It ends only on success or when
                // OnExceptionCall returns false, so a handler that always returns true retries
                // forever.
                while(true)
                {
                    try
                    {
                        // The same contexte and identifiantTraitement are sent on every attempt;
                        // nothing here rebuilds or alters them between tries.
                        res = this.InnerInterface.SauvegarderBramerio(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
                        }
                        else
                        {
                            // A bare throw rethrows the original exception with its stack trace,
                            // unwrapped.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SauvegarderBramerio");
            }
            // The loop leaves only through break or throw, so res always holds the result of the
            // successful attempt.
            return res;
        }

        /// <summary>
        /// Same hook and retry pattern as SauvegarderBramerio, with this operation's name passed to
        /// both hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> RestaurerBramerio (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteFichierVersSQLEchange contexte, System.Guid identifiantTraitement)
        {
            this.BeforeCall("RestaurerBramerio");
            int count = 0;
            Lanlavik.Data.BusinessResult<bool> res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = this.InnerInterface.RestaurerBramerio(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("RestaurerBramerio");
            }
            return res;
        }

        /// <summary>
        /// Every retry passes the same MemoryStream instance; this method does not reset its
        /// Position between attempts.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ControlerVersionParametrage (System.IO.MemoryStream versionSource, int domaineIdCible)
        {
            this.BeforeCall("ControlerVersionParametrage");
            int count = 0;
            Lanlavik.Data.BusinessResult res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = this.InnerInterface.ControlerVersionParametrage(versionSource, domaineIdCible);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ControlerVersionParametrage");
            }
            return res;
        }
    }

    /// <summary>
    /// Bridges the other way: implements IBramerioEchangeServiceDynamic_ForWCF and forwards to the
    /// IBramerioEchangeService held by the stub base. The class has only the implicit parameterless
    /// constructor and never sets that inner implementation itself.
    /// </summary>
    public class BramerioEchangeService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IBramerioEchangeService>, IBramerioEchangeServiceDynamic_ForWCF
    {
        /// <summary>
        /// Adds its own BeforeCall, AfterCall and retry loop around the inner call, with the same
        /// counting rules as the other adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SauvegarderBramerio (ContexteSQLVersFichierEchange contexte, System.Guid identifiantTraitement)
        {
            this.BeforeCall("SauvegarderBramerio");
            int count = 0;
            Lanlavik.Data.BusinessResult<bool> res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = base.InnerInterface.SauvegarderBramerio(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("SauvegarderBramerio");
            }
            return res;
        }

        public virtual Lanlavik.Data.BusinessResult<bool> RestaurerBramerio (ContexteFichierVersSQLEchange contexte, System.Guid identifiantTraitement)
        {
            this.BeforeCall("RestaurerBramerio");
            int count = 0;
            Lanlavik.Data.BusinessResult<bool> res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = base.InnerInterface.RestaurerBramerio(contexte, identifiantTraitement);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("RestaurerBramerio");
            }
            return res;
        }

        /// <summary>
        /// As in the other adapter, a retry reuses the same MemoryStream without rewinding it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ControlerVersionParametrage (System.IO.MemoryStream versionSource, int domaineIdCible)
        {
            this.BeforeCall("ControlerVersionParametrage");
            int count = 0;
            Lanlavik.Data.BusinessResult res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = base.InnerInterface.ControlerVersionParametrage(versionSource, domaineIdCible);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ControlerVersionParametrage");
            }
            return res;
        }
    }

    /// <summary>
    /// Sends each call through a SingleChannelCaller. The contract type and operation name are
    /// passed as values, with no typed channel.
    /// </summary>
    public class IBramerioEchangeService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IBramerioEchangeService, Lanlavik.ServiceModel.IServiceBase
    {
        public  IBramerioEchangeService_Proxy (Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Same hook and retry pattern as the adapters. The call parameters are rebuilt on every
        /// attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SauvegarderBramerio (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteSQLVersFichierEchange contexte, System.Guid identifiantTraitement)
        {
            this.BeforeCall("SauvegarderBramerio");
            int count = 0;
            Lanlavik.Data.BusinessResult<bool> res;
            try
            {
                while(true)
                {
                    try
                    {
                        // Parameters are built inside the try, so a failure while building them
                        // also reaches OnExceptionCall. The declared type travels with the value,
                        // so a null contexte still names its parameter type. Each typeof must stay
                        // in step with the contract signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteSQLVersFichierEchange), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter identifiantTraitementParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation is looked up by this string and the contract type, so the
                        // compiler does not catch a renamed contract method. This literal, the
                        // hook names and the interface must change together. The cast sits inside
                        // the try, so a result of another type raises InvalidCastException, which
                        // goes through OnExceptionCall like any other failure.
                        res = (Lanlavik.Data.BusinessResult<bool>)base.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IBramerioEchangeService), "SauvegarderBramerio", contexteParameter, identifiantTraitementParameter);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("SauvegarderBramerio");
            }
            return res;
        }

        /// <summary>
        /// Same as SauvegarderBramerio above, with the parameter type set to
        /// ContexteFichierVersSQLEchange.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> RestaurerBramerio (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteFichierVersSQLEchange contexte, System.Guid identifiantTraitement)
        {
            this.BeforeCall("RestaurerBramerio");
            int count = 0;
            Lanlavik.Data.BusinessResult<bool> res;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteFichierVersSQLEchange), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter identifiantTraitementParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string must match the contract operation exactly.
                        res = (Lanlavik.Data.BusinessResult<bool>)base.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IBramerioEchangeService), "RestaurerBramerio", contexteParameter, identifiantTraitementParameter);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("RestaurerBramerio");
            }
            return res;
        }

        /// <summary>
        /// Sends the stream and the target domain id through the single channel caller.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ControlerVersionParametrage (System.IO.MemoryStream versionSource, int domaineIdCible)
        {
            this.BeforeCall("ControlerVersionParametrage");
            int count = 0;
            Lanlavik.Data.BusinessResult res;
            try
            {
                while(true)
                {
                    try
                    {
                        // The parameter wraps the same MemoryStream object on every attempt; it is
                        // not rewound here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionSourceParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionSource, typeof(System.IO.MemoryStream), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The int is boxed into the parameter, and typeof(int) must stay in step
                        // with the contract's parameter type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdCibleParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdCible, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        res = (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IBramerioEchangeService), "ControlerVersionParametrage", versionSourceParameter, domaineIdCibleParameter);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ControlerVersionParametrage");
            }
            return res;
        }
    }

    /// <summary>
    /// Streaming counterpart of the exchange adapter. Exposes IBramerioEchangeStreamingService over
    /// an IBramerioEchangeStreamingServiceDynamic_ForWCF channel.
    /// </summary>
    public class BramerioEchangeStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IBramerioEchangeStreamingServiceDynamic_ForWCF>, IBramerioEchangeStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        public  BramerioEchangeStreamingServiceDynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// AfterCall runs in the finally before the StreamResponse reaches the caller, so the hook
        /// fires before the caller has read any of the returned stream. The retry loop covers only
        /// obtaining the response, not failures while reading it later.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ImporterDonneesParametrees (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametreImporterDonneesParametrees parametres)
        {
            this.BeforeCall("ImporterDonneesParametrees");
            int count = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = this.InnerInterface.ImporterDonneesParametrees(parametres);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ImporterDonneesParametrees");
            }
            return res;
        }
    }

    /// <summary>
    /// Bridges the streaming contract the other way: implements
    /// IBramerioEchangeStreamingServiceDynamic_ForWCF over the IBramerioEchangeStreamingService
    /// held by the stub base.
    /// </summary>
    public class BramerioEchangeStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IBramerioEchangeStreamingService>, IBramerioEchangeStreamingServiceDynamic_ForWCF
    {
        /// <summary>
        /// As in the WCF-side adapter, AfterCall has already run when the caller gets the response.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ImporterDonneesParametrees (ParametreImporterDonneesParametrees parametres)
        {
            this.BeforeCall("ImporterDonneesParametrees");
            int count = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = base.InnerInterface.ImporterDonneesParametrees(parametres);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ImporterDonneesParametrees");
            }
            return res;
        }
    }

    /// <summary>
    /// Single channel proxy for the streaming contract, called by operation name.
    /// </summary>
    public class IBramerioEchangeStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IBramerioEchangeStreamingService, Lanlavik.ServiceModel.IServiceBase
    {
        public  IBramerioEchangeStreamingService_Proxy (Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// The hooks end before the returned stream is consumed, and a failure while reading it is
        /// not retried here.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ImporterDonneesParametrees (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametreImporterDonneesParametrees parametres)
        {
            this.BeforeCall("ImporterDonneesParametrees");
            int count = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse res;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametresParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametreImporterDonneesParametrees), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result arrives as object and is cast inside the try, so an
                        // unexpected type is handled like a call failure. The operation string
                        // must match the streaming contract.
                        res = (Lanlavik.ServiceModel.Streaming.StreamResponse)base.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IBramerioEchangeStreamingService), "ImporterDonneesParametrees", parametresParameter);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ImporterDonneesParametrees");
            }
            return res;
        }
    }

    /// <summary>
    /// Adapter for the per-file settings contract: count, page, compute and save. Each operation is
    /// wrapped in the same hook and retry pattern.
    /// </summary>
    public class ParametrageDossierServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParametrageDossierServiceDynamic_ForWCF>, IParametrageDossierService, Lanlavik.ServiceModel.IServiceBase
    {
        public  ParametrageDossierServiceDynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Every argument, including a null or empty listePerimetreId, is passed through unchanged,
        /// so the service decides what they mean.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombreDonneeDefinitionParametrageDossier (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.FiltreDonneeDefinitionParametrageDossier filtre, bool surchargeDossierAutorisee, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirNombreDonneeDefinitionParametrageDossier");
            int count = 0;
            Lanlavik.Data.BusinessResult<int> res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = this.InnerInterface.ObtenirNombreDonneeDefinitionParametrageDossier(filtre, surchargeDossierAutorisee, listePerimetreId, perimetreVersionId, utiliserVersionTest);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ObtenirNombreDonneeDefinitionParametrageDossier");
            }
            return res;
        }

        /// <summary>
        /// Fetches one page of definitions. donneeDefinitionIdDebut may be null, and neither it nor
        /// nombreElement is checked here, so the paging rules belong to the service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeDefinitionParametrageDossier>> ObtenirListeDonneeDefinitionParametrageDossierParPage (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.FiltreDonneeDefinitionParametrageDossier filtre, bool surchargeDossierAutorisee, System.Nullable<System.Guid> donneeDefinitionIdDebut, int nombreElement, System.Collections.Generic.List<System.Guid> listePerimetreId, int domaineId, System.Collections.Generic.IEnumerable<System.Guid> listeDossierEtEtalonId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionParametrageDossierParPage");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeDefinitionParametrageDossier>> res;
            try
            {
                while(true)
                {
                    try
                    {
                        // listeDossierEtEtalonId is handed over as the same IEnumerable object on
                        // every attempt. A lazily built sequence is evaluated by whatever consumes
                        // it, possibly once per attempt.
                        res = this.InnerInterface.ObtenirListeDonneeDefinitionParametrageDossierParPage(filtre, surchargeDossierAutorisee, donneeDefinitionIdDebut, nombreElement, listePerimetreId, domaineId, listeDossierEtEtalonId, perimetreVersionId, utiliserVersionTest);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ObtenirListeDonneeDefinitionParametrageDossierParPage");
            }
            return res;
        }

        /// <summary>
        /// The id sequences are passed through as given; an empty or null sequence reaches the
        /// service unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier>> ObtenirListeDonneeCalculeeParametrageDossier (System.Collections.Generic.IEnumerable<System.Guid> listeDonneeDefinitionId, int domaineId, System.Collections.Generic.IEnumerable<System.Guid> listeDossierEtEtalonId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirListeDonneeCalculeeParametrageDossier");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier>> res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = this.InnerInterface.ObtenirListeDonneeCalculeeParametrageDossier(listeDonneeDefinitionId, domaineId, listeDossierEtEtalonId, perimetreVersionId, utiliserVersionTest);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ObtenirListeDonneeCalculeeParametrageDossier");
            }
            return res;
        }

        /// <summary>
        /// Sends additions, changes and deletions together with one contexte. A retry sends the
        /// same three list objects again in full, and this method neither copies nor clears them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParametrageDossier (System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier> listeModification, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier> listeSuppression, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
        {
            this.BeforeCall("EnregistrerListeParametrageDossier");
            int count = 0;
            Lanlavik.Data.BusinessResult res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = this.InnerInterface.EnregistrerListeParametrageDossier(listeAjout, listeModification, listeSuppression, contexte);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("EnregistrerListeParametrageDossier");
            }
            return res;
        }
    }

    /// <summary>
    /// Bridges the settings contract the other way: implements
    /// IParametrageDossierServiceDynamic_ForWCF over the IParametrageDossierService held by the
    /// stub base.
    /// </summary>
    public class ParametrageDossierService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParametrageDossierService>, IParametrageDossierServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombreDonneeDefinitionParametrageDossier (Lanlavik.Compta.Common.ApplicationParametree.Exploiter.FiltreDonneeDefinitionParametrageDossier filtre, bool surchargeDossierAutorisee, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirNombreDonneeDefinitionParametrageDossier");
            int count = 0;
            Lanlavik.Data.BusinessResult<int> res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = base.InnerInterface.ObtenirNombreDonneeDefinitionParametrageDossier(filtre, surchargeDossierAutorisee, listePerimetreId, perimetreVersionId, utiliserVersionTest);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ObtenirNombreDonneeDefinitionParametrageDossier");
            }
            return res;
        }

        /// <summary>
        /// The short type names resolve through the enclosing namespace to the same types used by
        /// ParametrageDossierServiceDynamic_ForWCF_Adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinitionParametrageDossier>> ObtenirListeDonneeDefinitionParametrageDossierParPage (FiltreDonneeDefinitionParametrageDossier filtre, bool surchargeDossierAutorisee, System.Nullable<System.Guid> donneeDefinitionIdDebut, int nombreElement, System.Collections.Generic.List<System.Guid> listePerimetreId, int domaineId, System.Collections.Generic.IEnumerable<System.Guid> listeDossierEtEtalonId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionParametrageDossierParPage");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeDefinitionParametrageDossier>> res;
            try
            {
                while(true)
                {
                    try
                    {
                        // donneeDefinitionIdDebut and nombreElement reach the inner service
                        // unchecked.
                        res = base.InnerInterface.ObtenirListeDonneeDefinitionParametrageDossierParPage(filtre, surchargeDossierAutorisee, donneeDefinitionIdDebut, nombreElement, listePerimetreId, domaineId, listeDossierEtEtalonId, perimetreVersionId, utiliserVersionTest);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ObtenirListeDonneeDefinitionParametrageDossierParPage");
            }
            return res;
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeCalculeeParametrageDossier>> ObtenirListeDonneeCalculeeParametrageDossier (System.Collections.Generic.IEnumerable<System.Guid> listeDonneeDefinitionId, int domaineId, System.Collections.Generic.IEnumerable<System.Guid> listeDossierEtEtalonId, System.Guid perimetreVersionId, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirListeDonneeCalculeeParametrageDossier");
            int count = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier>> res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = base.InnerInterface.ObtenirListeDonneeCalculeeParametrageDossier(listeDonneeDefinitionId, domaineId, listeDossierEtEtalonId, perimetreVersionId, utiliserVersionTest);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("ObtenirListeDonneeCalculeeParametrageDossier");
            }
            return res;
        }

        /// <summary>
        /// A retry resends the same three list objects and contexte unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParametrageDossier (System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier> listeModification, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeCalculeeParametrageDossier> listeSuppression, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
        {
            this.BeforeCall("EnregistrerListeParametrageDossier");
            int count = 0;
            Lanlavik.Data.BusinessResult res;
            try
            {
                while(true)
                {
                    try
                    {
                        res = base.InnerInterface.EnregistrerListeParametrageDossier(listeAjout, listeModification, listeSuppression, contexte);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, count))
                        {
                            count++;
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
                this.AfterCall("EnregistrerListeParametrageDossier");
            }
            return res;
        }
    }
}
