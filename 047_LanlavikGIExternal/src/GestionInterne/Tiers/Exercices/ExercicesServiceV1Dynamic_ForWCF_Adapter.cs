/*
 * Implements IExercicesServiceV1 by forwarding each exercice operation to InnerInterface, the
 * IExercicesServiceV1Dynamic_ForWCF instance exposed by the generic ServiceProxyBase. Arguments
 * are passed unchanged and in the same order. The constructor only hands the endpoint
 * configuration name, the WCF configuration file, the client context and the service provider to
 * that base. Every method has one shape: BeforeCall with the operation name, then a loop that
 * calls InnerInterface until it returns or OnExceptionCall refuses another try, then AfterCall in
 * a finally block. Nothing is cached, validated or transformed here, and each result goes back
 * exactly as InnerInterface returned it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Exercices
{
    /// <summary>
    ///  Cette classe permet de mapper les appels du wcf dynamique avec l'appel automatique des méthodes,
    ///  en relançant l'appel tant que la gestion d'erreur l'autorise.
    /// </summary>
    public class ExercicesServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IExercicesServiceV1Dynamic_ForWCF>, IExercicesServiceV1
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="wcfFileConfig"></param>
        /// <param name="context"></param>
        /// <param name="serviceProvider"></param>
        public ExercicesServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IExercicesServiceV1 Membres

        /// <summary>
        /// Permet de savoir si l'arrêté de journaux est autorisé.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="codesJournaux"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> AutoriserArreteJournal(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            System.Collections.Generic.List<string> codesJournaux,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // The operation name is a plain string literal that the compiler does not check, so
            // renaming the method leaves this string and the one in AfterCall unchanged.
            BeforeCall("AutoriserArreteJournal");

            try
            {
                // No upper bound is written here: the loop leaves only by return or by rethrow, so
                // the number of attempts is decided entirely by OnExceptionCall.
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // The same context, codesJournaux list and exercice instances are passed
                        // on every attempt. A null or empty list is forwarded as is, with no check
                        // in this adapter.
                        return InnerInterface.AutoriserArreteJournal(context, entrepriseId, codesJournaux, exercice);
                    }
                    catch (System.Exception ex)
                    {
                        // retry is 0 for the first failure, 1 for the second, and so on. For
                        // example, if OnExceptionCall returns true for 0 and false for 1,
                        // InnerInterface is called twice and the second exception escapes.
                        if (this.OnExceptionCall(ex, retry) == false)
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of starting a new one at this line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Being in a finally block, this runs once per call after the last attempt,
                // whether a result was returned or an exception escaped. It is skipped only when
                // BeforeCall itself threw, because BeforeCall sits before the try.
                AfterCall("AutoriserArreteJournal");
            }
        }

        /// <summary>
        /// Permet de savoir si la suppression d'un compte est autorisé.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="compte"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> AutoriserSuppressionCompte(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            string compte,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // Same bracketing as AutoriserArreteJournal; only the reported name, the
            // InnerInterface member and the single compte string differ.
            BeforeCall("AutoriserSuppressionCompte");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // compte is forwarded as one string, null or empty included, with no check
                        // here. The answer comes back as SimpleBusinessResultV2<bool> exactly as
                        // InnerInterface returns it.
                        return InnerInterface.AutoriserSuppressionCompte(context, entrepriseId, compte, exercice);
                    }
                    catch (System.Exception ex)
                    {
                        // catch (System.Exception) catches every exception type, so any failure,
                        // not only a communication error, is offered to OnExceptionCall before it
                        // can escape.
                        if (this.OnExceptionCall(ex, retry) == false)
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("AutoriserSuppressionCompte");
            }
        }

        /// <summary>
        /// Permet de savoir si une liste de compte est supprimable.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="comptes"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<string>> AutoriserSuppressionListeComptes(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            System.Collections.Generic.List<string> comptes,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // This is the list form of AutoriserSuppressionCompte: one call for all accounts
            // instead of one call per account.
            BeforeCall("AutoriserSuppressionListeComptes");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Returns SimpleBusinessResultV2<List<string>> rather than a bool, so the
                        // answer comes back as strings produced by InnerInterface. This adapter
                        // does not compare them with the comptes passed in.
                        return InnerInterface.AutoriserSuppressionListeComptes(context, entrepriseId, comptes, exercice);
                    }
                    catch (System.Exception ex)
                    {
                        // If OnExceptionCall itself throws, its exception leaves the method in
                        // place of ex, and the finally block still runs AfterCall.
                        if (this.OnExceptionCall(ex, retry) == false)
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("AutoriserSuppressionListeComptes");
            }
        }

        /// <summary>
        /// Permet de savoir si la cloture de l'exercice est autorisée.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 AutoriserClotureExercice(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // From here on several methods return the non-generic SimpleBusinessResultV2, which
            // holds no typed value for the caller to read.
            BeforeCall("AutoriserClotureExercice");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // exercice is a reference passed as the same instance on each attempt; any
                        // change InnerInterface makes to it on a failed attempt is still there on
                        // the next try.
                        return InnerInterface.AutoriserClotureExercice(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("AutoriserClotureExercice");
            }
        }

        /// <summary>
        /// Notifie la cloture de l'exercice.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 NotifierClotureExercice(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // A notification, unlike the Autoriser checks, reports an event rather than asking for
            // permission, yet it goes through the same retry loop.
            BeforeCall("NotifierClotureExercice");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Because a failed call is simply repeated when OnExceptionCall allows it,
                        // the same closing notification can reach InnerInterface more than once.
                        return InnerInterface.NotifierClotureExercice(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierClotureExercice");
            }
        }


        /// <summary>
        /// Notifie la clôture de l'exercice en choisissant si l'on souhaite reprendre ou non les informations extra-comptables.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <param name="repriseInfosExtraComptable"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice,
            bool repriseInfosExtraComptable)
        {
            // The long operation name is repeated word for word in AfterCall below, so a rename
            // has to touch both literals.
            BeforeCall("NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // repriseInfosExtraComptable is forwarded as the fourth argument, after
                        // exercice; it is the only bool input among these methods.
                        return InnerInterface.NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables(context, entrepriseId, exercice, repriseInfosExtraComptable);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables");
            }
        }

        /// <summary>
        /// Notifie la decloture de l'exercice.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 NotifierDeclotureExercice(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // Mirror of NotifierClotureExercice, with the same context, entrepriseId and exercice
            // arguments.
            BeforeCall("NotifierDeclotureExercice");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Only the InnerInterface member and the reported name differ from the
                        // closing notification; there is no check here that the exercice was
                        // closed before.
                        return InnerInterface.NotifierDeclotureExercice(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierDeclotureExercice");
            }
        }

        /// <summary>
        /// permet de notifier la création de l'exercice auprès du composant compta.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 NotifierCreationExercice(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // Creation is notified with the same three arguments as the closing and reopening
            // notifications.
            BeforeCall("NotifierCreationExercice");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // entrepriseId is a Guid struct, so it cannot be null and is forwarded
                        // without any check.
                        return InnerInterface.NotifierCreationExercice(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierCreationExercice");
            }
        }

        /// <summary>
        /// Permet de savoir si la modification de l'exercice est autorisée.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <param name="newExercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 AutoriserModificationExercice(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 newExercice)
        {
            // Permission for a change is asked here; the change itself is announced by separate
            // Notifier calls that this adapter never chains.
            BeforeCall("AutoriserModificationExercice");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // The current exercice and newExercice are passed in that order. Both are
                        // ExerciceV1, so swapping them would still compile.
                        return InnerInterface.AutoriserModificationExercice(context, entrepriseId, exercice, newExercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("AutoriserModificationExercice");
            }
        }

        /// <summary>
        /// Permet de notifier les composants de la modification de l'exercice.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 NotifierModificationExerciceCompta(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // One of three change notifications, along with the single-exercice and default
            // variants below; the caller picks which one to use.
            BeforeCall("NotifierModificationExerciceCompta");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Returns the non-generic result, so any detail of the notified change
                        // comes back only through that result object.
                        return InnerInterface.NotifierModificationExerciceCompta(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierModificationExerciceCompta");
            }
        }

        /// <summary>
        /// Permet de notifier les composants de la modification de l'exercice pour le cas particulier ou il n'y a qu'un seul exercice en base de l'entreprise.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<string> NotifierModificationExerciceComptaQuandUnSeulExercice(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // Same three arguments as NotifierModificationExerciceCompta, but a different
            // InnerInterface member and return type.
            BeforeCall("NotifierModificationExerciceComptaQuandUnSeulExercice");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Unlike the other Notifier methods, this one returns
                        // SimpleBusinessResultV2<string>, passing back whatever string value
                        // InnerInterface puts in the result.
                        return InnerInterface.NotifierModificationExerciceComptaQuandUnSeulExercice(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierModificationExerciceComptaQuandUnSeulExercice");
            }
        }

        /// <summary>
        /// Permet de savoir si la suppression d'un exercice est autorisée
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 AutoriserSuppressionExercice(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // The deletion check and NotifierSuppressionExerciceCompta below are separate calls;
            // the adapter does not run one after the other.
            BeforeCall("AutoriserSuppressionExercice");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // The non-generic result returned here is the only signal of whether
                        // deletion is allowed.
                        return InnerInterface.AutoriserSuppressionExercice(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("AutoriserSuppressionExercice");
            }
        }

        /// <summary>
        /// Notifie les composants de la suppression de l'exercice.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 NotifierSuppressionExerciceCompta(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // Notifies the deletion after the fact; like every notification here, it can be sent
            // again if an attempt fails and OnExceptionCall allows a retry.
            BeforeCall("NotifierSuppressionExerciceCompta");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Forwards context, entrepriseId and exercice unchanged, the same triple
                        // used by the deletion check above.
                        return InnerInterface.NotifierSuppressionExerciceCompta(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierSuppressionExerciceCompta");
            }
        }

        /// <summary>
        /// Notifie les composants de la modification de l'exercice par defaut.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 NotifierModificationExerciceDefautCompta(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1 exercice)
        {
            // Change notification for the default exercice, the third of the change variants.
            BeforeCall("NotifierModificationExerciceDefautCompta");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // Same forwarding as NotifierModificationExerciceCompta; only the called
                        // member and the reported name tell them apart.
                        return InnerInterface.NotifierModificationExerciceDefautCompta(context, entrepriseId, exercice);
                    }
                    catch (System.Exception ex)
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
                AfterCall("NotifierModificationExerciceDefautCompta");
            }
        }

        /// <summary>
        /// Donner l'exercice suivant.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> DonnerExerciceSuivant(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            System.DateTime dateFin)
        {
            // The lookup is driven by a date rather than by an ExerciceV1, unlike most methods
            // here.
            BeforeCall("DonnerExerciceSuivant");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // dateFin is a DateTime value, so every attempt receives the same value.
                        // The returned result carries an ExerciceV1 built by InnerInterface.
                        return InnerInterface.DonnerExerciceSuivant(context, entrepriseId, dateFin);
                    }
                    catch (System.Exception ex)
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
                AfterCall("DonnerExerciceSuivant");
            }
        }

        /// <summary>
        /// Donner l'exercice precedent.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="dateRecherche"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> DonnerExercicePrecedent(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            System.DateTime dateRecherche)
        {
            // Counterpart of DonnerExerciceSuivant, taking dateRecherche as its date argument.
            BeforeCall("DonnerExercicePrecedent");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // As with the next-exercice lookup, no date check or adjustment happens
                        // here; the value goes straight to InnerInterface.
                        return InnerInterface.DonnerExercicePrecedent(context, entrepriseId, dateRecherche);
                    }
                    catch (System.Exception ex)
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
                AfterCall("DonnerExercicePrecedent");
            }
        }

        /// <summary>
        /// Met à jour le nombre d'écritures et des mouvements.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="lstExercices"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 MettreAJourNbEcrituresEtMouvements(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> lstExercices)
        {
            // Takes a whole list of exercices in a single call.
            BeforeCall("MettreAJourNbEcrituresEtMouvements");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // The full lstExercices list is sent in one call, so a retried failure
                        // resends the whole list, not a single element.
                        return InnerInterface.MettreAJourNbEcrituresEtMouvements(context, entrepriseId, lstExercices);
                    }
                    catch (System.Exception ex)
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
                AfterCall("MettreAJourNbEcrituresEtMouvements");
            }
        }

        /// <summary>
        /// Permet d'harmoniser les revenu et résultat d'une liste d'exercice.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 HarmoniserListeExercices(
            Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,
            System.Guid entrepriseId,
            System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> listeExercices)
        {
            // Like MettreAJourNbEcrituresEtMouvements, this sends a whole list in one call.
            BeforeCall("HarmoniserListeExercices");

            try
            {
                for (int retry = 0; true; retry++)
                {
                    try
                    {
                        // The same listeExercices reference is passed on every attempt; a null or
                        // empty list is forwarded unchanged.
                        return InnerInterface.HarmoniserListeExercices(context, entrepriseId, listeExercices);
                    }
                    catch (System.Exception ex)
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
                // Last wrapper in the class; like every other one, it reports its own name once
                // per public call from the finally block.
                AfterCall("HarmoniserListeExercices");
            }
        }

        #endregion
    }
}
