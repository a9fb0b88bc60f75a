/*
 * Forwards the collaborator reads of ICollaborateursServiceV1 over a single channel. Each public
 * method wraps its arguments in SingleChannelCallParameter objects, each paired with its declared
 * type. It then hands them to CallMethod, together with the interface type and a remote operation
 * name. Every call is bracketed by BeforeCall and AfterCall. A failure goes to OnExceptionCall,
 * which gets the attempt index and either allows another try or lets the exception escape. The
 * result is narrowed with `as`, so a result of another type comes back as null rather than raising
 * a cast exception.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Proxy mono-canal du service des collaborateurs.
    /// </summary>
    public class ICollaborateursServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICollaborateursServiceV1
    {	
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="caller" />
        /// <param name="serviceProvider"/>
        /// <param name="clientContext"/>
        public ICollaborateursServiceV1_Proxy(
            SingleChannelCaller caller, 
            Lanlavik.ServiceModel.ServiceProvider serviceProvider,
            Lanlavik.ServiceModel.ClientContextBase clientContext)
            :
            base(caller, serviceProvider, clientContext)
        {
        }
        #endregion

        #region ICollaborateursServiceV1 Membres
        /// <summary>
        /// Charge un collaborateur a partir de son id
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="idCollaborateur">id du collaborateur</param>
        /// <returns>Le collaborateur loadé</returns>
        public	virtual SimpleBusinessResultV2<CollaborateurV1> LireCollaborateur(ExternalContextV1 context, Guid idCollaborateur)
        {
            // BeforeCall sits outside the try, so if it throws, no attempt is made and the
            // AfterCall in the finally block is never reached.
            BeforeCall("LireCollaborateur");
            
            try
            {
                // The loop has no exit condition and ends only by returning or rethrowing. retry
                // is 0 on the first attempt and goes up by one after each failure that
                // OnExceptionCall lets through. For example, two failures and then a success means
                // OnExceptionCall saw 0 and then 1.
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // The parameters are rebuilt on every attempt from the same arguments, and
                        // each carries its type explicitly, so a null value still has a declared
                        // type.
                        SingleChannelCallParameter para_context = new SingleChannelCallParameter(context, typeof(ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter para_idCollaborateur = new SingleChannelCallParameter(idCollaborateur, typeof(Guid), SingleChannelCallParameterModifier.None);
                        
                        // The parameter array keeps the method's argument order, context first,
                        // then the id.
                        return CallMethod(typeof(ICollaborateursServiceV1), "LireCollaborateur", new SingleChannelCallParameter[] {para_context, para_idCollaborateur}) 
							as SimpleBusinessResultV2<CollaborateurV1>;
                    }
                    catch (Exception ex)
                    {
						// A false answer rethrows with a bare throw, which keeps the original
						// stack trace; a true answer starts the loop again.
						if (this.OnExceptionCall(ex, retry) == false)
						{
							throw;
						}
                    }
                }
            }
            finally
            {
                // Runs once per public call, however many attempts were made and whether the call
                // returned or threw.
                AfterCall("LireCollaborateur");
            }
        }
        #region LireListeCollaborateurs
        /// <summary>
        /// Lit l'intégralité des collaborateurs (lourd)
        /// </summary>
        /// <param name="context">Le contexte</param>
        /// <returns>Le résultat de l'appel de service</returns>
        public	virtual SimpleBusinessResultV2<List<CollaborateurV1>> LireListeCollaborateurs(ExternalContextV1 context)
        {
            BeforeCall("LireListeCollaborateurs");
            
            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Same retry pattern as LireCollaborateur, but with a one-element
                        // parameter array holding only the context.
                        SingleChannelCallParameter para_context = new SingleChannelCallParameter(context, typeof(ExternalContextV1), SingleChannelCallParameterModifier.None);
                        
                        return CallMethod(typeof(ICollaborateursServiceV1), "LireListeCollaborateurs", new SingleChannelCallParameter[] {para_context}) 
							as SimpleBusinessResultV2<List<CollaborateurV1>>;
                    }
                    catch (Exception ex)
                    {
						if (this.OnExceptionCall(ex, retry) == false)
						{
							throw;
						}
                    }
                }
            }
            finally
            {
                AfterCall("LireListeCollaborateurs");
            }
        }

        /// <summary>
        /// Lit les collaborateurs correspondant aux critères de recherche
        /// </summary>
        /// <param name="context">Le contexte</param>
        /// <param name="criteres">Les critères de recherche</param>
        /// <returns>Le résultat de l'appel de service</returns>
        public	virtual SimpleBusinessResultV2<List<CollaborateurV1>> LireListeCollaborateurs(ExternalContextV1 context, CollaborateurFiltreV1 criteres)
        {
            // This overload reports itself to BeforeCall and AfterCall under the same name as the
            // one-argument overload, so the two cannot be told apart by that name.
            BeforeCall("LireListeCollaborateurs");
            
            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        SingleChannelCallParameter para_context = new SingleChannelCallParameter(context, typeof(ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter para_criteres = new SingleChannelCallParameter(criteres, typeof(CollaborateurFiltreV1), SingleChannelCallParameterModifier.None);
                        
                        // The remote operation name differs from the method name: the filtered
                        // overload is sent as LireListeCollaborateursAvecCriteres, so the
                        // unfiltered and filtered reads stay separate operations on the wire.
                        return CallMethod(typeof(ICollaborateursServiceV1), "LireListeCollaborateursAvecCriteres", new SingleChannelCallParameter[] { para_context, para_criteres })
                            as SimpleBusinessResultV2<List<CollaborateurV1>>;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retry) == false)
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Uses the name shared by both overloads, matching the BeforeCall above rather
                // than the remote operation name.
                AfterCall("LireListeCollaborateurs");
            }
        }
        #endregion
        /// <summary>
        /// Retourne un collaborateur en fonction de son code.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="codeCollaborateur"></param>
        /// <returns></returns>
        public virtual SimpleBusinessResultV2<CollaborateurV1> LireCollaborateurSelonCode(ExternalContextV1 context, String codeCollaborateur)
        {
            BeforeCall("LireCollaborateurSelonCode");
            
            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        SingleChannelCallParameter para_context = new SingleChannelCallParameter(context, typeof(ExternalContextV1), SingleChannelCallParameterModifier.None);
                        // The code is declared as typeof(string), so a null code still carries a
                        // type; no trimming or empty check is done here.
                        SingleChannelCallParameter para_codeCollaborateur = new SingleChannelCallParameter(codeCollaborateur, typeof(string), SingleChannelCallParameterModifier.None);
                        
                        return CallMethod(typeof(ICollaborateursServiceV1), "LireCollaborateurSelonCode", new SingleChannelCallParameter[] {para_context, para_codeCollaborateur}) 
							as SimpleBusinessResultV2<CollaborateurV1>;
                    }
                    catch (Exception ex)
                    {
						if (this.OnExceptionCall(ex, retry) == false)
						{
							throw;
						}
                    }
                }
            }
            finally
            {
                AfterCall("LireCollaborateurSelonCode");
            }
        }
		#endregion
    }
}
