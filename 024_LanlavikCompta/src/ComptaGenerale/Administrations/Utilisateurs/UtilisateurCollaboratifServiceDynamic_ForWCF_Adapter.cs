/*
 * Presents the collaborative-user operations through IUtilisateurCollaboratifService and sends
 * each call to an inner object reached through the base class's InnerInterface, which exposes the
 * same operations under the IUtilisateurCollaboratifServiceDynamic_ForWCF contract. Every public
 * method follows one pattern. It calls BeforeCall with the method's name, runs a retry loop around
 * the single forwarded call, and calls AfterCall in a finally block. OnExceptionCall in the base
 * class decides whether a failed call is tried again, given the exception and the zero-based
 * attempt count. The adapter keeps no state beyond its base's, and it neither checks nor changes
 * arguments or results.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    using Lanlavik.ServiceModel;
    using System;
    
    
    /// <summary>
    /// The base's generic argument and the implemented interface are the two contracts being
    /// bridged, and their operations have identical signatures, so each method here is a one-to-one
    /// forward. Any member added to IUtilisateurCollaboratifService must be implemented here for
    /// the class to compile. Copying the same pattern keeps the hooks and retry behaviour
    /// consistent.
    /// </summary>
    public class UtilisateurCollaboratifServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IUtilisateurCollaboratifServiceDynamic_ForWCF>, IUtilisateurCollaboratifService
    {
        
        /// <summary>
        /// All four values go to the base constructor unchanged and the adapter adds no setup of
        /// its own. How the endpoint name, configuration file, context and service provider are
        /// used is therefore decided by ServiceProxyBase.
        /// </summary>
        public UtilisateurCollaboratifServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : 
                    base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// The boolean is computed by the inner call, and its BusinessResult&lt;bool&gt; is
        /// returned as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstUtilisateurCollaborateurInterne(System.Guid utilisateurId)
        {
            // BeforeCall sits before the try, so if it throws, the finally is never entered and
            // AfterCall is not called for this invocation. Its name literal matches the one given
            // to AfterCall below, so keep both strings in step when renaming.
            this.BeforeCall("EstUtilisateurCollaborateurInterne");
            // Counts failed attempts so far and is read only by OnExceptionCall, which lets the
            // base decide on any attempt limit.
            int tentative;
            Lanlavik.Data.BusinessResult<bool> retour;
            try
            {
                // Starting at zero, the first failure is reported as attempt 0. If
                // OnExceptionCall(exc, 0) returns true, the counter becomes 1 and the next failure
                // is reported as attempt 1.
                tentative = 0;
                // The loop has no bound of its own. It ends only through the break after a
                // successful call or through the rethrow when OnExceptionCall returns false.
                for (;;)
                {
                    try
                    {
                        // Arguments are passed through exactly as received on every attempt, with
                        // no null or range check in this adapter.
                        retour = base.InnerInterface.EstUtilisateurCollaborateurInterne(utilisateurId);
                        // This break, right after retour is assigned, is the loop's only normal
                        // exit, which is why the compiler accepts retour as definitely assigned at
                        // the return.
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        // Every exception type is caught, so the retry decision covers all
                        // failures of the forwarded call and not only communication errors. A true
                        // result means try again.
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            // Only a retried failure increments the counter; a success leaves it
                            // as it is.
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see the inner call's failure rather than a new
                            // one.
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether it ends in success or in the final rethrow,
                // however many attempts were made. For example, if attempt 0 fails and is retried
                // and attempt 1 succeeds, the inner call ran twice while BeforeCall and AfterCall
                // each ran once.
                this.AfterCall("EstUtilisateurCollaborateurInterne");
            }
            // Reached only after a successful attempt, because a failure that was not retried has
            // already left through the rethrow.
            return retour;
        }
        
        /// <summary>
        /// The date bounds go through as given. This adapter does not check that dateDebut precedes
        /// dateFin or that domaineId is positive.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion>> ChargerHistoriqueConnexionCollaboratif(int domaineId, System.Guid utilisateurId, System.DateTime dateDebut, System.DateTime dateFin)
        {
            this.BeforeCall("ChargerHistoriqueConnexionCollaboratif");
            int tentative;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.Common.Administrations.HistoriqueConnexion>> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        // All four parameters are resent unchanged on each retry, so every attempt
                        // asks for the same period.
                        retour = base.InnerInterface.ChargerHistoriqueConnexionCollaboratif(domaineId, utilisateurId, dateDebut, dateFin);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                // Uses the same literal as the BeforeCall at the top of this method.
                this.AfterCall("ChargerHistoriqueConnexionCollaboratif");
            }
            return retour;
        }
        
        /// <summary>
        /// The user id and application mode are forwarded without validation, and the list of
        /// functions is built entirely by the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> DonnerListeFonctionnalitesLiesAuRole(System.Guid utilisateurId, Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementApplication)
        {
            this.BeforeCall("DonnerListeFonctionnalitesLiesAuRole");
            int tentative;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.DonnerListeFonctionnalitesLiesAuRole(utilisateurId, modeFonctionnementApplication);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeFonctionnalitesLiesAuRole");
            }
            return retour;
        }
        
        /// <summary>
        /// An empty list or a failed BusinessResult from the inner call is handed back without
        /// inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> DonnerListeFonctionnalitesSurchargeUtilisateur(System.Guid utilisateurId)
        {
            this.BeforeCall("DonnerListeFonctionnalitesSurchargeUtilisateur");
            int tentative;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.DonnerListeFonctionnalitesSurchargeUtilisateur(utilisateurId);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeFonctionnalitesSurchargeUtilisateur");
            }
            return retour;
        }
        
        /// <summary>
        /// Nothing here checks the two lists for null, overlap between them or duplicates within
        /// them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerSurchargeDroitsUtilisateur(System.Guid idUtilisateur, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite> fonctionnalitesUtilisateurAAjouter, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite> fonctionnalitesUtilisateurASupprimer)
        {
            this.BeforeCall("EnregistrerSurchargeDroitsUtilisateur");
            int tentative;
            Lanlavik.Data.BusinessResult retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        // A retry sends the same pair of lists again, so every failure that
                        // OnExceptionCall allows to be retried resends the whole change set.
                        retour = base.InnerInterface.EnregistrerSurchargeDroitsUtilisateur(idUtilisateur, fonctionnalitesUtilisateurAAjouter, fonctionnalitesUtilisateurASupprimer);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerSurchargeDroitsUtilisateur");
            }
            return retour;
        }
        
        /// <summary>
        /// The UtilisateurCollaboratif object is handed on as received, so a null argument is not
        /// rejected here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourUtilisateurCollaboratif(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.UtilisateurCollaboratif utilisateur)
        {
            this.BeforeCall("MettreAJourUtilisateurCollaboratif");
            int tentative;
            Lanlavik.Data.BusinessResult retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.MettreAJourUtilisateurCollaboratif(utilisateur);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("MettreAJourUtilisateurCollaboratif");
            }
            return retour;
        }
        
        /// <summary>
        /// Only dossierId is forwarded, and the adapter does no filtering or sorting of the
        /// returned users.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.UtilisateurCollaboratif>> ChargerListeUtilisateursCollaboratifLieesAuDossier(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeUtilisateursCollaboratifLieesAuDossier");
            int tentative;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.UtilisateurCollaboratif>> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.ChargerListeUtilisateursCollaboratifLieesAuDossier(dossierId);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeUtilisateursCollaboratifLieesAuDossier");
            }
            return retour;
        }
        
        /// <summary>
        /// Returns the inner result unchanged; the method adds only the hooks and the retry loop
        /// around it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.UtilisateurCollaboratif> ChargerUtilisateurCollaboratif(System.Guid utilisateurId)
        {
            this.BeforeCall("ChargerUtilisateurCollaboratif");
            int tentative;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.UtilisateurCollaboratif> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.ChargerUtilisateurCollaboratif(utilisateurId);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerUtilisateurCollaboratif");
            }
            return retour;
        }
        
        /// <summary>
        /// The ClientCollaboratifV1 items come from the GI.External namespace, and the adapter
        /// relays them without mapping them to another type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateur(System.Guid utilisateurId)
        {
            this.BeforeCall("ChargerListeEntrepriseUtilisateur");
            int tentative;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.ChargerListeEntrepriseUtilisateur(utilisateurId);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEntrepriseUtilisateur");
            }
            return retour;
        }
        
        /// <summary>
        /// The whole filter travels as one argument, so adding a criterion to ParamListeEntreprise
        /// needs no change to this method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateurFiltre(ParamListeEntreprise paramListeEntreprise)
        {
            this.BeforeCall("ChargerListeEntrepriseUtilisateurFiltre");
            int tentative;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.ChargerListeEntrepriseUtilisateurFiltre(paramListeEntreprise);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEntrepriseUtilisateurFiltre");
            }
            return retour;
        }
        
        /// <summary>
        /// Both parameters are Guid, so swapping them would still compile. The forwarded order must
        /// match the contract's order: utilisateurId first, then entrepriseId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstUtilisateurLieAuDossier(System.Guid utilisateurId, System.Guid entrepriseId)
        {
            this.BeforeCall("EstUtilisateurLieAuDossier");
            int tentative;
            Lanlavik.Data.BusinessResult<bool> retour;
            try
            {
                tentative = 0;
                for (;;)
                {
                    try
                    {
                        retour = base.InnerInterface.EstUtilisateurLieAuDossier(utilisateurId, entrepriseId);
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EstUtilisateurLieAuDossier");
            }
            return retour;
        }
    }
}
