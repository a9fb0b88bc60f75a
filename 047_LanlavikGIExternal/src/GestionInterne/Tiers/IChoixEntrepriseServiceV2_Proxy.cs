/*
 * Implements IChoixEntrepriseServiceV2 without a typed inner object. Each method wraps its
 * arguments as SingleChannelCallParameter values and asks the base CallMethod to run the operation
 * identified by IChoixEntrepriseServiceV2 and a literal method name. It then casts the returned
 * object back to the declared result type. The BeforeCall, OnExceptionCall retry loop and finally
 * AfterCall sequence wraps every operation, and the parameter objects are rebuilt on each attempt
 * because they are created inside the inner try. Only LireClientsChoixEntrepriseParBloc has an
 * output, which travels in a parameter marked Out and is read back from its Value after the call.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// Besides the V1-style reads, this contract adds a list read filtered by
    /// ClientChoixEntrepriseFiltreV2, a UtilisateurComptaCollaboratifV1 list for an
    /// entrepriseTiersId, and a bool result for a utilisateurId.
    /// </summary>
    public class IChoixEntrepriseServiceV2_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IChoixEntrepriseServiceV2
    {
        
        /// <summary>
        /// The caller, service provider and client context go unchanged to SingleChannelProxyBase.
        /// This class holds no fields, so each call depends only on its arguments and on that base.
        /// </summary>
        public IChoixEntrepriseServiceV2_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Differs from LireClientsChoixEntreprise only in taking a ClientChoixEntrepriseFiltreV2.
        /// Both return a list of ClientChoixEntrepriseV1.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireListeClientChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV2 criteres)
        {
            // Runs once before the loop. Retries do not call it again, and AfterCall in the
            // finally block uses the same name.
            this.BeforeCall("LireListeClientChoixEntreprise");
            // Number of retries already granted. The first failure is reported as 0.
            int retryCount = 0;
            try
            {
                // Unbounded loop: it ends only when a result is returned or OnExceptionCall
                // refuses another attempt and the exception is rethrown.
                for (;;)
                {
                    try
                    {
                        // Each argument is paired with its declared type rather than its runtime
                        // type, so a null context still carries ExternalContextV1. The modifier
                        // None contrasts with the Out used for idSuivant in the paged read.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_criteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV2), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation is selected by the interface type plus this string, so
                        // renaming an IChoixEntrepriseServiceV2 member does not update the
                        // literal. The cast sits inside the try: a result of another type throws
                        // InvalidCastException, which goes through OnExceptionCall like any other
                        // failure, while a null result passes the cast and is returned as null.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireListeClientChoixEntreprise", p_context, p_criteres)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        // True means the parameters are rebuilt and CallMethod runs again with
                        // retryCount one higher. Example: true at counts 0 and 1, then false at 2,
                        // gives three calls.
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
                        }
                        else
                        {
                            // A bare throw keeps the original exception and stack. AfterCall still
                            // runs from the finally block before the exception leaves the method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, after every attempt, whether the method returns or
                // throws.
                this.AfterCall("LireListeClientChoixEntreprise");
            }
        }
        
        /// <summary>
        /// V1-style list read kept on the V2 contract. The filter is declared as
        /// ClientChoixEntrepriseFiltreV1 in the parameter description.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres)
        {
            this.BeforeCall("LireClientsChoixEntreprise");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_criteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The literal name must match the interface member. A failed cast, like a
                        // failed call, enters the retry path.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireClientsChoixEntreprise", p_context, p_criteres)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireClientsChoixEntreprise");
            }
        }
        
        /// <summary>
        /// The only operation here with an output argument. idSuivant is filled from the call
        /// parameter object rather than passed through directly.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant)
        {
            this.BeforeCall("LireClientsChoixEntrepriseParBloc");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        // C# forbids reading an out parameter before it is assigned, and
                        // p_idSuivant needs its value. This also resets idSuivant to null at the
                        // start of every retry.
                        idSuivant = default(Nullable<System.Guid>);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_criteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Declared as Nullable<Guid>, so a null idAPartirDe still carries its
                        // type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_idAPartirDe = new Lanlavik.ServiceModel.SingleChannelCallParameter(idAPartirDe, typeof(Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Marked Out so the call can supply a value. Its starting value is the
                        // null just assigned.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_idSuivant = new Lanlavik.ServiceModel.SingleChannelCallParameter(idSuivant, typeof(Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The result is kept as object so idSuivant can be copied out before the
                        // typed cast on return.
                        object nonEncodedResult = this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireClientsChoixEntrepriseParBloc", p_context, p_criteres, p_idAPartirDe, p_idSuivant);
                        // Casting Value to Nullable<Guid> gives null when Value is null and the
                        // Guid when it holds a boxed Guid. Any other type throws
                        // InvalidCastException inside the try and enters the retry path.
                        idSuivant = ((Nullable<System.Guid>)(p_idSuivant.Value));
                        // Cast after idSuivant is set. If this cast fails, idSuivant has already
                        // been assigned, but the exception goes to OnExceptionCall.
                        return ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>>)(nonEncodedResult));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireClientsChoixEntrepriseParBloc");
            }
        }
        
        /// <summary>
        /// The V2 form takes one CriteresLireClientChoixEntrepriseV2 instead of the V1
        /// collaborateurEntree, dateEntree and idClient arguments, and returns a single
        /// ClientChoixEntrepriseV1.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> LireClientChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.CriteresLireClientChoixEntrepriseV2 criteres)
        {
            this.BeforeCall("LireClientChoixEntreprise");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only two parameters travel. Any identifiers the read needs are inside
                        // the criteres object.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_criteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.CriteresLireClientChoixEntrepriseV2), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireClientChoixEntreprise", p_context, p_criteres)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireClientChoixEntreprise");
            }
        }
        
        /// <summary>
        /// Transfer read with a ClientTransfertFiltreV1 filter, returning the same
        /// ClientChoixEntrepriseV1 list type as the choice reads.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsTransferts(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientTransfertFiltreV1 criteres)
        {
            this.BeforeCall("LireClientsTransferts");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_criteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ClientTransfertFiltreV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The name literal and the cast target must stay in step with the
                        // IChoixEntrepriseServiceV2 declaration of LireClientsTransferts.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireClientsTransferts", p_context, p_criteres)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireClientsTransferts");
            }
        }
        
        /// <summary>
        /// Returns the ClientCollaboratifV1 list for utilisateurId.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> LireListeDossiersCollaboratifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId)
        {
            this.BeforeCall("LireListeDossiersCollaboratifs");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Declared as non-nullable System.Guid, so this value is always present,
                        // though it may be Guid.Empty.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_utilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireListeDossiersCollaboratifs", p_context, p_utilisateurId)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireListeDossiersCollaboratifs");
            }
        }
        
        /// <summary>
        /// Two Guid inputs, utilisateurId then entrepriseTiersId, and a single ClientCollaboratifV1
        /// result.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1> LireDossierCollaboratif(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId, System.Guid entrepriseTiersId)
        {
            this.BeforeCall("LireDossierCollaboratif");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_utilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_entrepriseTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseTiersId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Parameters are passed to CallMethod in the same order as the method's
                        // own parameters. Both are Guids, so swapping them would still compile but
                        // would mix the two ids.
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireDossierCollaboratif", p_context, p_utilisateurId, p_entrepriseTiersId)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireDossierCollaboratif");
            }
        }
        
        /// <summary>
        /// Added in V2: it lists the UtilisateurComptaCollaboratifV1 entries for one
        /// entrepriseTiersId, with no user id involved.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.UtilisateurComptaCollaboratifV1>> LireListeUtilisateursCollaboratifsPourDossier(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseTiersId)
        {
            this.BeforeCall("LireListeUtilisateursCollaboratifsPourDossier");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_entrepriseTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseTiersId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast target is the list result for UtilisateurComptaCollaboratifV1.
                        // A result of another type fails here and goes through the retry logic.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.UtilisateurComptaCollaboratifV1>> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.UtilisateurComptaCollaboratifV1>>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "LireListeUtilisateursCollaboratifsPourDossier", p_context, p_entrepriseTiersId)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                this.AfterCall("LireListeUtilisateursCollaboratifsPourDossier");
            }
        }
        
        /// <summary>
        /// Returns SimpleBusinessResultV2&lt;bool&gt;. The flag stays inside the result object and
        /// is not unwrapped here.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> EstUtilisateurGedCollaboratif(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId)
        {
            this.BeforeCall("EstUtilisateurGedCollaboratif");
            int retryCount = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_context = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p_utilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null result passes the cast and is returned as null rather than as
                        // false.
                        Lanlavik.Data.SimpleBusinessResultV2<bool> nonEncodedResult = ((Lanlavik.Data.SimpleBusinessResultV2<bool>)(this.CallMethod(typeof(IChoixEntrepriseServiceV2), "EstUtilisateurGedCollaboratif", p_context, p_utilisateurId)));
                        return nonEncodedResult;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                // Runs once per public call, after the last attempt, on both success and failure.
                this.AfterCall("EstUtilisateurGedCollaboratif");
            }
        }
    }
}
