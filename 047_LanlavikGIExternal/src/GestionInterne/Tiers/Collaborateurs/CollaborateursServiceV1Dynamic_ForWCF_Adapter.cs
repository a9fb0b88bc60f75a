/*
 * Implements ICollaborateursServiceV1 by forwarding each call to the InnerInterface of a
 * ServiceProxyBase built for ICollaborateursServiceV1Dynamic_ForWCF, the contract that
 * CollaborateursServiceV1_Adapter exposes in the other direction. The constructor only hands the
 * endpoint configuration name, the configuration file, the client context and the service provider
 * to that base. Every method brackets the forwarded call with BeforeCall and AfterCall under the
 * operation name. Each exception goes to OnExceptionCall with the retry count, with a retry on
 * true and a rethrow on false. Arguments and results pass through unchanged.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Adaptateur de service pour le contrat v1.
    /// </summary>
    public class CollaborateursServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.ICollaborateursServiceV1Dynamic_ForWCF>, Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.ICollaborateursServiceV1
    {
        /// <summary>
        /// Constructeur de la classe <see cref="Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateursServiceV1Dynamic_ForWCF_Adapter"/>.
        /// </summary>
        /// <param name="endpointConfigurationName">Identifiant du service / nom de l'élément &lt;client&gt; dans la configuration.</param>
        /// <param name="wcfFileConfig">Fichier de configuration WCF user.config.</param>
        /// <param name="context">Le contexte client WCF utilisé par les proxies de ce service agent.</param>
        /// <param name="serviceProvider">Doit-être utilisé dès lors que ce proxy utilise des DynamicChannels ou des Action du contrat associé à des objets ServiceProvider pour obtenir le value de cette Action lorsque cette Action existe.</param>
        public CollaborateursServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        #region ICollaborateursServiceV1 2.0 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1> LireCollaborateur(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idCollaborateur)
        {
            // If BeforeCall throws, the try is never entered and AfterCall does not run.
            this.BeforeCall("LireCollaborateur");
            try
            {
                // Counts retries already made for this call; it starts at 0 on each call and is
                // passed to OnExceptionCall before being incremented.
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Any exception thrown by InnerInterface.LireCollaborateur is caught below
                        // and offered to OnExceptionCall; the result, null included, is returned
                        // as received.
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1> _result = this.InnerInterface.LireCollaborateur(context, idCollaborateur);
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        // A bare throw keeps the original exception and stack trace; the finally
                        // then calls AfterCall.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireCollaborateur");
            }
        }

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1>> LireListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        {
            // Overload without criteres; it shares the operation name LireListeCollaborateurs with
            // the overload below in BeforeCall and AfterCall.
            this.BeforeCall("LireListeCollaborateurs");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // The compiler picks the one-argument InnerInterface overload here,
                        // matching this method's signature.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1>> _result = this.InnerInterface.LireListeCollaborateurs(context);
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            // Example: after a first failure with count 0 is answered true, the
                            // count is 1 and the same call is repeated; the next failure is
                            // reported with 1.
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeCollaborateurs");
            }
        }
        #endregion
        
        #region ICollaborateursServiceV1 2.5 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1>> LireListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.CollaborateurFiltreV1 criteres)
        {
            // BeforeCall receives the same string as in the overload without criteres, so these
            // hooks get no name that tells the two overloads apart.
            this.BeforeCall("LireListeCollaborateurs");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // criteres is forwarded as given, null included; this adapter does not
                        // read or check it.
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1>> _result = this.InnerInterface.LireListeCollaborateurs(context, criteres);
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, after the last attempt, whether the method returned or
                // rethrew.
                this.AfterCall("LireListeCollaborateurs");
            }
        }
        #endregion
        
        #region ICollaborateursServiceV1 2.17 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1> LireCollaborateurSelonCode(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, string codeCollaborateur)
        {
            // Looks up by a code string rather than by Guid; codeCollaborateur is passed on
            // without trimming or a null check.
            this.BeforeCall("LireCollaborateurSelonCode");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1> _result = this.InnerInterface.LireCollaborateurSelonCode(context, codeCollaborateur);
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        // OnExceptionCall alone bounds the loop: nothing else stops a run of
                        // retries while it keeps answering true.
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireCollaborateurSelonCode");
            }
        }

        #endregion
    }
    
}
