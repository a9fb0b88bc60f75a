/*
 * Wraps the IEditionsService, IEditionsStreamingService and ICEtatFormeService contracts in three
 * kinds of classes that all put the same envelope around every operation. Single-channel proxies
 * pack each argument, with its declared type, into a SingleChannelCallParameter and pass the
 * contract type, the operation name and those parameters to CallMethod, then cast the returned
 * object back to the contract's result type. The _ForWCF_Adapter classes implement a plain
 * contract by forwarding to an inner dynamic WCF contract, and the _Adapter classes do the
 * reverse, implementing the dynamic contract over an inner plain one. Every method calls
 * BeforeCall, retries the call in a loop until it returns or OnExceptionCall refuses another
 * attempt, and calls AfterCall once in a finally block with the same operation name.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    /// <summary>
    /// Implémentation pour un canal unique de la proxy du service "IEditionsService".
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class IEditionsService_Proxy : SingleChannelProxyBase, IEditionsService
    {
        
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="caller">Appelant à utiliser pour appeler le service.</param>
        /// <param name="serviceProvider">Fournisseur de services à utiliser pour faire les pré-traitements et post-traitements. Ne doit pas être nul.</param>
        /// <param name="clientContext">Contexte du fournisseur de clients. Peut être nul.</param>
        public IEditionsService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Sends the call through the single channel rather than calling an inner interface
        /// directly. BeforeCall and AfterCall bracket the whole logical call, while the loop may
        /// run several attempts between them. For example, if the first attempt throws and
        /// OnExceptionCall(ex, 0) returns true, a second attempt runs with tentative 1; if that one
        /// also throws and OnExceptionCall(ex, 1) returns false, the exception leaves the method,
        /// and BeforeCall and AfterCall have each run exactly once.
        /// </summary>
        public virtual BusinessResult SupprimerTablesTemporaires(Guid dossierId, Guid editionId)
        {
            // This call sits outside the try, so if BeforeCall itself throws, no attempt is made
            // and the finally block with AfterCall never runs.
            this.BeforeCall("SupprimerTablesTemporaires");
            try
            {
                // The loop has no exit condition of its own: it ends only through the return below
                // or the rethrow in the catch. So after failures, OnExceptionCall alone decides
                // how many attempts are made, and tentative counts them from 0.
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The parameters are built inside the try, so each retry builds them again
                        // from the same arguments. The declared type is passed explicitly rather
                        // than taken from the value at run time.
                        SingleChannelCallParameter pId = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), default(SingleChannelCallParameterModifier));
                        // Both arguments are Guids, so swapping pId and pId2 in the call below
                        // would still compile but would send the edition identifier as the folder
                        // identifier; the order must follow the contract's parameter order.
                        SingleChannelCallParameter pId2 = new SingleChannelCallParameter(editionId, typeof(global::System.Guid), default(SingleChannelCallParameterModifier));
                        
                        // Appel de la méthode.
                        return (BusinessResult)(this.CallMethod(typeof(IEditionsService), "SupprimerTablesTemporaires", pId, pId2));
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall receives the exception and the zero-based index of the
                        // attempt that failed; a true result moves on to the next attempt, and
                        // tentative is incremented by the loop.
                        if (this.OnExceptionCall(ex, tentative))
                        {
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // unchanged, so the caller sees the failure from the last attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // The finally block runs once per logical call, whether it ends in a return or a
                // rethrow and however many attempts were made.
                this.AfterCall("SupprimerTablesTemporaires");
            }
        }
        

        /// <summary>
        /// Works the same way as SupprimerTablesTemporaires, but with a nullable folder identifier
        /// and a Boolean. The result of CallMethod is cast to the generic BusinessResult of a list;
        /// if the object returned has another type, the InvalidCastException is thrown inside the
        /// try and goes through OnExceptionCall like any other failure.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<InfoLogTableBranche>> ChargerListeInfoLogTableBranche(Nullable<Guid> dossierId, Boolean depuisDomaine)
        {
            this.BeforeCall("ChargerListeInfoLogTableBranche");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // Passing typeof(Nullable<Guid>) matters because a boxed Nullable<Guid>
                        // loses its nullable type: a null value becomes a null reference with no
                        // type at all, and a value such as a set Guid becomes a plain boxed Guid.
                        // The explicit type keeps the parameter's declared type in both cases.
                        SingleChannelCallParameter pId = new SingleChannelCallParameter(dossierId, typeof(global::System.Nullable<System.Guid>), default(SingleChannelCallParameterModifier));
                        // The Boolean is boxed into the parameter object along with its declared
                        // type.
                        SingleChannelCallParameter pBool = new SingleChannelCallParameter(depuisDomaine, typeof(global::System.Boolean), default(SingleChannelCallParameterModifier));
                        
                        // Appel de la méthode.
                        return (BusinessResult<System.Collections.Generic.List<InfoLogTableBranche>>)(this.CallMethod(typeof(IEditionsService), "ChargerListeInfoLogTableBranche", pId, pBool));
                    }
                    catch (System.Exception ex)
                    {
                        // An InvalidCastException from the cast above also reaches this point, so
                        // OnExceptionCall decides whether to retry it as well.
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                // The name passed here must match the one given to BeforeCall so that both calls
                // refer to the same operation.
                this.AfterCall("ChargerListeInfoLogTableBranche");
            }
        }
    }

    /// <summary>
    /// Stub pour le service "IEditionsStreamingService" pour un mappage WCF dynamique.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class EditionsStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEditionsStreamingServiceDynamic_ForWCF>, IEditionsStreamingService
    {
        
        /// <summary>
        /// Constructeur.
        /// </summary>
        public EditionsStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Implements the plain IEditionsStreamingService by forwarding to the inner interface of
        /// its ServiceProxyBase, typed on the dynamic WCF contract. No parameters are packed and no
        /// result is cast, because both contracts declare the same signature; the endpoint
        /// configuration name and WCF configuration file given to the constructor are handled by
        /// the base class.
        /// </summary>
        public virtual ReponseEdition RecupererDonneesEditions(ParametresEdition Params)
        {
            // The operation name literal is the only thing that ties the BeforeCall and AfterCall
            // hooks to this operation.
            this.BeforeCall("RecupererDonneesEditions");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The same Params instance is passed on every attempt, so anything the
                        // inner call changes in it is still there when a retry runs.
                        return this.InnerInterface.RecupererDonneesEditions(Params);
                    }
                    catch (System.Exception ex)
                    {
                        // A failure raised by the inner WCF contract goes through the same retry
                        // decision as the failures in the single-channel proxies.
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                // Runs once, after the last attempt, whether it succeeded or failed.
                this.AfterCall("RecupererDonneesEditions");
            }
        }
    }

    /// <summary>
    /// Adaptateur du service "IEditionsStreamingService".
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class EditionsStreamingService_Adapter : StandardServiceStubBase<IEditionsStreamingService>, IEditionsStreamingServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Mirror of the class above: it implements the dynamic WCF contract over an inner plain
        /// IEditionsStreamingService taken from StandardServiceStubBase, with the same BeforeCall,
        /// retry and AfterCall envelope around the forwarded call.
        /// </summary>
        public virtual ReponseEdition RecupererDonneesEditions(ParametresEdition Params)
        {
            this.BeforeCall("RecupererDonneesEditions");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The inner result is returned unchanged; a null ReponseEdition passes
                        // through as null.
                        return this.InnerInterface.RecupererDonneesEditions(Params);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
                            continue;
                        }
                        else
                        {
                            // Rethrowing here leaves the decision about the exception to whoever
                            // called the dynamic contract.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("RecupererDonneesEditions");
            }
        }
    }

    /// <summary>
    /// Implémentation pour un canal unique de la proxy du service "IEditionsStreamingService".
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class IEditionsStreamingService_Proxy : SingleChannelProxyBase, IEditionsStreamingService
    {
        
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="caller">Appelant à utiliser pour appeler le service.</param>
        /// <param name="serviceProvider">Fournisseur de services à utiliser pour faire les pré-traitements et post-traitements. Ne doit pas être nul.</param>
        /// <param name="clientContext">Contexte du fournisseur de clients. Peut être nul.</param>
        public IEditionsStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Single-channel form of RecupererDonneesEditions: one argument is packed and the
        /// ReponseEdition is recovered by a cast from the object that CallMethod returns.
        /// </summary>
        public virtual ReponseEdition RecupererDonneesEditions(ParametresEdition Params)
        {
            this.BeforeCall("RecupererDonneesEditions");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The declared type is spelled out in full, so even a null Params is sent
                        // with the ParametresEdition type.
                        SingleChannelCallParameter pParams = new SingleChannelCallParameter(Params, typeof(global::Lanlavik.Compta.ComptaGenerale.Editions.ParametresEdition), default(SingleChannelCallParameterModifier));
                        
                        // Appel de la méthode.
                        return (ReponseEdition)(this.CallMethod(typeof(IEditionsStreamingService), "RecupererDonneesEditions", pParams));
                    }
                    catch (System.Exception ex)
                    {
                        // A failed attempt is retried with a newly built parameter wrapping the
                        // same Params instance.
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                // Like every other method here, AfterCall is not repeated per attempt.
                this.AfterCall("RecupererDonneesEditions");
            }
        }
    }

    /// <summary>
    /// Stub pour le service "ICEtatFormeService" pour un mappage WCF dynamique.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CEtatFormeServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICEtatFormeServiceDynamic_ForWCF>, ICEtatFormeService
    {
        
        /// <summary>
        /// Constructeur.
        /// </summary>
        public CEtatFormeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Implements the plain ICEtatFormeService over the inner dynamic WCF contract, one
        /// forwarding method per operation, each inside its own copy of the envelope. Every method
        /// passes its own name to BeforeCall and AfterCall, so when a method is added, both
        /// literals have to be changed along with the forwarded call.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<CEtat>> ChargerListeEtat(List<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> listeTypeEdition)
        {
            this.BeforeCall("ChargerListeEtat");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The list is passed by reference, so the same instance, with any changes
                        // the inner call made to it, is used again on a retry.
                        return this.InnerInterface.ChargerListeEtat(listeTypeEdition);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeEtat");
            }
        }
        

        /// <summary>
        /// The three arguments are forwarded in declaration order to the method with the same name
        /// on the inner contract.
        /// </summary>
        public virtual BusinessResult<CEtat> ChargerEtat(String codeEtat, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEdition, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete typePropriete)
        {
            this.BeforeCall("ChargerEtat");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The state code and the two enumeration values reach the inner contract
                        // unchanged.
                        return this.InnerInterface.ChargerEtat(codeEtat, typeEdition, typePropriete);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerEtat");
            }
        }
        

        /// <summary>
        /// Takes no arguments, so a retry only repeats the same request.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<CForme>> ChargerListeForme()
        {
            this.BeforeCall("ChargerListeForme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The result is returned as the inner contract produced it, without a
                        // cast.
                        return this.InnerInterface.ChargerListeForme();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeForme");
            }
        }
        

        /// <summary>
        /// All three arguments are strings, so the order of codeForme, typeForme and typePropriete
        /// is enforced only by position; a swap here would still compile.
        /// </summary>
        public virtual BusinessResult<CForme> ChargerForme(String codeForme, String typeForme, String typePropriete)
        {
            this.BeforeCall("ChargerForme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        return this.InnerInterface.ChargerForme(codeForme, typeForme, typePropriete);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerForme");
            }
        }
        

        /// <summary>
        /// Same arguments as ChargerEtat, but it returns a list of CEtatForme instead of a single
        /// CEtat.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<CEtatForme>> ChargerListeEtatForme(String codeEtat, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEdition, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete typePropriete)
        {
            this.BeforeCall("ChargerListeEtatForme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEtatForme(codeEtat, typeEdition, typePropriete);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeEtatForme");
            }
        }
        

        /// <summary>
        /// Forwards a filter object and an enumeration; the same filter instance is used again on
        /// each retry.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<CForme>> ChargerListeFormeUtilitaire(FiltreCFormeUtilitaire filtreFormeUtilitaire, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.NiveauContenuForme niveauContenu)
        {
            this.BeforeCall("ChargerListeFormeUtilitaire");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeFormeUtilitaire(filtreFormeUtilitaire, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeFormeUtilitaire");
            }
        }
        

        /// <summary>
        /// Returns an Int32 wrapped in BusinessResult. If an attempt fails and OnExceptionCall
        /// allows a retry, the delete is sent again with the same list.
        /// </summary>
        public virtual BusinessResult<Int32> SupprimerListeforme(List<CForme> listForme)
        {
            this.BeforeCall("SupprimerListeforme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The lowercase f in SupprimerListeforme is part of the contract method's
                        // name and also of the BeforeCall and AfterCall literals.
                        return this.InnerInterface.SupprimerListeforme(listForme);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                // The literal matches the one given to BeforeCall, lowercase f included.
                this.AfterCall("SupprimerListeforme");
            }
        }
    }

    /// <summary>
    /// Adaptateur du service "ICEtatFormeService".
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CEtatFormeService_Adapter : StandardServiceStubBase<ICEtatFormeService>, ICEtatFormeServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Mirror of CEtatFormeServiceDynamic_ForWCF_Adapter: implements the dynamic WCF contract
        /// over an inner plain ICEtatFormeService from StandardServiceStubBase, forwarding each
        /// operation inside the same envelope.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<CEtat>> ChargerListeEtat(List<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> listeTypeEdition)
        {
            this.BeforeCall("ChargerListeEtat");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The list of state types is forwarded as it is, and its result reaches
                        // the dynamic contract's caller unchanged.
                        return this.InnerInterface.ChargerListeEtat(listeTypeEdition);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeEtat");
            }
        }
        

        public virtual BusinessResult<CEtat> ChargerEtat(String codeEtat, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEdition, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete typePropriete)
        {
            this.BeforeCall("ChargerEtat");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The arguments keep the order of the dynamic contract's signature, which
                        // matches the plain contract's.
                        return this.InnerInterface.ChargerEtat(codeEtat, typeEdition, typePropriete);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerEtat");
            }
        }
        

        public virtual BusinessResult<System.Collections.Generic.List<CForme>> ChargerListeForme()
        {
            this.BeforeCall("ChargerListeForme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // With no arguments, the only thing that can differ between attempts is
                        // the outcome of the inner call.
                        return this.InnerInterface.ChargerListeForme();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeForme");
            }
        }

        /// <summary>
        /// Three string arguments are forwarded by position; only their order tells them apart.
        /// </summary>
        public virtual BusinessResult<CForme> ChargerForme(String codeForme, String typeForme, String typePropriete)
        {
            this.BeforeCall("ChargerForme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        return this.InnerInterface.ChargerForme(codeForme, typeForme, typePropriete);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerForme");
            }
        }
        

        /// <summary>
        /// Forwards the three arguments in order and returns the list of CEtatForme it gets back.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<CEtatForme>> ChargerListeEtatForme(String codeEtat, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEdition, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete typePropriete)
        {
            this.BeforeCall("ChargerListeEtatForme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEtatForme(codeEtat, typeEdition, typePropriete);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeEtatForme");
            }
        }
        

        public virtual BusinessResult<System.Collections.Generic.List<CForme>> ChargerListeFormeUtilitaire(FiltreCFormeUtilitaire filtreFormeUtilitaire, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.NiveauContenuForme niveauContenu)
        {
            this.BeforeCall("ChargerListeFormeUtilitaire");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The filter and the content level pass through unchanged on every
                        // attempt.
                        return this.InnerInterface.ChargerListeFormeUtilitaire(filtreFormeUtilitaire, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                this.AfterCall("ChargerListeFormeUtilitaire");
            }
        }
        

        /// <summary>
        /// The delete count comes back from the inner contract; a retried attempt sends the same
        /// list again.
        /// </summary>
        public virtual BusinessResult<Int32> SupprimerListeforme(List<CForme> listForme)
        {
            this.BeforeCall("SupprimerListeforme");
            try
            {
                for (Int32 tentative = 0; ; tentative++)
                {
                    try
                    {
                        // The list is not copied, so the inner implementation gets the caller's
                        // own instance.
                        return this.InnerInterface.SupprimerListeforme(listForme);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                        {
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
                // Closes the call with the same name literal, so every BeforeCall made by this
                // class has a matching AfterCall.
                this.AfterCall("SupprimerListeforme");
            }
        }
    }
}
