/*
 * Client-side proxy for IExercicesServiceV1 that turns each interface operation into a call
 * through the inherited CallMethod. Each operation wraps its arguments in
 * SingleChannelCallParameter objects, names the contract by its interface type and the operation
 * by a string literal, and casts the returned object to its declared result type. The constructor
 * passes its caller, service provider and client context unchanged to SingleChannelProxyBase, and
 * no other state is declared here. Every operation runs the same sequence: BeforeCall with the
 * operation name, then a loop that rebuilds the parameters and calls CallMethod. A catch asks
 * OnExceptionCall whether to try again, given the count of earlier failures, and AfterCall runs in
 * a finally block. Every operation is virtual, so a derived class may replace any of them.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.GI.External.GestionInterne.Tiers.Exercices
{
    /// <summary>
    /// Responsable de gérer les données relatives aux exercices comptables.
    /// </summary>
    public class IExercicesServiceV1_Proxy : SingleChannelProxyBase, IExercicesServiceV1
    {
        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="caller">Le gestionnaire d'appel pour les addins de service.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        /// <param name="clientContext">L'identifiant du client.</param>
        public IExercicesServiceV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext) 
        {
            
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Autoriser l'arrêté provisoire des journaux. 
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="codesJournaux">Codes des journaux concernés</param>
        /// <param name="exercice">Exercice</param>
        public virtual SimpleBusinessResultV2<bool> AutoriserArreteJournal(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<System.String> codesJournaux, ExerciceV1 exercice)
        {
            // BeforeCall sits outside the try, so if it throws, the finally below never runs and
            // AfterCall is not called. Once the try is entered, every way out of the method passes
            // through AfterCall exactly once, however many attempts were made.
            BeforeCall("AutoriserArreteJournal");
            // Counts failed attempts so far. It starts at 0, so the first failure is reported to
            // OnExceptionCall as attempt 0, the second as attempt 1, and so on.
            int numberAttempt = 0;
            try
            {
                // The loop has no exit condition of its own. It ends only by returning a result or
                // by an exception escaping the catch, so the number of retries is bounded only by
                // what OnExceptionCall answers.
                do
                {
                    try
                    {
                        // Each argument is wrapped with its declared static type rather than the
                        // runtime type of its value, so a null context, list or exercice still
                        // goes out with a type. The wrappers are built again on every pass of the
                        // loop.
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // An empty or null list of journal codes is not checked here and is
                        // forwarded as given.
                        SingleChannelCallParameter __codesJournaux = new SingleChannelCallParameter(codesJournaux, typeof(System.Collections.Generic.List<System.String>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // The operation name and the arguments, listed in the same order as this
                        // method's parameters, identify the call on IExercicesServiceV1. The cast
                        // is inside the try, so a result of another type raises
                        // InvalidCastException, which goes through the same retry decision as any
                        // other failure.
                        return (SimpleBusinessResultV2<bool>)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "AutoriserArreteJournal", __context, __entrepriseId, __codesJournaux, __exercice);
                    }
                    catch (Exception e)
                    {
                        // When OnExceptionCall returns true, the counter grows and the whole call
                        // is tried again. When it returns false, the bare throw rethrows the
                        // original exception with its stack trace intact, and the finally still
                        // calls AfterCall.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("AutoriserArreteJournal"); }
        }

        /// <summary>
        /// Autoriser la suppression d'un compte. 
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="compte">Compte à supprimer</param>
        /// <param name="exercice">Exercice</param>
        public virtual SimpleBusinessResultV2<bool> AutoriserSuppressionCompte(ExternalContextV1 context, System.Guid entrepriseId, System.String compte, ExerciceV1 exercice)
        {
            // The name passed here is the same literal used by CallMethod and AfterCall below, so
            // all three calls refer to AutoriserSuppressionCompte.
            BeforeCall("AutoriserSuppressionCompte");
            // The counter is a local, reset to zero for each public call, so attempts are never
            // shared between calls or between operations.
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // A single account code is sent as a string. A null or empty code reaches
                        // the service without any local check.
                        SingleChannelCallParameter __compte = new SingleChannelCallParameter(compte, typeof(System.String), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // Checks one account and returns a SimpleBusinessResultV2<bool>.
                        // AutoriserSuppressionListeComptes below handles several accounts in one
                        // call and returns a list instead.
                        return (SimpleBusinessResultV2<bool>)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "AutoriserSuppressionCompte", __context, __entrepriseId, __compte, __exercice);
                    }
                    catch (Exception e)
                    {
                        // For example, suppose the first call fails and OnExceptionCall(e, 0)
                        // returns true, so the counter becomes 1. If the retry also fails and
                        // OnExceptionCall(e, 1) returns false, that second exception is what the
                        // caller receives.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("AutoriserSuppressionCompte"); }
        }

        /// <summary>
        /// Autoriser la suppression d'une liste de comptes. 
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="comptes">Liste des comptes</param>
        /// <param name="exercice">Exercice</param>
        public virtual SimpleBusinessResultV2<System.Collections.Generic.List<System.String>> AutoriserSuppressionListeComptes(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<System.String> comptes, ExerciceV1 exercice)
        {
            // Same entry step as the single-account check, under this operation's own name.
            BeforeCall("AutoriserSuppressionListeComptes");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The accounts travel as one List<string> argument, so the whole list is
                        // checked in a single remote call rather than in one call per account.
                        SingleChannelCallParameter __comptes = new SingleChannelCallParameter(comptes, typeof(System.Collections.Generic.List<System.String>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // SimpleBusinessResultV2<List<string>> is the only result type in this
                        // file whose payload is a list. The cast expects exactly that generic
                        // type.
                        return (SimpleBusinessResultV2<System.Collections.Generic.List<System.String>>)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "AutoriserSuppressionListeComptes", __context, __entrepriseId, __comptes, __exercice);
                    }
                    catch (Exception e)
                    {
                        // A caught exception never leaves the loop with a partial result. Either
                        // the full call is redone, starting again from building the parameters, or
                        // the exception propagates to the caller.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("AutoriserSuppressionListeComptes"); }
        }

        /// <summary>
        /// Autoriser la clôture d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId"> Identifiant de l'entreprise</param>
        /// <param name="exercice"> Exercice à contrôler</param>
        public virtual SimpleBusinessResultV2 AutoriserClotureExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the closing check; AfterCall in the finally uses the same name.
            BeforeCall("AutoriserClotureExercice");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        // Only three arguments are sent here: the context, the company id and the
                        // exercice. Unlike the journal and account checks, there is no extra item
                        // to test.
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // The result is the non-generic SimpleBusinessResultV2. The three
                        // authorisation calls above return typed results instead.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "AutoriserClotureExercice", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // Same retry rule as every operation here: OnExceptionCall receives the
                        // exception and the number of earlier failures, and its answer decides
                        // between another pass and a rethrow.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("AutoriserClotureExercice"); }
        }
        
        /// <summary>
        /// Lancer les traitements par phases de la clôture d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à clôturer.</param>
        public virtual SimpleBusinessResultV2 NotifierClotureExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the closing notification.
            BeforeCall("NotifierClotureExercice");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        // The context is wrapped first, and CallMethod receives the arguments in
                        // the order they are built here.
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // Forwards the closing notification for one exercice.
                        // NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables below
                        // makes the same kind of call with an added boolean.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierClotureExercice", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // A retry sends the same notification again. The proxy keeps no record of
                        // whether a failed attempt reached the service, so repeating it is left to
                        // OnExceptionCall's judgement.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierClotureExercice"); }
        }
        
        /// <summary>
        /// Lancer les traitements par phases de la clôture d'un exercice avec choix pour les informations extra-comptables.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à clôturer.</param>
        /// <param name="repriseInfosExtraComptable">L'utilisateur souhaite-t-il reprendre les informations extra comptables.</param>
        public virtual SimpleBusinessResultV2 NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice, System.Boolean repriseInfosExtraComptable)
        {
            // The same long literal is repeated in CallMethod and AfterCall, so all three refer to
            // one operation.
            BeforeCall("NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        // The first three wrappers match those of NotifierClotureExercice. Only
                        // the fourth is added.
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);
                        // The flag is a value type, so unlike the context and exercice it can
                        // never be null. It is wrapped with typeof(System.Boolean) like the other
                        // arguments.
                        SingleChannelCallParameter __repriseInfosExtraComptable = new SingleChannelCallParameter(repriseInfosExtraComptable, typeof(System.Boolean), SingleChannelCallParameterModifier.None);

                        // Four arguments are sent in declaration order, with the flag last.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables", __context, __entrepriseId, __exercice, __repriseInfosExtraComptable);
                    }
                    catch (Exception e)
                    {
                        // A failure here follows the same rule: a true answer sends all four
                        // arguments again, including the same flag value.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables"); }
        }
        
        /// <summary>
        /// Lancer les traitements par phases de la déclôture d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à déclôturer.</param>
        public virtual SimpleBusinessResultV2 NotifierDeclotureExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the reopening notification.
            BeforeCall("NotifierDeclotureExercice");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The exercice to reopen is wrapped as ExerciceV1 whether or not it is
                        // null.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // Uses the same three-argument shape as the closing notification, under
                        // the operation name NotifierDeclotureExercice, and returns the
                        // non-generic result.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierDeclotureExercice", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // If OnExceptionCall declines to retry, the exception leaves the method
                        // only after AfterCall has run.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierDeclotureExercice"); }
        }

        /// <summary>
        /// Lancer les traitements par phases de la création d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à créer.</param>
        public virtual SimpleBusinessResultV2 NotifierCreationExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the creation notification.
            BeforeCall("NotifierCreationExercice");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The new exercice goes as a single ExerciceV1 argument. The proxy builds
                        // no other values from it.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // Casts to the non-generic SimpleBusinessResultV2, as the other
                        // notifications with three arguments do.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierCreationExercice", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // Attempt numbers restart at 0 for each call to NotifierCreationExercice.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierCreationExercice"); }
        }

        /// <summary>
        /// Lancer les traitements par phases de la autorisation de modification d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à modifier.</param>
        /// <param name="newExercice">Les nouvelles valeurs pour l'exercice.</param>
        public virtual SimpleBusinessResultV2 AutoriserModificationExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice, ExerciceV1 newExercice)
        {
            // Entry hook for the modification check.
            BeforeCall("AutoriserModificationExercice");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // This is the exercice as it currently stands.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);
                        // The current exercice and its new values share the declared type
                        // ExerciceV1 and are told apart only by position, so swapping the two
                        // arguments would still compile.
                        SingleChannelCallParameter __newExercice = new SingleChannelCallParameter(newExercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // The four wrappers are passed in the same order as the method's
                        // parameters, with the current exercice before the new one.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "AutoriserModificationExercice", __context, __entrepriseId, __exercice, __newExercice);
                    }
                    catch (Exception e)
                    {
                        // A retry rebuilds both ExerciceV1 wrappers from the same two arguments.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("AutoriserModificationExercice"); }
        }

        /// <summary>
        /// Lancer les traitements par phases de la modification d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à modifier.</param>
        public virtual SimpleBusinessResultV2 NotifierModificationExerciceCompta(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the modification notification.
            BeforeCall("NotifierModificationExerciceCompta");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Only the modified exercice is sent. Unlike
                        // AutoriserModificationExercice, no separate new values are passed.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // Returns the non-generic result under the operation name
                        // NotifierModificationExerciceCompta.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierModificationExerciceCompta", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // The shared retry rule applies here unchanged.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierModificationExerciceCompta"); }
        }

        /// <summary>
        /// Lancement les traitements par phases de la modification d'un exercice lorsq'il n'y a qu'un seul exercice actif.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">Valeurs de l'exercice à modifier.</param>
        public virtual SimpleBusinessResultV2<System.String> NotifierModificationExerciceComptaQuandUnSeulExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the modification notification used when only one exercice is active.
            BeforeCall("NotifierModificationExerciceComptaQuandUnSeulExercice");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The exercice argument carries the values to apply. Nothing else is sent
                        // besides the context and company id.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // Unlike the other notifications, this one returns
                        // SimpleBusinessResultV2<string>, so callers get a string payload along
                        // with the outcome.
                        return (SimpleBusinessResultV2<System.String>)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierModificationExerciceComptaQuandUnSeulExercice", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // An InvalidCastException from a mismatched result type would also reach
                        // OnExceptionCall here, because the cast runs inside the try.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierModificationExerciceComptaQuandUnSeulExercice"); }
        }

        /// <summary>
        /// Lancer les traitements par phases de la autorisation de suppression d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à supprimer.</param>
        public virtual SimpleBusinessResultV2 AutoriserSuppressionExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the deletion check.
            BeforeCall("AutoriserSuppressionExercice");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The exercice to delete is sent whole as ExerciceV1.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // The deletion check returns the non-generic result, like
                        // AutoriserClotureExercice and AutoriserModificationExercice.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "AutoriserSuppressionExercice", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // The shared retry rule applies here unchanged.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("AutoriserSuppressionExercice"); }
        }

        /// <summary>
        /// Lancer les traitements par phases de la suppression d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">L'identifiant de l'entreprise.</param>
        /// <param name="exercice">Exercice à supprimer.</param>
        public virtual SimpleBusinessResultV2 NotifierSuppressionExerciceCompta(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for the deletion notification.
            BeforeCall("NotifierSuppressionExerciceCompta");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The same exercice shape is sent as for the deletion check, under another
                        // operation name.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // The operation name NotifierSuppressionExerciceCompta identifies the
                        // call. The result is non-generic.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierSuppressionExerciceCompta", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // If a retry is refused, the caller receives the exception from the latest
                        // attempt, not the first one.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierSuppressionExerciceCompta"); }
        }

        /// <summary>
        /// Surcharge du service interne; lancer les traitements par phases de la création d'un exercice par défaut.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à créer. C'est un exercice par défaut.</param>
        public virtual SimpleBusinessResultV2 NotifierModificationExerciceDefautCompta(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice)
        {
            // Entry hook for this operation; the name given here matches the CallMethod and
            // AfterCall literals below.
            BeforeCall("NotifierModificationExerciceDefautCompta");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // A single ExerciceV1 is sent, with the same three-argument shape as the
                        // other exercice notifications.
                        SingleChannelCallParameter __exercice = new SingleChannelCallParameter(exercice, typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1), SingleChannelCallParameterModifier.None);

                        // Forwarded under the operation name
                        // NotifierModificationExerciceDefautCompta, and cast to the non-generic
                        // result.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "NotifierModificationExerciceDefautCompta", __context, __entrepriseId, __exercice);
                    }
                    catch (Exception e)
                    {
                        // The shared retry rule applies here unchanged.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("NotifierModificationExerciceDefautCompta"); }
        }

        /// <summary>
        /// Donner l'exercice suivant sur la date de fin d'un exercice donné.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="dateFin">Date de fin de l'exercice pour lequel on veut l'exercice suivant.</param>
        public virtual SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> DonnerExerciceSuivant(ExternalContextV1 context, System.Guid entrepriseId, System.DateTime dateFin)
        {
            // Entry hook for the forward lookup.
            BeforeCall("DonnerExerciceSuivant");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The search key is a DateTime, not an exercice. It is wrapped with
                        // typeof(System.DateTime), and no normalisation of its Kind or time-of-day
                        // part is done here.
                        SingleChannelCallParameter __dateFin = new SingleChannelCallParameter(dateFin, typeof(System.DateTime), SingleChannelCallParameterModifier.None);

                        // The payload is a single ExerciceV1. The proxy casts the whole result and
                        // does not inspect whether an exercice was found.
                        return (SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "DonnerExerciceSuivant", __context, __entrepriseId, __dateFin);
                    }
                    catch (Exception e)
                    {
                        // The lookup may be repeated with the same date if OnExceptionCall allows
                        // it.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("DonnerExerciceSuivant"); }
        }
        
        /// <summary>
        /// Donner l'exercice qui précède une date donnée.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="dateRecherche">Date pour laquelle on veut l'exercice précédent.</param>
        public virtual SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> DonnerExercicePrecedent(ExternalContextV1 context, System.Guid entrepriseId, System.DateTime dateRecherche)
        {
            // Entry hook for the backward lookup.
            BeforeCall("DonnerExercicePrecedent");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The reference date is passed as dateRecherche. Like dateFin in
                        // DonnerExerciceSuivant, it is a value type and cannot be null.
                        SingleChannelCallParameter __dateRecherche = new SingleChannelCallParameter(dateRecherche, typeof(System.DateTime), SingleChannelCallParameterModifier.None);

                        // Mirrors DonnerExerciceSuivant: it has the same argument shape and the
                        // same SimpleBusinessResultV2<ExerciceV1> result, and differs only in the
                        // operation name.
                        return (SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "DonnerExercicePrecedent", __context, __entrepriseId, __dateRecherche);
                    }
                    catch (Exception e)
                    {
                        // The shared retry rule applies here unchanged.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("DonnerExercicePrecedent"); }
        }
        
        /// <summary>
        /// Met à jour sur les exercices donnés en paramètrele nombre d'écritures et de mouvements.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="lstExercices">Liste des exercices pour mettre à jour le nombre de mouvements et d'écritures.</param>
        public virtual SimpleBusinessResultV2 MettreAJourNbEcrituresEtMouvements(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<ExerciceV1> lstExercices)
        {
            // Entry hook for the bulk count update.
            BeforeCall("MettreAJourNbEcrituresEtMouvements");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The exercices go as one List<ExerciceV1>, wrapped with the fully
                        // qualified generic list type, so all of them are sent in one remote call.
                        // An empty or null list is not checked here.
                        SingleChannelCallParameter __lstExercices = new SingleChannelCallParameter(lstExercices, typeof(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>), SingleChannelCallParameterModifier.None);

                        // Returns the non-generic result. Any updated counts come back only
                        // through the service, not through this method's return value.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "MettreAJourNbEcrituresEtMouvements", __context, __entrepriseId, __lstExercices);
                    }
                    catch (Exception e)
                    {
                        // A retry sends the whole list again, not only the exercices that failed.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("MettreAJourNbEcrituresEtMouvements"); }
        }

        /// <summary>
        /// Harmoniser la liste des exercices par rapport aux états des exercices adjacents.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="listeExercices">Liste des exercices à harmoniser.</param>
        public virtual SimpleBusinessResultV2 HarmoniserListeExercices(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<ExerciceV1> listeExercices)
        {
            // Entry hook for harmonising the list of exercices.
            BeforeCall("HarmoniserListeExercices");
            int numberAttempt = 0;
            try
            {
                do
                {
                    try
                    {
                        SingleChannelCallParameter __context = new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter __entrepriseId = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // As in MettreAJourNbEcrituresEtMouvements, the whole list is one argument
                        // with the declared type List<ExerciceV1>.
                        SingleChannelCallParameter __listeExercices = new SingleChannelCallParameter(listeExercices, typeof(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>), SingleChannelCallParameterModifier.None);

                        // The non-generic result is returned under the operation name
                        // HarmoniserListeExercices.
                        return (SimpleBusinessResultV2)CallMethod(typeof(Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1), "HarmoniserListeExercices", __context, __entrepriseId, __listeExercices);
                    }
                    catch (Exception e)
                    {
                        // Last use of the shared rule: retry while OnExceptionCall answers true,
                        // otherwise rethrow after the finally has called AfterCall.
                        if (OnExceptionCall(e, numberAttempt)) numberAttempt++; else throw;
                    }
                } 
                while (true);
            }
            finally { AfterCall("HarmoniserListeExercices"); }
        }
        
        #endregion
    }
}
