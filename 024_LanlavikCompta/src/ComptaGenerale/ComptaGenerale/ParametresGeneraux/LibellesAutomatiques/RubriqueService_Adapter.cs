using System;

using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

using Lanlavik.Compta.Common.Entities;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// [WCF] Adaptateur pour le service <see cref="IRubriqueService"/>.
    /// </summary>
    /// <remarks>
    /// Cette classe étend Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase,
    /// qui fournit la plupart de la plomberie nécessaire à l'invocation du service hébergé par 
    /// le <em>Lanlavik.ServiceModel.Runtime.ServiceProviderHost</em> dans le garage. 
    /// <para>
    /// Il existe 2 classes de ce type mais ce n'est pas une erreur. Par contre, il ne faut pas les instancier
    /// toutes les 2.
    /// </para>
    /// <para>
    /// La première, comme c'est le cas ici, s'utilise directement lorsque l'on connait exactement le service que l'on souhaite invoquer.
    /// </para>
    /// <para>
    /// La deuxième, IRubriqueService_Proxy, ne sert quasiment jamais. On l'utilise lorsque l'on veut
    /// accéder dynamiquement à un service c'est à dire sans connaitre son type exact à l'avance. Par exemple, si vous devez acceder à 
    /// tous les services hébergés par le serviceProvider pour charger un plan de contôle, ce type est utile. La copie des journaux en ligne
    /// utilise également ce type de proxy.
    /// </para>
    /// <para>
    /// La transmission ou l'échange de l'une ou l'autre de ces classes entre un processus et un autre est impossible à cause de l'utilisation
    /// des generic dans la partie compatible .Net 2.0.
    /// </para>
    /// </remarks>
    public class RubriqueService_Adapter : StandardServiceStubBase<IRubriqueService>, IRubriqueServiceDynamic_ForWCF
    {
        #region [Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.IRubriqueService Implementation]

        /// <summary>
        /// Permet d'enregistrer une liste de rubrique.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <param name="listeAjout">[Liste(Rubrique)] Liste des rubriques à ajouter.</param>
        /// <param name="listeModification">[Liste(Rubrique)] Liste des rubriques à modifier.</param>
        /// <param name="listeSuppression">[Liste(Guid)] Liste des identifiants des rubriques à supprimer.</param>
        /// <returns>[BusinessResult]</returns>
        public virtual BusinessResult EnregistrerListeRubrique(System.Guid dossierId, System.Collections.Generic.List<Rubrique> listeAjout, System.Collections.Generic.List<Rubrique> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression)
        {
            // BeforeCall sits outside the try, so the finally below runs only once BeforeCall has
            // returned. From then on AfterCall runs exactly once per call, after the last attempt,
            // whether the call returns a result or rethrows.
            this.BeforeCall("EnregistrerListeRubrique");
            // This counter is local to the call, so every invocation starts its retry count at
            // zero and calls never share a budget. The post-increment hands OnExceptionCall the
            // count before it grows: 0 on the first failure, 1 on the second, 2 on the third.
            int attempCounter = 0;
            // The loop is left only by returning the remote result or by rethrowing. How many
            // attempts are made is decided entirely by OnExceptionCall. A bare throw passes the
            // original exception and its stack trace on to the caller.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.EnregistrerListeRubrique(dossierId, listeAjout, listeModification, listeSuppression);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("EnregistrerListeRubrique");
            }
        }

        /// <summary>
        /// Permet de charger une liste de rubrique en fonction d'un domaine et d'un dossier.
        /// </summary>
        /// <param name="domaineId">[Int32] Identifiant du domaine de la rubrique.</param>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <returns>[BusinessResult(Liste(Rubrique))]</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubrique(int domaineId, System.Guid dossierId)
        {
            // The same literal is passed to the AfterCall below, so both hooks report one
            // operation name. Keep the two identical when the method is renamed.
            this.BeforeCall("ChargerListeRubrique");
            int attempCounter = 0;
            // Every attempt sends the same domaineId and dossierId. Nothing is reread or
            // recomputed between attempts.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.ChargerListeRubrique(domaineId, dossierId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("ChargerListeRubrique");
            }
        }

        /// <summary>
        /// Permet de charger une rubrique en fonction de son id fonctionnel et d'un dossierId.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <param name="idFonctionnel">[Guid] Identifiant fonctionnel de la rubrique.</param>
        /// <returns>[BusinessResult(Rubrique)]</returns>
        public virtual BusinessResult<Rubrique> ChargerRubriqueParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel)
        {
            // An exception from BeforeCall reaches the caller directly. It is outside the try, so
            // neither OnExceptionCall nor AfterCall sees it.
            this.BeforeCall("ChargerRubriqueParIdFonctionnel");
            int attempCounter = 0;
            // Both identifiers are Guids passed by value, so a retry sends exactly the pair
            // received.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.ChargerRubriqueParIdFonctionnel(dossierId, idFonctionnel);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("ChargerRubriqueParIdFonctionnel");
            }
        }

        /// <summary>
        /// Permet de charger la liste des rubriques de l'étalon (dossier Id NULL).
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <returns>[BusinessResult(Liste(Rubrique))]</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubriqueEtalon(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeRubriqueEtalon");
            // Each call gets a fresh counter, so a failure in an earlier call never shortens the
            // attempts allowed here.
            int attempCounter = 0;
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.ChargerListeRubriqueEtalon(dossierId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("ChargerListeRubriqueEtalon");
            }
        }

        /// <summary>
        /// Permet de charger la liste des rubriques du dossier en cours ainsi que les rubriques dossier NULL (étalon) 
        /// qui n'ont aucune correspondance dossier avec une rubrique d'un dossier du même domaine.
        /// </summary>
        /// <param name="domaineId">[Int32] identidiant du domaine de la rubrique.</param>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <returns>[BusinessResult(Liste(Rubrique))]</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubriqueDossierEtEtalon(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeRubriqueDossierEtEtalon");
            int attempCounter = 0;
            // Only thrown exceptions reach the catch. A BusinessResult that carries an error is
            // returned as is and is never retried.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.ChargerListeRubriqueDossierEtEtalon(domaineId, dossierId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("ChargerListeRubriqueDossierEtEtalon");
            }
        }

        #endregion
    }

    /// <summary>
    /// [WCF] Proxy pour le service Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.IRubriqueService.
    /// </summary>
    /// <remarks>
    /// Voir la note concernant les 2 classes de type proxy existant dans la documentation de la classe RubriqueService_Adapter.
    /// </remarks>
    public class IRubriqueService_Proxy : SingleChannelProxyBase, IRubriqueService, IServiceBase
    {
        /// <summary>
        /// Initialises an instance of IRubriqueService_Proxy
        /// </summary>
        public IRubriqueService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        #region [Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.IRubriqueService Implementation]

        /// <summary>
        /// Permet d'enregistrer une liste de rubrique.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <param name="listeAjout">[Liste(Rubrique)] Liste des rubriques à ajouter.</param>
        /// <param name="listeModification">[Liste(Rubrique)] Liste des rubriques à modifier.</param>
        /// <param name="listeSuppression">[Liste(Guid)] Liste des identifiants des rubriques à supprimer.</param>
        /// <returns>[BusinessResult]</returns>
        public virtual BusinessResult EnregistrerListeRubrique(System.Guid dossierId, System.Collections.Generic.List<Rubrique> listeAjout, System.Collections.Generic.List<Rubrique> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression)
        {
            // Unlike the adapter, this proxy has no typed inner interface. The call is dispatched
            // by contract type and method name through CallMethod, with the same BeforeCall, retry
            // and AfterCall pattern.
            this.BeforeCall("EnregistrerListeRubrique");
            int attempCounter = 0;
            try
            {
                // The parameters are built inside the loop, so each attempt wraps the same
                // argument values in new SingleChannelCallParameter instances.
                while (true)
                    try
                    {
                        // parameter0 to parameter3 are handed to CallMethod in the declared order
                        // of EnregistrerListeRubrique: dossierId, listeAjout, listeModification,
                        // listeSuppression.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The declared type is given explicitly rather than read from the value,
                        // because a null listeAjout has no runtime type to read.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(listeAjout, typeof(System.Collections.Generic.List<Rubrique>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(listeModification, typeof(System.Collections.Generic.List<Rubrique>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(listeSuppression, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
                        // The method name is a string, so renaming the interface method still
                        // compiles and fails only when this line runs. The cast is inside the try,
                        // so a result of another type raises InvalidCastException, which also goes
                        // through OnExceptionCall.
                        return (BusinessResult)this.CallMethod(typeof(IRubriqueService), "EnregistrerListeRubrique", parameter0, parameter1, parameter2, parameter3);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, attempCounter++)) continue; else throw;
                    }
            }
            finally
            {
                this.AfterCall("EnregistrerListeRubrique");
            }
        }

        /// <summary>
        /// Permet de charger une liste de rubrique en fonction d'un domaine et d'un dossier.
        /// </summary>
        /// <param name="domaineId">[Int32] Identifiant du domaine de la rubrique.</param>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <returns>[BusinessResult(Liste(Rubrique))]</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubrique(int domaineId, System.Guid dossierId)
        {
            // As in the adapter, AfterCall below runs once per call, not once per attempt.
            this.BeforeCall("ChargerListeRubrique");
            int attempCounter = 0;
            try
            {
                while (true)
                    try
                    {
                        // The order matches the declared signature: domaineId first, then
                        // dossierId.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The returned object must be this closed generic BusinessResult type, or
                        // derive from it. A BusinessResult with another item type fails the cast.
                        return (BusinessResult<System.Collections.Generic.List<Rubrique>>)this.CallMethod(typeof(IRubriqueService), "ChargerListeRubrique", parameter0, parameter1);
                    }
                    catch (Exception exc)
                    {
                        // This catch also receives exceptions thrown while building the
                        // parameters, not only those from the remote call.
                        if (this.OnExceptionCall(exc, attempCounter++)) continue; else throw;
                    }
            }
            finally
            {
                this.AfterCall("ChargerListeRubrique");
            }
        }

        /// <summary>
        /// Permet de charger une rubrique en fonction de son id fonctionnel et d'un dossierId.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <param name="idFonctionnel">[Guid] Identifiant fonctionnel de la rubrique.</param>
        /// <returns>[BusinessResult(Rubrique)]</returns>
        public virtual BusinessResult<Rubrique> ChargerRubriqueParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel)
        {
            this.BeforeCall("ChargerRubriqueParIdFonctionnel");
            int attempCounter = 0;
            try
            {
                while (true)
                    try
                    {
                        // Both Guids are typed explicitly, and dossierId comes first as in the
                        // declared signature.
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(idFonctionnel, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<Rubrique>)this.CallMethod(typeof(IRubriqueService), "ChargerRubriqueParIdFonctionnel", parameter0, parameter1);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, attempCounter++)) continue; else throw;
                    }
            }
            finally
            {
                this.AfterCall("ChargerRubriqueParIdFonctionnel");
            }
        }

        /// <summary>
        /// Permet de charger la liste des rubriques de l'étalon (dossier Id NULL).
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <returns>[BusinessResult(Liste(Rubrique))]</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubriqueEtalon(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeRubriqueEtalon");
            int attempCounter = 0;
            try
            {
                while (true)
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // CallMethod gets a single parameter, matching the one-argument signature.
                        return (BusinessResult<System.Collections.Generic.List<Rubrique>>)this.CallMethod(typeof(IRubriqueService), "ChargerListeRubriqueEtalon", parameter0);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, attempCounter++)) continue; else throw;
                    }
            }
            finally
            {
                this.AfterCall("ChargerListeRubriqueEtalon");
            }
        }

        /// <summary>
        /// Permet de charger la liste des rubriques du dossier en cours ainsi que les rubriques dossier NULL (étalon) 
        /// qui n'ont aucune correspondance dossier avec une rubrique d'un dossier du même domaine.
        /// </summary>
        /// <param name="domaineId">[Int32] identidiant du domaine de la rubrique.</param>
        /// <param name="dossierId">[Guid] Identifiant du dossier de la rubrique.</param>
        /// <returns>[BusinessResult(Liste(Rubrique))]</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubriqueDossierEtEtalon(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeRubriqueDossierEtEtalon");
            int attempCounter = 0;
            try
            {
                while (true)
                    try
                    {
                        SingleChannelCallParameter parameter0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<System.Collections.Generic.List<Rubrique>>)this.CallMethod(typeof(IRubriqueService), "ChargerListeRubriqueDossierEtEtalon", parameter0, parameter1);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, attempCounter++)) continue; else throw;
                    }
            }
            finally
            {
                this.AfterCall("ChargerListeRubriqueDossierEtEtalon");
            }
        }

        #endregion

    }


}
