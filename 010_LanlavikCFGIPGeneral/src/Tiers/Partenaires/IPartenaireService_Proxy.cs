/*
 * Client-side proxy that forwards each IPartenaireService operation through the channel machinery
 * inherited from SingleChannelProxyBase, and keeps no state of its own beyond what the constructor
 * hands to the base class. Each method follows the same path: BeforeCall with an operation name,
 * then a loop that wraps every argument in an In-only SingleChannelCallParameter, passes them to
 * CallMethod with the contract type and a method name, and casts the returned object to the
 * declared BusinessResult type. When an attempt throws, the exception goes to OnExceptionCall
 * along with the number of failures so far; false rethrows it unchanged, true counts the failure
 * and runs the loop again. AfterCall with the same name runs once in a finally block, whether the
 * call returned or threw and however many attempts it took.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// Client amont pour le service : Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService
    /// </summary>
    public class IPartenaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService
    {
        /// <summary>
        /// Constructeur du proxy client amont pour l'interface de service Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService
        /// </summary>
        /// <param name="caller">Appelant de base par service amont </param>
        /// <param name="serviceProvider">Client du service</param>
        /// <param name="clientContext">Contexte client</param>
        public IPartenaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base (caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LirePartenaire
        /// </summary>
        /// <param name="idPartenaire">Paramètre amont : Identifiant du partenaire à rechercher</param>
        /// <returns>Paramètre aval : Contient le partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> LirePartenaire(System.Guid idPartenaire)
        {
            // Opens the call under the name LirePartenaire; the matching AfterCall sits in the
            // finally block, so this pair brackets the whole call, retries included, rather than
            // each single attempt.
            this.BeforeCall("LirePartenaire");
            // The try/finally spans the retry loop, so AfterCall runs exactly once whether the
            // result comes back on the first attempt, after several, or an exception finally
            // escapes.
            try
            {
                    // Declared outside the loop but assigned afresh inside it, so each attempt
                    // sends a newly built parameter rather than one left over from an earlier
                    // failure.
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterIdPartenaire;
                    // Number of failed attempts so far: 0 when the first failure is handed to
                    // OnExceptionCall, 1 for the second, and so on; it lives only for this call
                    // and is never shared between calls or threads.
                    int attempts = 0;
                    // The loop has no limit of its own; it ends only when CallMethod returns or
                    // when OnExceptionCall answers false and the exception is rethrown.
                    while (true)
                    {
                        try
                        {
                        // Wraps the Guid with its static type and the In modifier, so the value
                        // only travels towards the service and nothing is written back into
                        // idPartenaire.
                        callParameterIdPartenaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(idPartenaire,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // CallMethod receives the contract type and the operation name
                                    // as a string, and its untyped result is cast to
                                    // BusinessResult<PartenaireCFGIP>. Because the cast sits
                                    // inside the try, a result of another type raises an exception
                                    // that goes through the same OnExceptionCall decision as a
                                    // transport failure.
                                    return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "LirePartenaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterIdPartenaire,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // OnExceptionCall decides whether to try again. Example: a call that
                            // fails twice and then succeeds sees it called with attempts 0 and
                            // then 1 before the third attempt returns.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                // A bare throw keeps the original exception object and its stack
                                // trace, so callers see the failure raised by CallMethod rather
                                // than a wrapper.
                                throw;
                            }
                            // Reached only when another attempt was granted; the incremented count
                            // is the value the next failure will report.
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Runs after the return value is computed or while an exception leaves, closing
                // what BeforeCall opened under the same name.
                this.AfterCall("LirePartenaire");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LireListePartenaires
        /// </summary>
        /// <param name="criteres">Paramètre amont pour spécifier des critères de recherche sur la liste des partenaires</param>
        /// <returns>Paramètre aval : Liste ordonnée des partenaires portant les coordonnées principales du partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>> LireListePartenaires(Lanlavik.CFGIP.General.Tiers.Partenaires.CriteresPartenaire criteres)
        {
            // The name given here must stay identical to the one in AfterCall below, since the two
            // calls mark the start and end of the same operation.
            this.BeforeCall("LireListePartenaires");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterCriteres;
                    // Starts at zero on every call to LireListePartenaires, so failures from an
                    // earlier call never shorten the retries of this one.
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The type given is the declared CriteresPartenaire, not
                        // criteres.GetType(), so a derived criteria object is still described by
                        // the base type; a null criteres is forwarded because the proxy does no
                        // null check of its own.
                        callParameterCriteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteres,typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.CriteresPartenaire),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The operation name is a string literal matched at run time,
                                    // so renaming the interface method without changing this text
                                    // would not be caught by the compiler.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "LireListePartenaires", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterCriteres,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // The retry policy belongs to the base class; this method only
                            // supplies the exception and the running count and acts on the yes or
                            // no answer.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            // After this increment control falls back to the top of the while
                            // loop, where the criteria parameter is wrapped again before the next
                            // CallMethod.
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Executes even when the cast or CallMethod threw and OnExceptionCall refused a
                // retry, so the bracketing stays balanced on every exit path.
                this.AfterCall("LireListePartenaires");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.EnregistrerPartenaire
        /// </summary>
        /// <param name="partenaires">Paramètre amont : liste de partenaires à enregistrer</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPartenaire(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> partenaires)
        {
            // Starts the saving operation; unlike the reading methods, what follows changes data
            // on the service side, which matters for how a retry behaves.
            this.BeforeCall("EnregistrerPartenaire");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaires;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The same list reference is wrapped on every attempt, so any change made
                        // to that list by other code between attempts would be part of what the
                        // next attempt sends.
                        callParameterPartenaires = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaires,typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Cast to the non-generic BusinessResult, unlike the reading
                                    // methods whose results carry a typed value; the outcome of
                                    // the save is all the caller gets back.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "EnregistrerPartenaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaires,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // For a save, a granted retry sends the whole list again; the proxy
                            // keeps no record of whether the failed attempt had already been
                            // applied before the exception reached it.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes the EnregistrerPartenaire bracket once, no matter how many times the list
                // was sent.
                this.AfterCall("EnregistrerPartenaire");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.SupprimerPartenaire
        /// </summary>
        /// <param name="idPartenaire">Paramètre amont : Identifiant du partenaire à supprimer</param>
        public virtual Lanlavik.Data.BusinessResult SupprimerPartenaire(System.Guid idPartenaire)
        {
            // Brackets the deletion request; the name used here also appears in AfterCall and as
            // the dispatched operation name further down.
            this.BeforeCall("SupprimerPartenaire");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterIdPartenaire;
                    // Local to this call, so two concurrent deletions through the same proxy each
                    // keep their own failure count.
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // idPartenaire is a value type, so every attempt wraps the same Guid, and
                        // the In modifier means the caller's variable is never updated from the
                        // reply.
                        callParameterIdPartenaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(idPartenaire,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Returns the untyped result cast to BusinessResult; a delete
                                    // reports success or failure only, with no deleted item
                                    // returned.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "SupprimerPartenaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterIdPartenaire,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A deletion that failed part way may be sent a second time if
                            // OnExceptionCall answers true, since the proxy cannot see how far the
                            // first attempt got.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Balances the BeforeCall made under SupprimerPartenaire, including when the
                // exception is finally rethrown.
                this.AfterCall("SupprimerPartenaire");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.VerifieCodePartenaireUtilisee
        /// </summary>
        /// <param name="codePartenaire">Code partenaire à vérifier</param>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifieCodePartenaireUtilisee(string codePartenaire)
        {
            // Opens the check of a partner code; the proxy adds no caching, so every call reaches
            // CallMethod at least once.
            this.BeforeCall("VerifieCodePartenaireUtilisee");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterCodePartenaire;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Passing typeof(System.String) explicitly means the parameter keeps its
                        // type even when codePartenaire is null, where calling GetType() on the
                        // value would not be possible.
                        callParameterCodePartenaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(codePartenaire,typeof(System.String),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The yes or no answer arrives inside BusinessResult<bool>;
                                    // the proxy does not look at it, it only casts the object
                                    // CallMethod returns.
                                    return (Lanlavik.Data.BusinessResult<System.Boolean>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "VerifieCodePartenaireUtilisee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterCodePartenaire,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Exceptions raised while wrapping the string are caught here too,
                            // because the wrapping sits inside the same try as the call.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the VerifieCodePartenaireUtilisee bracket after the boolean result has been
                // produced or the failure rethrown.
                this.AfterCall("VerifieCodePartenaireUtilisee");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LireListeClientsConcernes
        /// </summary>
        /// <param name="idPartenaire">Identifiant du partenaire à rechercher</param>
        /// <returns>Paramètre aval : Liste des clients concernés portant leurs coordonnées principales associées</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.ClientConcernePartenaire>> LireListeClientsConcernes(System.Guid idPartenaire)
        {
            // Brackets the read of the clients linked to a partner; the same Guid is sent
            // unchanged on each attempt.
            this.BeforeCall("LireListeClientsConcernes");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterIdPartenaire;
                    // A fresh count per call: the first failure of this read is always reported to
                    // OnExceptionCall as attempt 0.
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        callParameterIdPartenaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(idPartenaire,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The list type in the cast must match what the service
                                    // produces for LireListeClientsConcernes; a mismatch shows up
                                    // as an exception, not as a null result.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.ClientConcernePartenaire>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "LireListeClientsConcernes", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterIdPartenaire,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Returning false here lets the exception out through the finally
                            // block, so AfterCall still runs before the caller sees it.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Runs once per call to LireListeClientsConcernes, after the last attempt.
                this.AfterCall("LireListeClientsConcernes");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.EnregistrerLienPartenaireTiers
        /// </summary>
        /// <param name="partenairesTiersModifies">Paramètre amont : Liste des lien partenaire tiers ajoutées au à modifiées</param>
        /// <param name="partenairesTiersSupprimes">Paramètre amont : Liste des liens partenaire-tiers à supprimer</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerLienPartenaireTiers(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers> partenairesTiersModifies, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers> partenairesTiersSupprimes)
        {
            // Starts the saving of partner-tiers links, the first method here that sends two
            // arguments in one call.
            this.BeforeCall("EnregistrerLienPartenaireTiers");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenairesTiersModifies;
                    // Both parameter variables are declared before the loop and both are rebuilt
                    // on every attempt, so neither can carry over from a failed try.
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenairesTiersSupprimes;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The modified links are wrapped first; if wrapping the deleted links then
                        // throws, this first parameter is simply discarded and the attempt counts
                        // as a failure.
                        callParameterPartenairesTiersModifies = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenairesTiersModifies,typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        callParameterPartenairesTiersSupprimes = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenairesTiersSupprimes,typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The array lists modified links before deleted links, the
                                    // same order as the method's parameters; both are the same
                                    // List type, so a swapped order would still compile.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "EnregistrerLienPartenaireTiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenairesTiersModifies,
                                    callParameterPartenairesTiersSupprimes,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A granted retry resends both lists together, so additions, changes
                            // and deletions of links always travel as one request.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes the bracket for EnregistrerLienPartenaireTiers once the combined request
                // has returned or failed for good.
                this.AfterCall("EnregistrerLienPartenaireTiers");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LireListePartenaireTypeConvention
        /// </summary>
        /// <param name="partenaireId">Paramètre amont : Identifiant du partenaire</param>
        /// <returns>Paramètre aval : Liste des types de convention associés. Si la méthode lit la liste sans erreur, la liste est nulle si aucun type de convention n'est trouvé</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention>> LireListePartenaireTypeConvention(System.Guid partenaireId)
        {
            // Opens the read of the convention types attached to one partner.
            this.BeforeCall("LireListePartenaireTypeConvention");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The identifier is named partenaireId here rather than idPartenaire, but
                        // it is wrapped the same way, as a Guid sent In only.
                        callParameterPartenaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The cast keeps whatever list the result holds; the proxy
                                    // does not turn a null list into an empty one, so callers must
                                    // handle both as the service returns them.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "LireListePartenaireTypeConvention", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaireId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Same retry decision as the other reads; a read can be repeated
                            // without the proxy needing to track any earlier attempt.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the LireListePartenaireTypeConvention bracket.
                this.AfterCall("LireListePartenaireTypeConvention");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.VerificationUtilisationPartenaire
        /// </summary>
        /// <param name="partenaires">Paramètre amont : Liste des partenaires</param>
        /// <returns>Paramètre aval : Liste des partenaires que l'on ne peut pas supprimer car associé</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireNonSupprimable>> VerificationUtilisationPartenaire(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> partenaires)
        {
            // Opens the check of which partners are still in use before any deletion.
            this.BeforeCall("VerificationUtilisationPartenaire");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaires;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Declared as IEnumerable<PartenaireCFGIP>, so a List, an array or a lazy
                        // query can be passed; the proxy itself never enumerates partenaires, it
                        // wraps the same reference on each attempt.
                        callParameterPartenaires = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaires,typeof(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The answer lists the partners that cannot be deleted, as
                                    // PartenaireNonSupprimable items, cast from the untyped
                                    // CallMethod result.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireNonSupprimable>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "VerificationUtilisationPartenaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaires,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // If the sequence is a lazy query, any exception raised while it is
                            // read during the call also arrives here and may lead to another
                            // attempt.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes VerificationUtilisationPartenaire after the check has answered or failed.
                this.AfterCall("VerificationUtilisationPartenaire");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.EnregistrerListePartenaire
        /// </summary>
        /// <param name="listePartenaireAjout">Paramètre amont : Liste des partenaires à ajouter</param>
        /// <param name="listePartenaireModif">Paramètre amont : Liste des partenaires à modifier</param>
        /// <param name="listeIdPartenaireSuppr">Paramètre amont : Liste des id des partenaires à supprimer</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListePartenaire(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> listePartenaireAjout, System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> listePartenaireModif, System.Collections.Generic.IEnumerable<System.Guid> listeIdPartenaireSuppr)
        {
            // Starts the batch save that combines additions, modifications and deletions in a
            // single request.
            this.BeforeCall("EnregistrerListePartenaire");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterListePartenaireAjout;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterListePartenaireModif;
                    // Three parameter slots, one per operation kind, all rebuilt together at the
                    // top of each attempt.
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterListeIdPartenaireSuppr;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Additions and modifications use the same element type, so only their
                        // position in the array separates them.
                        callParameterListePartenaireAjout = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePartenaireAjout,typeof(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        callParameterListePartenaireModif = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePartenaireModif,typeof(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Deletions are sent as bare Guid identifiers rather than whole partner
                        // objects.
                        callParameterListeIdPartenaireSuppr = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdPartenaireSuppr,typeof(System.Collections.Generic.IEnumerable<System.Guid>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Array order is additions, modifications, then identifiers to
                                    // delete, matching the parameter order of the method;
                                    // exchanging the first two would compile because their types
                                    // are identical.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "EnregistrerListePartenaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterListePartenaireAjout,
                                    callParameterListePartenaireModif,
                                    callParameterListeIdPartenaireSuppr,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A retry resends all three sequences at once, so the batch is never
                            // split across attempts by the proxy.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Balances the BeforeCall under EnregistrerListePartenaire on every exit path.
                this.AfterCall("EnregistrerListePartenaire");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LireListeAdhesionVisaFiscalPourTiers
        /// </summary>
        /// <param name="tiersId">Paramètre amont : Id du tiers pour qui on souhaite lire la liste des adhésions visas fiscaux</param>
        /// <returns>Paramètre aval : Liste des adhésions visa fiscaux</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(System.Guid tiersId)
        {
            // Opens the read of fiscal visa memberships for one tiers; the overload below reports
            // the same name here.
            this.BeforeCall("LireListeAdhesionVisaFiscalPourTiers");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTiersId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The single tiers identifier is wrapped as a Guid, In only.
                        callParameterTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Dispatched under LireListeAdhesionVisaFiscalPourTiers, the
                                    // same text as the bracket name, unlike the overload that
                                    // follows.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "LireListeAdhesionVisaFiscalPourTiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterTiersId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Reads carry no write risk on a retry, and the same identifier is
                            // simply asked for again.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the single-tiers bracket; a log or hook keyed on this name cannot tell it
                // apart from the overload.
                this.AfterCall("LireListeAdhesionVisaFiscalPourTiers");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LireListeAdhesionVisaFiscalPourTiers
        /// </summary>
        /// <param name="connexion">connexion à la BD à utiliser</param>
        /// <param name="listeTiersId">Paramètre amont : Liste des Id du tiers pour qui on souhaite lire la liste des adhésions visas fiscaux</param>
        /// <param name="derniereAdhesion">Paramètre amont : Filtre permettant de récupérer uniquement la dernière adhésion</param>
        /// <returns>Paramètre aval : Liste des adhésions visa fiscaux</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(Lanlavik.Data.ConnectBase connexion, System.Collections.Generic.IList<System.Guid> listeTiersId, bool derniereAdhesion)
        {
            // Reports the same name as the single-tiers overload to BeforeCall and AfterCall, even
            // though CallMethod is asked for a different operation below.
            this.BeforeCall("LireListeAdhesionVisaFiscalPourTiers");
            try
            {
                    // Three slots: a connection object, a list of tiers identifiers and a flag,
                    // wrapped in that order on every attempt.
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterConnexion;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterListeTiersId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterDerniereAdhesion;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The ConnectBase object is wrapped like any other In argument; the proxy
                        // neither opens nor closes it.
                        callParameterConnexion = new Lanlavik.ServiceModel.SingleChannelCallParameter(connexion,typeof(Lanlavik.Data.ConnectBase),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Declared as IList<Guid>, so the same list reference is sent on each
                        // attempt and the proxy does not copy or check it.
                        callParameterListeTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeTiersId,typeof(System.Collections.Generic.IList<System.Guid>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The boolean is wrapped with typeof(System.Boolean); when true the
                        // service is asked for only the latest membership of each tiers.
                        callParameterDerniereAdhesion = new Lanlavik.ServiceModel.SingleChannelCallParameter(derniereAdhesion,typeof(System.Boolean),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Dispatches to ListeAdhesionsPlusieursTiers, not to the name
                                    // passed to BeforeCall; renaming either side needs both
                                    // literals changed separately.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "ListeAdhesionsPlusieursTiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterConnexion,
                                    callParameterListeTiersId,
                                    callParameterDerniereAdhesion,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A failure of this batched read follows the same retry rule as the
                            // single-tiers version.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes the bracket with the shared name, matching the BeforeCall above rather
                // than the dispatched operation name.
                this.AfterCall("LireListeAdhesionVisaFiscalPourTiers");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.EstNumeroRegistreUtilise
        /// </summary>
        /// <param name="partenaireId">Paramètre amont : Id du partenaire</param>
        /// <param name="numeroRegistre">Paramètre amont : Numéro de registre</param>
        /// <returns>Siret du tiers associé</returns>
        public virtual Lanlavik.Data.BusinessResult<System.String> EstNumeroRegistreUtilise(System.Guid partenaireId, System.Int32 numeroRegistre)
        {
            // Opens the check of a registry number for one partner.
            this.BeforeCall("EstNumeroRegistreUtilise");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterNumeroRegistre;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The partner identifier comes first in the array, ahead of the registry
                        // number, as in the method's parameters.
                        callParameterPartenaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The number is wrapped with typeof(System.Int32) as given; the proxy does
                        // no range check, so zero or negative values are forwarded unchanged.
                        callParameterNumeroRegistre = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroRegistre,typeof(System.Int32),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The answer is a string inside BusinessResult<string>, cast
                                    // from the untyped result.
                                    return (Lanlavik.Data.BusinessResult<System.String>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "EstNumeroRegistreUtilise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaireId,
                                    callParameterNumeroRegistre,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Retrying a check is harmless on the proxy side; the same pair of
                            // values is asked about again.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the EstNumeroRegistreUtilise bracket.
                this.AfterCall("EstNumeroRegistreUtilise");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.ExisteNumeroRegistreSuperieur
        /// </summary>
        /// <param name="partenaireId">Paramètre amont : Id du partenaire</param>
        /// <param name="numeroRegistre">Paramètre amont : Numéro de registre</param>
        /// <returns>Siret du tiers associé</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.ResultatVerificationNumeroRegistreSuperieur> ExisteNumeroRegistreSuperieur(System.Guid partenaireId, System.Int32 numeroRegistre)
        {
            // Same pair of inputs as EstNumeroRegistreUtilise, sent under a different operation
            // name with a different result type.
            this.BeforeCall("ExisteNumeroRegistreSuperieur");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterNumeroRegistre;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Wraps the partner identifier first; the array order must stay partner,
                        // then number.
                        callParameterPartenaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The registry number is boxed in its own parameter; an int cannot be
                        // null, so no null case arises for it.
                        callParameterNumeroRegistre = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroRegistre,typeof(System.Int32),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The result is cast to
                                    // BusinessResult<ResultatVerificationNumeroRegistreSuperieur>,
                                    // a structured answer rather than a plain string or boolean.
                                    return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.ResultatVerificationNumeroRegistreSuperieur>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "ExisteNumeroRegistreSuperieur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaireId,
                                    callParameterNumeroRegistre,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Any exception, cast failures included, goes through the same
                            // decision before a new attempt.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes the ExisteNumeroRegistreSuperieur bracket.
                this.AfterCall("ExisteNumeroRegistreSuperieur");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.VerifierChronologieRegistreVisaFiscal
        /// </summary>
        /// <param name="adhesionAVerifier">Paramètre amont : Adhésion à vérifier</param>
        public virtual Lanlavik.Data.BusinessResult VerifierChronologieRegistreVisaFiscal(Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal adhesionAVerifier)
        {
            // Opens the chronology check for one fiscal visa membership object.
            this.BeforeCall("VerifierChronologieRegistreVisaFiscal");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterAdhesionAVerifier;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The whole AdhesionVisaFiscal object is wrapped by reference; if it is
                        // null, the proxy forwards the null without checking.
                        callParameterAdhesionAVerifier = new Lanlavik.ServiceModel.SingleChannelCallParameter(adhesionAVerifier,typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Only the non-generic BusinessResult comes back, so the
                                    // verdict of the check lies in the result itself, not in a
                                    // returned value.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "VerifierChronologieRegistreVisaFiscal", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterAdhesionAVerifier,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A check that fails with an exception may be asked again with the
                            // same object, which could have been changed by other code in between.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the VerifierChronologieRegistreVisaFiscal bracket.
                this.AfterCall("VerifierChronologieRegistreVisaFiscal");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.TiersPorteAdhesionVisaFiscalValide
        /// </summary>
        /// <param name="tiersId">Id du tiers à vérifier</param>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> TiersPorteAdhesionVisaFiscalValide(System.Guid tiersId)
        {
            // Opens the yes or no question about a valid fiscal visa membership for one tiers.
            this.BeforeCall("TiersPorteAdhesionVisaFiscalValide");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTiersId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The tiers identifier travels as a Guid, In only, rebuilt on each
                        // attempt.
                        callParameterTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The boolean answer sits inside BusinessResult<bool>; a
                                    // failure that is not retried reaches the caller as an
                                    // exception rather than as false.
                                    return (Lanlavik.Data.BusinessResult<System.Boolean>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "TiersPorteAdhesionVisaFiscalValide", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterTiersId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // OnExceptionCall sees the running count, so it can refuse after a
                            // number of failures it chooses.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes TiersPorteAdhesionVisaFiscalValide once the answer or the final exception
                // is produced.
                this.AfterCall("TiersPorteAdhesionVisaFiscalValide");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.ValiderRegistreVisaFiscal
        /// </summary>
        /// <param name="partenaireId">Paramètre amont : Id du partenaire</param>
        /// <param name="numeroRegistre">Paramètre amont : Numéro de registre</param>
        public virtual Lanlavik.Data.BusinessResult ValiderRegistreVisaFiscal(System.Guid partenaireId, System.Int32 numeroRegistre)
        {
            // Starts the validation of a registry number, an operation that acts on data rather
            // than only reading it.
            this.BeforeCall("ValiderRegistreVisaFiscal");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterNumeroRegistre;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Partner identifier first, as in the other registry methods.
                        callParameterPartenaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The number is forwarded unchanged; no check against
                        // DonnerProchainNumeroRegistreDisponible or
                        // DonnerDernierNumeroRegistreValide happens in the proxy.
                        callParameterNumeroRegistre = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroRegistre,typeof(System.Int32),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Non-generic result: the caller learns whether validation
                                    // succeeded but receives no value.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "ValiderRegistreVisaFiscal", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaireId,
                                    callParameterNumeroRegistre,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A granted retry asks for the same validation again, with no record
                            // in the proxy of whether the first attempt took effect.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the ValiderRegistreVisaFiscal bracket.
                this.AfterCall("ValiderRegistreVisaFiscal");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.DonnerProchainNumeroRegistreDisponible
        /// </summary>
        /// <param name="partenaireId">Paramètre amont : Id du partenaire</param>
        /// <returns>Prochain numéro de registre disponible</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Int32> DonnerProchainNumeroRegistreDisponible(System.Guid partenaireId)
        {
            // Opens the request for the next free registry number of a partner.
            this.BeforeCall("DonnerProchainNumeroRegistreDisponible");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The only argument is the partner identifier; the number itself is worked
                        // out by the service, not here.
                        callParameterPartenaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Each attempt asks the service anew, so the number returned
                                    // comes from the attempt that succeeded; the proxy caches
                                    // nothing between calls.
                                    return (Lanlavik.Data.BusinessResult<System.Int32>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "DonnerProchainNumeroRegistreDisponible", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaireId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Between a failed attempt and its retry the answer can change, since
                            // each attempt is a separate request.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes DonnerProchainNumeroRegistreDisponible.
                this.AfterCall("DonnerProchainNumeroRegistreDisponible");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.EstSiretUtiliseParPartenaire
        /// </summary>
        /// <param name="siret">Siret à vérifier</param>
        /// <param name="codePartenaire">Code Partenaire à vérifier, peut être null</param>
        /// <returns>Lacode Partenaire associé au Siret, sinon chaine vide </returns>
        public virtual Lanlavik.Data.BusinessResult<System.String> EstSiretUtiliseParPartenaire(System.String siret, System.String codePartenaire)
        {
            // Opens the check of a Siret against the partners.
            this.BeforeCall("EstSiretUtiliseParPartenaire");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterSiret;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterCodePartenaire;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Both strings are wrapped with an explicit System.String type, so a null
                        // siret or a null codePartenaire still travels with its type.
                        callParameterSiret = new Lanlavik.ServiceModel.SingleChannelCallParameter(siret,typeof(System.String),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // codePartenaire is forwarded as given, null included; any filtering on it
                        // is left to the service.
                        callParameterCodePartenaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(codePartenaire,typeof(System.String),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The answer is a string in BusinessResult<string>; the proxy
                                    // does not interpret an empty string differently from any
                                    // other value.
                                    return (Lanlavik.Data.BusinessResult<System.String>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "EstSiretUtiliseParPartenaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterSiret,
                                    callParameterCodePartenaire,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Same retry rule as the other reads, with both strings resent on a
                            // granted retry.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the EstSiretUtiliseParPartenaire bracket.
                this.AfterCall("EstSiretUtiliseParPartenaire");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.EstSiretUtiliseParPartenaireCEC
        /// </summary>
        /// <param name="siret">Siret à vérifier</param>
        /// <param name="codePartenaire">Code Partenaire à vérifier, peut être null</param>
        /// <returns>Le code Partenaire associé au Siret, sinon chaine vide </returns>
        public virtual Lanlavik.Data.BusinessResult<System.String> EstSiretUtiliseParPartenaireCEC(System.String siret, System.String codePartenaire)
        {
            // Same shape as EstSiretUtiliseParPartenaire; the two differ only by the operation
            // name passed here and to CallMethod.
            this.BeforeCall("EstSiretUtiliseParPartenaireCEC");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterSiret;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterCodePartenaire;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // siret goes first and codePartenaire second, as in the method signature;
                        // both are strings, so a swap would compile unnoticed.
                        callParameterSiret = new Lanlavik.ServiceModel.SingleChannelCallParameter(siret,typeof(System.String),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        callParameterCodePartenaire = new Lanlavik.ServiceModel.SingleChannelCallParameter(codePartenaire,typeof(System.String),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Dispatched under EstSiretUtiliseParPartenaireCEC; confusing
                                    // this literal with the one above would silently call the
                                    // other check.
                                    return (Lanlavik.Data.BusinessResult<System.String>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "EstSiretUtiliseParPartenaireCEC", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterSiret,
                                    callParameterCodePartenaire,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Nothing separates this method's failure handling from the plain
                            // Siret check; both defer entirely to OnExceptionCall.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes EstSiretUtiliseParPartenaireCEC.
                this.AfterCall("EstSiretUtiliseParPartenaireCEC");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.DonnerDernierNumeroRegistreValide
        /// </summary>
        /// <param name="partenaireId">Paramètre amont : Id du partenaire</param>
        /// <returns>Le numero de registre le plus haut valide pour un partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Int32> DonnerDernierNumeroRegistreValide(System.Guid partenaireId)
        {
            // Opens the read of the highest valid registry number for a partner.
            this.BeforeCall("DonnerDernierNumeroRegistreValide");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The partner identifier is the only input, wrapped In only.
                        callParameterPartenaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The int arrives inside BusinessResult<int>; being a value
                                    // type, it has a value even when the result reports an error,
                                    // so the result's own status has to be read.
                                    return (Lanlavik.Data.BusinessResult<System.Int32>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "DonnerDernierNumeroRegistreValide", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterPartenaireId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A refused retry rethrows here, and the finally block still runs
                            // AfterCall before the exception leaves.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends DonnerDernierNumeroRegistreValide.
                this.AfterCall("DonnerDernierNumeroRegistreValide");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.SupprimerConvention
        /// </summary>
        /// <param name="typeConventionId">Paramètre amont : Identifiant du type de convention</param>
        /// <param name="partenaireEntrepriseTiersId">Paramètre amont : Identifiant du tiers entreprise partenaire</param>
        /// <param name="tiersId">Paramètre amont : Identifiant du tiers ayant signé la convention</param>
        public virtual Lanlavik.Data.BusinessResult SupprimerConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId)
        {
            // Opens the deletion of one convention, identified by three Guids together.
            this.BeforeCall("SupprimerConvention");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTypeConventionId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireEntrepriseTiersId;
                    // Three slots of the same Guid type; only their position tells them apart.
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTiersId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The convention type comes first, then the partner company tiers, then
                        // the signing tiers.
                        callParameterTypeConventionId = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeConventionId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        callParameterPartenaireEntrepriseTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireEntrepriseTiersId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        callParameterTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Because all three arguments are Guid, an order error in this
                                    // array would compile without error and target another
                                    // convention.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "SupprimerConvention", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterTypeConventionId,
                                    callParameterPartenaireEntrepriseTiersId,
                                    callParameterTiersId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A deletion that failed may be sent again with the same three
                            // identifiers if OnExceptionCall allows it.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends the SupprimerConvention bracket.
                this.AfterCall("SupprimerConvention");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LireConvention
        /// </summary>
        /// <param name="typeConventionId">Paramètre amont : Identifiant du type de convention</param>
        /// <param name="partenaireEntrepriseTiersId">Paramètre amont : Identifiant du tiers entreprise partenaire</param>
        /// <param name="tiersId">Paramètre amont : Identifiant du tiers ayant signé la convention</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention> LireConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId)
        {
            // Reads one convention using the same three identifiers, in the same order, as
            // SupprimerConvention.
            this.BeforeCall("LireConvention");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTypeConventionId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireEntrepriseTiersId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTiersId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Type of convention first; keeping the order identical to the deletion
                        // method keeps the two calls in step.
                        callParameterTypeConventionId = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeConventionId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        callParameterPartenaireEntrepriseTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireEntrepriseTiersId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The signing tiers identifier goes last.
                        callParameterTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The convention comes back cast to
                                    // BusinessResult<Convention>; the proxy does not check whether
                                    // a convention was found.
                                    return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "LireConvention", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterTypeConventionId,
                                    callParameterPartenaireEntrepriseTiersId,
                                    callParameterTiersId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Read failures are handled the same way as the other reads: retry
                            // when allowed, rethrow otherwise.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes LireConvention.
                this.AfterCall("LireConvention");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.EnregistrerConvention
        /// </summary>
        /// <param name="listeConvention">Paramètre amont : Liste des Convention</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention> listeConvention)
        {
            // Opens the saving of a set of conventions in one request.
            this.BeforeCall("EnregistrerConvention");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterListeConvention;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // Declared as IEnumerable<Convention>, so the proxy does not copy or count
                        // the sequence before sending it.
                        callParameterListeConvention = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeConvention,typeof(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Non-generic result: the whole set succeeds or fails as one
                                    // BusinessResult from the caller's point of view.
                                    return (Lanlavik.Data.BusinessResult)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "EnregistrerConvention", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterListeConvention,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A granted retry resends the whole set, not just the conventions that
                            // might have failed.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends EnregistrerConvention.
                this.AfterCall("EnregistrerConvention");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.LireConventionCriteres
        /// </summary>
        /// <param name="criteresConvention">Criteres pour la lecture des conventions</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>> LireConventionCriteres(Lanlavik.CFGIP.General.Tiers.Partenaires.CriteresConvention criteresConvention)
        {
            // Opens the criteria-based read of conventions.
            this.BeforeCall("LireConventionCriteres");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterCriteresConvention;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The criteria object is wrapped under its declared CriteresConvention
                        // type and sent In only, so the service's reply never updates it.
                        callParameterCriteresConvention = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresConvention,typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.CriteresConvention),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // Returns a List<Convention> inside the result, cast from the
                                    // untyped CallMethod return.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "LireConventionCriteres", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterCriteresConvention,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Same retry decision as LireListePartenaires, which also takes a
                            // single criteria object.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes LireConventionCriteres.
                this.AfterCall("LireConventionCriteres");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.ChargerListeConvention
        /// </summary>
        /// <param name="dossierId">Paramètre amont : Id du dossier client comptable</param>
        /// <param name="typeFlux">Paramètre amont : Type de flux (import ou export) à charger</param>
        /// <param name="formatEDI">Paramètre amont : Format EDI (import ou export) à charger</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>> ChargerListeConvention(System.Guid dossierId, Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux typeFlux, Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI formatEDI)
        {
            // Opens the loading of conventions for an accounting file, filtered by flow type and
            // EDI format.
            this.BeforeCall("ChargerListeConvention");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterDossierId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTypeFlux;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterFormatEDI;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The file identifier is a Guid and goes first.
                        callParameterDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Enum values are wrapped with their enum type; a value outside the
                        // defined members is still forwarded, since the proxy does no check.
                        callParameterTypeFlux = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeFlux,typeof(Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The EDI format comes last, matching the parameter order of the method.
                        callParameterFormatEDI = new Lanlavik.ServiceModel.SingleChannelCallParameter(formatEDI,typeof(Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The list of conventions comes back cast to
                                    // BusinessResult<List<Convention>>.
                                    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "ChargerListeConvention", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterDossierId,
                                    callParameterTypeFlux,
                                    callParameterFormatEDI,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // Each retry rebuilds all three parameters from the same argument
                            // values.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes ChargerListeConvention.
                this.AfterCall("ChargerListeConvention");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.ChargerTypeConvention
        /// </summary>
        /// <param name="typeConventionId">Paramètre amont : Id de la convention</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> ChargerTypeConvention(System.Guid typeConventionId)
        {
            // Opens the loading of one convention type by its identifier.
            this.BeforeCall("ChargerTypeConvention");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterTypeConventionId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The identifier is sent In only as a Guid.
                        callParameterTypeConventionId = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeConventionId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The result type lives in the Parametres namespace rather
                                    // than Partenaires, cast from the untyped return like the
                                    // others.
                                    return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "ChargerTypeConvention", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterTypeConventionId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // No difference from the other single-identifier reads in how failures
                            // are handled.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Closes ChargerTypeConvention.
                this.AfterCall("ChargerTypeConvention");
            }
        }

        /// <summary>
        /// Méthode interne associée au service amont Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService.ChargerPartenaireTiersOGA
        /// </summary>
        /// <param name="dossierId">les parametres de l'OGA sont sur la base du dossier comptable</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers> ChargerPartenaireTiersOGA(System.Guid dossierId, System.Guid partenaireId)
        {
            // Opens the loading of the partner-tiers link for a given file and partner.
            this.BeforeCall("ChargerPartenaireTiersOGA");
            try
            {
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterDossierId;
                    Lanlavik.ServiceModel.SingleChannelCallParameter callParameterPartenaireId;
                    int attempts = 0;
                    while (true)
                    {
                        try
                        {
                        // The file identifier comes first and the partner identifier second.
                        callParameterDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Both arguments are Guid, so a swapped order in the array below would
                        // compile and look up the wrong pair.
                        callParameterPartenaireId = new Lanlavik.ServiceModel.SingleChannelCallParameter(partenaireId,typeof(System.Guid),Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                                    // The link comes back as BusinessResult<PartenaireTiers>, cast
                                    // from the untyped result.
                                    return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers>)(CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService), "ChargerPartenaireTiersOGA", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameterDossierId,
                                    callParameterPartenaireId,
                            }));
                        }
                        catch (System.Exception exception)
                        {
                            // A refused retry rethrows through the finally block, the same as
                            // every other method of this proxy.
                            if (!OnExceptionCall(exception, attempts))
                            {
                                throw;
                            }
                            attempts++;
                        }
                    }
            }
            finally
            {
                // Ends ChargerPartenaireTiersOGA, the last bracket of the proxy.
                this.AfterCall("ChargerPartenaireTiersOGA");
            }
        }
    }
}
