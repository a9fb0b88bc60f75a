/*
 * Exposes ICollaborateursServiceV1Dynamic_ForWCF on top of a StandardServiceStubBase of
 * ICollaborateursServiceV1. Each of the four methods forwards to InnerInterface with the same
 * arguments and returns its result unchanged. It mirrors
 * CollaborateursServiceV1Dynamic_ForWCF_Adapter, which exposes the plain contract over the
 * Dynamic_ForWCF one. Each method brackets the call with BeforeCall and AfterCall under the
 * operation name. On every exception it asks OnExceptionCall, with the count of retries so far,
 * whether to try again or rethrow.
 */
namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Adaptateur de service pour le contrat v1.
    /// </summary>
    public class CollaborateursServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.ICollaborateursServiceV1>, Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.ICollaborateursServiceV1Dynamic_ForWCF
    {
        #region ICollaborateursServiceV1 2.0 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1> LireCollaborateur(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idCollaborateur)
        {
            // BeforeCall precedes the try, so a failure in it skips both the forwarded call and
            // AfterCall.
            this.BeforeCall("LireCollaborateur");
            try
            {
                // Local to this call and reset to 0 each time; it reaches OnExceptionCall as the
                // number of retries already made.
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // InnerInterface.LireCollaborateur receives exactly the context and
                        // idCollaborateur given here; its result is returned without inspection.
                        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1> _result = this.InnerInterface.LireCollaborateur(context, idCollaborateur);
                        return _result; // ******* Sortie ou retour de la méthode ici *******
                    }
                    catch(System.Exception _exception)
                    {
                        // On true, the count goes up by one and the same forwarded call is made
                        // again; on false, control reaches the rethrow.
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
                this.AfterCall("LireCollaborateur");
            }
        }

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1>> LireListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context)
        {
            // This overload and the one taking criteres both report the operation as
            // LireListeCollaborateurs to BeforeCall and AfterCall.
            this.BeforeCall("LireListeCollaborateurs");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1>> _result = this.InnerInterface.LireListeCollaborateurs(context);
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
                this.AfterCall("LireListeCollaborateurs");
            }
        }
        #endregion
        
        #region ICollaborateursServiceV1 2.5 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1>> LireListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.CollaborateurFiltreV1 criteres)
        {
            // Second LireListeCollaborateurs overload; it differs from the one above only by the
            // criteres argument forwarded to InnerInterface.
            this.BeforeCall("LireListeCollaborateurs");
            try
            {
                int _retryCount = 0;
                while(true)
                {
                    try
                    {
                        // criteres goes through untouched, null included.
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
                // AfterCall runs once here after the final attempt, on both exit paths.
                this.AfterCall("LireListeCollaborateurs");
            }
        }
        #endregion
        
        #region ICollaborateursServiceV1 2.17 members

        /// <inheritdoc />
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV1> LireCollaborateurSelonCode(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, string codeCollaborateur)
        {
            // Same pattern for the lookup by code; codeCollaborateur is forwarded without any
            // check.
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
                        if (this.OnExceptionCall(_exception, _retryCount))
                        {
                            _retryCount++;
                            continue;
                        }
                        // Rethrows the original exception unchanged when OnExceptionCall declines
                        // a retry.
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
