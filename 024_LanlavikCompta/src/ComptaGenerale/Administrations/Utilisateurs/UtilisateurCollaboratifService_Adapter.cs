/*
 * Mirrors UtilisateurCollaboratifServiceDynamic_ForWCF_Adapter by exposing
 * IUtilisateurCollaboratifServiceDynamic_ForWCF and relaying each operation to an inner
 * IUtilisateurCollaboratifService reached through StandardServiceStubBase's InnerInterface.
 * Control runs from the contract method to BeforeCall, then through a loop that calls the inner
 * service until it succeeds or OnExceptionCall declines another attempt, and finally to AfterCall.
 * Results come back as the inner service produced them, and exceptions that are not retried are
 * rethrown as caught. The methods differ only in the name literal and the forwarded call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    using Lanlavik.ServiceModel;
    using System;
    
    
    /// <summary>
    /// The contracts are swapped relative to the other adapter: here the WCF contract is
    /// implemented and the business interface is the inner target. No constructor is declared, so
    /// the compiler supplies a public parameterless one that calls the base's parameterless
    /// constructor, which must therefore exist and be accessible.
    /// </summary>
    public class UtilisateurCollaboratifService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IUtilisateurCollaboratifService>, IUtilisateurCollaboratifServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// A contract entry point whose body adds nothing beyond the hook calls and the retry loop
        /// around the inner service call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstUtilisateurCollaborateurInterne(System.Guid utilisateurId)
        {
            // The operation name is given as a literal that appears again in AfterCall, so
            // renaming the method should update both strings.
            this.BeforeCall("EstUtilisateurCollaborateurInterne");
            // Local to this invocation, so concurrent calls on the same stub never share a retry
            // count.
            int tentative;
            Lanlavik.Data.BusinessResult<bool> retour;
            try
            {
                // Reset to zero on every invocation. The value passed to OnExceptionCall is the
                // number of earlier failed attempts in this invocation, so the third failure
                // passes 2.
                tentative = 0;
                // Exits only by the break on success or by the rethrow. A call that always fails
                // keeps reaching the inner service for as long as OnExceptionCall returns true.
                for (;;)
                {
                    try
                    {
                        // The inner service gets the caller's arguments directly, and no
                        // translation is needed because both contracts use identical signatures.
                        retour = base.InnerInterface.EstUtilisateurCollaborateurInterne(utilisateurId);
                        // The break is the only normal exit, so retour always holds the inner
                        // result when the method returns.
                        break;
                    }
                    catch (System.Exception exc)
                    {
                        // The base method sees both the exception and the attempt number, so it
                        // alone decides which failures are retried and how many times.
                        if (this.OnExceptionCall(exc, tentative))
                        {
                            // Grows by one per retried failure: 0 during the first attempt, 1
                            // during the second, and so on.
                            tentative = (tentative + 1);
                        }
                        else
                        {
                            // A failure that is not retried leaves here with its original
                            // exception object and stack trace, and the finally runs AfterCall as
                            // it propagates.
                            throw ;
                        }
                    }
                }
            }
            finally
            {
                // In the finally, AfterCall pairs with a BeforeCall that has completed, and it
                // runs whether the method returns or throws.
                this.AfterCall("EstUtilisateurCollaborateurInterne");
            }
            // Returns the value from the single successful attempt; earlier attempts produced no
            // value because they threw.
            return retour;
        }
        
        /// <summary>
        /// The four values are relayed in their declared order, and neither the integer nor the two
        /// DateTime bounds are checked here.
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
                        // The same dates are sent again on each retry.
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
                this.AfterCall("ChargerHistoriqueConnexionCollaboratif");
            }
            return retour;
        }
        
        /// <summary>
        /// The user id and mode pass straight through, and the inner service builds the list of
        /// functions tied to the role.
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
        /// The result list is returned as produced, so an empty list reaches the caller the same
        /// way as a filled one.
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
        /// Returns the non-generic BusinessResult, unlike the read operations, which return
        /// BusinessResult&lt;T&gt;.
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
                        // Retrying sends the same add and remove lists to the inner service again.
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
        /// The user object goes on as received, and null is not rejected here.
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
                        // Each retry re-sends this same object.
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
        /// As with the other loaders, the list of users for the folder is produced entirely by the
        /// inner service.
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
        /// This single-user loader is wrapped by the hooks and the retry loop exactly as the list
        /// loaders are.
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
        /// The ClientCollaboratifV1 items are returned from the GI.External namespace without
        /// conversion.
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
        /// The filter arrives as one ParamListeEntreprise object and is forwarded intact, so only
        /// the inner service reads its fields.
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
        /// Both parameters share the Guid type, so the compiler would not catch a swapped order.
        /// This call keeps utilisateurId first and entrepriseId second, matching the contract.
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
