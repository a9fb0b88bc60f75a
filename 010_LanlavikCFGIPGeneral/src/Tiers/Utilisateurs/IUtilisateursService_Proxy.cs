/*
 * Client-side proxy for IUtilisateursService. Each public method wraps its arguments in
 * SingleChannelCallParameter objects, hands them to the inherited CallMethod along with the
 * interface type and an operation name, and casts the returned object back to the declared result
 * type. Every method has the same shape: BeforeCall runs once, then a loop retries a failed
 * attempt for as long as OnExceptionCall returns true, and AfterCall runs in a finally block. Out
 * parameters travel as wrappers marked Out and are copied back from the wrapper's Value only after
 * a successful call. The class keeps no fields of its own; the caller, service provider and client
 * context all go to the base class.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Because it implements IUtilisateursService, it can be used anywhere that interface is
    /// expected. Every operation is virtual, so a subclass can override one of them and still
    /// inherit the others unchanged.
    /// </summary>
    public class IUtilisateursService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService
    {
        
        /// <summary>
        /// This constructor only forwards the three collaborators to SingleChannelProxyBase. It
        /// stores nothing and adds no check of its own.
        /// </summary>
        public IUtilisateursService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this body, so stepping into the call
        /// from client code skips the wrapper plumbing. The list is returned directly rather than
        /// inside a BusinessResult; the business result comes back through the out parameter
        /// instead.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> LireListeUtilisateurs(Lanlavik.CFGIP.Common.Application applicationsConcernees, Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur criteres, out Lanlavik.Data.BusinessResult businessResult, bool filtreSurUtilisateursInterne)
        {
            // BeforeCall sits outside the retry loop, so it runs exactly once per public call
            // however many attempts follow. The same literal name goes to BeforeCall, CallMethod
            // and AfterCall, so renaming the operation means changing all three together.
            this.BeforeCall("LireListeUtilisateurs");
            try
            {
                // This counts the failures already handed to OnExceptionCall. The first failure is
                // reported with 0; if a retry is granted, the next failure is reported with 1, and
                // so on. The loop has no limit of its own: it ends only on success, or when
                // OnExceptionCall returns false and the exception is rethrown.
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // C# rejects reading an out parameter before it has been assigned, and the
                        // Out wrapper below reads businessResult as its starting value. This null
                        // is what makes that read legal, and it is set again at the start of every
                        // attempt.
                        businessResult = null;
                        // Each argument is cast to object and paired with its declared type. A
                        // null reference carries no runtime type, and a non-null value may be of a
                        // derived type, so the declared type has to travel separately. The
                        // wrappers are rebuilt on every attempt from the same argument references.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplicationsConcernees = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(applicationsConcernees)), typeof(Lanlavik.CFGIP.Common.Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramcriteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(criteres)), typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Out modifier marks this slot as one the call fills. Its starting
                        // value is always the null set above, and it keeps the third of four
                        // positions, matching the method signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parambusinessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(businessResult)), typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The bool is boxed here, so the wrapper holds its own copy of the flag as
                        // it was when this attempt began.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramfiltreSurUtilisateursInterne = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(filtreSurUtilisateursInterne)), typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The wrappers are passed in the same order as the method's parameters,
                        // and the interface type plus the operation name identify the call. An
                        // exception from anywhere in this call is caught by the handler below.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireListeUtilisateurs", paramapplicationsConcernees, paramcriteres, parambusinessResult, paramfiltreSurUtilisateursInterne);
                        // The out value is copied from the wrapper only after CallMethod has
                        // returned. When an attempt fails, businessResult stays at the null set
                        // above. A failed cast on this line also happens inside the try, so it is
                        // offered to OnExceptionCall like any other exception.
                        businessResult = ((Lanlavik.Data.BusinessResult)(parambusinessResult.Value));
                        // The cast on the returned object is inside the try, so an
                        // InvalidCastException from a mismatched result also goes through the
                        // retry decision. A null return comes back as a null list. Returning from
                        // here passes through the finally, so AfterCall still runs.
                        return ((System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall receives the exception and the number of retries made so
                        // far, and its answer decides the outcome: true starts another attempt,
                        // false lets the exception propagate.
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            // The counter rises only when a retry is granted. Example: with two
                            // failures followed by a success, OnExceptionCall sees 0 and then 1,
                            // and the third attempt returns the list.
                            iRetry = (iRetry + 1);
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, instead of starting a new trace at this point.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This finally block is outside the loop, so AfterCall runs once per public call,
                // never once per attempt. It runs whether the call returned a value or ended by an
                // exception after retries were refused.
                this.AfterCall("LireListeUtilisateurs");
            }
        }
        
        /// <summary>
        /// This is a void operation whose only output is the out business result. Deletions go as a
        /// List&lt;Guid&gt; of ids, whereas EnregistrerUtilisateurAvecCollaborateur takes full
        /// Utilisateur objects in all three of its lists.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual void EnregistrerListeUtilisateurs(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> utilisateursAjoutes, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> utilisateursModifies, System.Collections.Generic.List<System.Guid> idUtilisateursSupprimes, Lanlavik.CFGIP.Common.Application applicationConcernee, Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur criteres, out Lanlavik.Data.BusinessResult businessResult)
        {
            // Even for a write operation the bracket is the same: one BeforeCall up front, however
            // many attempts OnExceptionCall allows afterwards.
            this.BeforeCall("EnregistrerListeUtilisateurs");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // This null exists for the same definite-assignment reason as in
                        // LireListeUtilisateurs: the Out wrapper a few lines down reads
                        // businessResult before the call can fill it.
                        businessResult = null;
                        // Each list is wrapped by reference, not copied. A null list is passed as
                        // null along with its List<Utilisateur> type, and an empty list is passed
                        // as an empty list; the proxy turns neither into the other.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateursAjoutes = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateursAjoutes)), typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateursModifies = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateursModifies)), typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The id list is declared as List<Guid>, so its wrapper carries that type
                        // rather than the Utilisateur list type used by the two lists before it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramidUtilisateursSupprimes = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(idUtilisateursSupprimes)), typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplicationConcernee = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(applicationConcernee)), typeof(Lanlavik.CFGIP.Common.Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramcriteres = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(criteres)), typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Out slot is the sixth and last wrapper here, after the criteria,
                        // mirroring the signature. In LireListeUtilisateurs it sits third, so each
                        // operation's order has to be read from its own signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parambusinessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(businessResult)), typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The object returned by CallMethod is discarded because the operation is
                        // void; only the out wrapper brings data back.
                        this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "EnregistrerListeUtilisateurs", paramutilisateursAjoutes, paramutilisateursModifies, paramidUtilisateursSupprimes, paramapplicationConcernee, paramcriteres, parambusinessResult);
                        businessResult = ((Lanlavik.Data.BusinessResult)(parambusinessResult.Value));
                        // The break leaves the while loop and falls into the finally. By then the
                        // out value has already been copied, so AfterCall runs after
                        // businessResult is set.
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // A retry repeats the whole attempt, rebuilding all six wrappers from the
                        // same three lists, application and criteria.
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                // This also runs when OnExceptionCall refuses a retry and the exception is
                // rethrown. In that case the method exits by exception, not with a business
                // result.
                this.AfterCall("EnregistrerListeUtilisateurs");
            }
        }
        
        /// <summary>
        /// This sends a user id and a password string exactly as the caller supplied it; the proxy
        /// applies no transformation of its own. The out parameter is named br here rather than
        /// businessResult.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual void ModifierMotDePasseUtilisateur(System.Guid utilisateurId, string motDePasseCrypte, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ModifierMotDePasseUtilisateur");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // br has to hold a value before the Out wrapper below reads it, and null
                        // is its starting value on every attempt.
                        br = null;
                        // A Guid is a value type, so boxing copies it. Guid.Empty is sent like any
                        // other value, because the proxy makes no check on it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parammotDePasseCrypte = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(motDePasseCrypte)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Out slot comes last, after the id and the string, matching the
                        // three-parameter signature.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parambr = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(br)), typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "ModifierMotDePasseUtilisateur", paramutilisateurId, parammotDePasseCrypte, parambr);
                        // This copy happens only on a successful attempt. A failed attempt skips
                        // it and goes straight to the catch.
                        br = ((Lanlavik.Data.BusinessResult)(parambr.Value));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // Nothing in the proxy waits between attempts. Any delay before a retry
                        // has to come from OnExceptionCall itself, since the loop continues as
                        // soon as it returns true.
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
                        }
                        else
                        {
                            // When a retry is refused, the caught exception leaves the method
                            // unchanged, and br keeps the null set at the start of the last
                            // attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierMotDePasseUtilisateur");
            }
        }
        
        /// <summary>
        /// This is the batch form of the single-user password change: one dictionary keyed by Guid
        /// carries every entry, so a single CallMethod call and a single br cover them all.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual void ModifierMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, string> dicUtiMotDePasse, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ModifierMotDePasseUtilisateurs");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        br = null;
                        // The dictionary is passed as one reference. An empty dictionary still
                        // goes through CallMethod, because the proxy checks nothing about its
                        // contents.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramdicUtiMotDePasse = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(dicUtiMotDePasse)), typeof(System.Collections.Generic.Dictionary<System.Guid, string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parambr = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(br)), typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // There are only two wrappers: the dictionary and the Out slot for br, in
                        // that order.
                        this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "ModifierMotDePasseUtilisateurs", paramdicUtiMotDePasse, parambr);
                        br = ((Lanlavik.Data.BusinessResult)(parambr.Value));
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            // Example: if the first attempt fails and OnExceptionCall(exception,
                            // 0) returns true, the counter becomes 1 and the dictionary is wrapped
                            // again for a second attempt.
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("ModifierMotDePasseUtilisateurs");
            }
        }
        
        /// <summary>
        /// Unlike the two password operations before it, this one returns the BusinessResult
        /// directly instead of through an out parameter. That is why it has no null reset and no
        /// Out wrapper.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult MettreAJourMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur> dicoUtilIdentification)
        {
            this.BeforeCall("MettreAJourMotDePasseUtilisateurs");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The dictionary values are IdentificationUtilisateur objects rather than
                        // strings, so the wrapper declares that exact dictionary type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramdicoUtilIdentification = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(dicoUtilIdentification)), typeof(System.Collections.Generic.Dictionary<System.Guid, Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "MettreAJourMotDePasseUtilisateurs", paramdicoUtilIdentification);
                        // A null return casts to a null BusinessResult without error. Any other
                        // cast failure is raised inside the try and still reaches OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                // This is reached through the return inside the loop as well as through a rethrow,
                // so the bracket is closed either way.
                this.AfterCall("MettreAJourMotDePasseUtilisateurs");
            }
        }
        
        /// <summary>
        /// This looks up by login string and returns the typed
        /// BusinessResult&lt;IdentifiantsUtilisateurAuthentifie&gt;. The login is passed as given,
        /// with no trimming or case change.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentifiantsUtilisateurAuthentifie> ChargerIdentifiantsUtilisateurAuthentifie(string login)
        {
            this.BeforeCall("ChargerIdentifiantsUtilisateurAuthentifie");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // Passing typeof(string) alongside the value lets a null login travel with
                        // its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramlogin = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(login)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "ChargerIdentifiantsUtilisateurAuthentifie", paramlogin);
                        // The cast must name exactly the generic result type; an object of any
                        // other type fails here and goes to the retry handler.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentifiantsUtilisateurAuthentifie>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
                        }
                        else
                        {
                            // After a refused retry the caller receives the original exception,
                            // not a BusinessResult describing it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerIdentifiantsUtilisateurAuthentifie");
            }
        }
        
        /// <summary>
        /// This returns a Guid wrapped in BusinessResult&lt;Guid&gt;. The proxy caches nothing, so
        /// every call goes through CallMethod again.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(System.Guid idUtilisateur)
        {
            this.BeforeCall("RecupereIdentifiantCollaborateurPourUnUtilisateur");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The id is boxed into its wrapper, which keeps a copy independent of the
                        // caller's variable.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramidUtilisateur = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(idUtilisateur)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "RecupereIdentifiantCollaborateurPourUnUtilisateur", paramidUtilisateur);
                        // BusinessResult<Guid> is a distinct type from the other BusinessResult<T>
                        // results in this class; an object of another type argument fails this
                        // cast.
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("RecupereIdentifiantCollaborateurPourUnUtilisateur");
            }
        }
        
        /// <summary>
        /// This counts users for a sequence of applications. It takes
        /// IEnumerable&lt;Application&gt;, whereas LireListeUtilisateurs takes a single
        /// Application.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Int32> ObtenirNombreUtilisateurs(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees)
        {
            this.BeforeCall("ObtenirNombreUtilisateurs");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The sequence is neither enumerated nor copied here: the wrapper receives
                        // the reference itself, declared as IEnumerable<Application>, and every
                        // retry hands over that same reference.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplicationsConcernees = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(applicationsConcernees)), typeof(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "ObtenirNombreUtilisateurs", paramapplicationsConcernees);
                        // The count arrives as BusinessResult<int>, so the caller reads the number
                        // from that result object rather than from a bare int.
                        return ((Lanlavik.Data.BusinessResult<System.Int32>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("ObtenirNombreUtilisateurs");
            }
        }
        
        /// <summary>
        /// This is a filtered variant of ObtenirNombreUtilisateurs: to the same application
        /// sequence it adds a nullable flag and a list of user codes.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Int32> ObtenirNbUtilisateursFiltres(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees, System.Nullable<System.Boolean> estConsultationSeule, System.Collections.Generic.List<string> listeCodeUtilisateurAExclure)
        {
            this.BeforeCall("ObtenirNbUtilisateursFiltres");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplicationsConcernees = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(applicationsConcernees)), typeof(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Boxing a Nullable<bool> gives null when it has no value and a plain
                        // boxed bool when it has one. The declared Nullable<bool> type passed
                        // alongside is what tells the receiving side that null is a legal state
                        // here, not a missing argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramestConsultationSeule = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(estConsultationSeule)), typeof(System.Nullable<System.Boolean>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null code list and an empty one are passed as they are; the proxy does
                        // not turn one into the other.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramlisteCodeUtilisateurAExclure = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(listeCodeUtilisateurAExclure)), typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // There are three wrappers, in signature order: applications, flag, codes.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "ObtenirNbUtilisateursFiltres", paramapplicationsConcernees, paramestConsultationSeule, paramlisteCodeUtilisateurAExclure);
                        return ((Lanlavik.Data.BusinessResult<System.Int32>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("ObtenirNbUtilisateursFiltres");
            }
        }
        
        /// <summary>
        /// This returns the flag wrapped in BusinessResult&lt;bool&gt;, so a caller must look
        /// inside the result object rather than expect a bare bool.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstUtilisateurEnConsultationSeule(System.Guid utilisateurId)
        {
            this.BeforeCall("EstUtilisateurEnConsultationSeule");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // Only the user id is sent; the proxy adds no application or other context
                        // to this call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "EstUtilisateurEnConsultationSeule", paramutilisateurId);
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        // The exception passed to OnExceptionCall is the one from the current
                        // attempt only; the proxy keeps no record of earlier failures.
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("EstUtilisateurEnConsultationSeule");
            }
        }
        
        /// <summary>
        /// This is the single-id lookup from a tiers id to a user id.
        /// LireListeUtilisateurIdPourTiersId is the list form, which returns a dictionary from one
        /// call.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Guid> LireUtilisateurIdPourTiersId(System.Guid tiersId)
        {
            this.BeforeCall("LireUtilisateurIdPourTiersId");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The tiers id is boxed as a Guid and sent on its own.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramtiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(tiersId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireUtilisateurIdPourTiersId", paramtiersId);
                        return ((Lanlavik.Data.BusinessResult<System.Guid>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("LireUtilisateurIdPourTiersId");
            }
        }
        
        /// <summary>
        /// The whole list of Guids goes in one call. A list containing duplicate ids is passed
        /// unchanged, and how the returned dictionary treats them is decided beyond this proxy.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> LireListeUtilisateurIdPourTiersId(System.Collections.Generic.List<System.Guid> listeTiersId)
        {
            this.BeforeCall("LireListeUtilisateurIdPourTiersId");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The list is wrapped by reference, so an empty list still results in a
                        // CallMethod call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramlisteTiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(listeTiersId)), typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireListeUtilisateurIdPourTiersId", paramlisteTiersId);
                        // The dictionary comes back inside the BusinessResult, and the proxy does
                        // not compare its keys with the input list.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("LireListeUtilisateurIdPourTiersId");
            }
        }
        
        /// <summary>
        /// Both arguments are Guids, so swapping them at a call site still compiles. tiersId must
        /// come first and utilisateurId second, which is the order in which the wrappers are built
        /// and passed.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult AjouteLienUtilisateurTiers(System.Guid tiersId, System.Guid utilisateurId)
        {
            this.BeforeCall("AjouteLienUtilisateurTiers");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramtiersId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(tiersId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The two wrappers are passed in tiersId, utilisateurId order.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "AjouteLienUtilisateurTiers", paramtiersId, paramutilisateurId);
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("AjouteLienUtilisateurTiers");
            }
        }
        
        /// <summary>
        /// Removal takes only the user id, whereas AjouteLienUtilisateurTiers needs both ids.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult SupprimeLienUtilisateurTiers(System.Guid utilisateurId)
        {
            this.BeforeCall("SupprimeLienUtilisateurTiers");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The single Guid is boxed into its wrapper and sent as the only argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "SupprimeLienUtilisateurTiers", paramutilisateurId);
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("SupprimeLienUtilisateurTiers");
            }
        }
        
        /// <summary>
        /// This is an existence check returned as BusinessResult&lt;bool&gt;. The code string is
        /// sent exactly as given, so any normalisation of case or spaces is left to the receiving
        /// side.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> CodeUtilisateurExiste(string code)
        {
            this.BeforeCall("CodeUtilisateurExiste");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // A null code is wrapped like any other string, with typeof(string)
                        // carrying its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramcode = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(code)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "CodeUtilisateurExiste", paramcode);
                        return ((Lanlavik.Data.BusinessResult<System.Boolean>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("CodeUtilisateurExiste");
            }
        }
        
        /// <summary>
        /// This is a password change keyed by a personnePhysiqueId instead of a user id. It returns
        /// the BusinessResult directly, whereas ModifierMotDePasseUtilisateur uses an out
        /// parameter.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult ModifierMotDePasseUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId, string motDePasseCrypte)
        {
            this.BeforeCall("ModifierMotDePasseUtilisateurPourPersonnePhysique");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parampersonnePhysiqueId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(personnePhysiqueId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // As in ModifierMotDePasseUtilisateur, the string goes through with
                        // typeof(string) and no change.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parammotDePasseCrypte = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(motDePasseCrypte)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "ModifierMotDePasseUtilisateurPourPersonnePhysique", parampersonnePhysiqueId, parammotDePasseCrypte);
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
                        }
                        else
                        {
                            // The caught exception propagates unchanged once OnExceptionCall
                            // declines another attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierMotDePasseUtilisateurPourPersonnePhysique");
            }
        }
        
        /// <summary>
        /// The applications come back as an IEnumerable inside the BusinessResult. The caller gets
        /// whatever concrete sequence CallMethod produced, so whether it can be enumerated more
        /// than once depends on that object.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application>> ObtenirApplicationsUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId)
        {
            this.BeforeCall("ObtenirApplicationsUtilisateurPourPersonnePhysique");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // This is the only argument, boxed as a Guid.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parampersonnePhysiqueId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(personnePhysiqueId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "ObtenirApplicationsUtilisateurPourPersonnePhysique", parampersonnePhysiqueId);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application>>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("ObtenirApplicationsUtilisateurPourPersonnePhysique");
            }
        }
        
        /// <summary>
        /// This reads one user, with a ContenuUtilisateur passed alongside the id.
        /// LireUtilisateurApplication is the same call with an Application inserted between those
        /// two.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> LireUtilisateur(System.Guid utilisateurId, Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur contenuACharger)
        {
            this.BeforeCall("LireUtilisateur");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The ContenuUtilisateur value is wrapped with its declared type, like the
                        // criteria in the list operations.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramcontenuACharger = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(contenuACharger)), typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireUtilisateur", paramutilisateurId, paramcontenuACharger);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("LireUtilisateur");
            }
        }
        
        /// <summary>
        /// This operation has three parameters with an Application slot in the middle. Although the
        /// parameter is named applicationsConcernees, it holds a single Application.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> LireUtilisateurApplication(System.Guid utilisateurId, Lanlavik.CFGIP.Common.Application applicationsConcernees, Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur contenuACharger)
        {
            this.BeforeCall("LireUtilisateurApplication");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateurId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplicationsConcernees = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(applicationsConcernees)), typeof(Lanlavik.CFGIP.Common.Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramcontenuACharger = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(contenuACharger)), typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The wrappers go in id, application, content order, matching the
                        // signature.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireUtilisateurApplication", paramutilisateurId, paramapplicationsConcernees, paramcontenuACharger);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
                        }
                        else
                        {
                            // This is the same rethrow path as the other reads: no BusinessResult
                            // is built on failure, and the exception reaches the caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("LireUtilisateurApplication");
            }
        }
        
        /// <summary>
        /// This save operation takes three lists of full Utilisateur objects, including the list
        /// for deletions, and puts the content before the application. EnregistrerListeUtilisateurs
        /// does the reverse, puts the application first, and returns its result through an out
        /// parameter.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult EnregistrerUtilisateurAvecCollaborateur(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> listeAjouterUtilisateur, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> listeModifierUtilisateur, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> listeSupprimerUtilisateur, Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur contenuUtilisateur, Lanlavik.CFGIP.Common.Application application)
        {
            this.BeforeCall("EnregistrerUtilisateurAvecCollaborateur");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramlisteAjouterUtilisateur = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(listeAjouterUtilisateur)), typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramlisteModifierUtilisateur = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(listeModifierUtilisateur)), typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Deletions are wrapped as List<Utilisateur> here, not as a list of Guids.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramlisteSupprimerUtilisateur = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(listeSupprimerUtilisateur)), typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramcontenuUtilisateur = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(contenuUtilisateur)), typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.ContenuUtilisateur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplication = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(application)), typeof(Lanlavik.CFGIP.Common.Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Five wrappers go in signature order. The result comes back as the return
                        // value, so there is no Out slot.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "EnregistrerUtilisateurAvecCollaborateur", paramlisteAjouterUtilisateur, paramlisteModifierUtilisateur, paramlisteSupprimerUtilisateur, paramcontenuUtilisateur, paramapplication);
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("EnregistrerUtilisateurAvecCollaborateur");
            }
        }
        
        /// <summary>
        /// This saves a single Utilisateur object and returns the BusinessResult directly.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult EnregistrerUtilisateurTechniqueInvoiceSync(Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur utilisateurTechnique)
        {
            this.BeforeCall("EnregistrerUtilisateurTechniqueInvoiceSync");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The Utilisateur reference is wrapped as it is; the proxy neither copies
                        // it nor checks it for null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramutilisateurTechnique = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(utilisateurTechnique)), typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "EnregistrerUtilisateurTechniqueInvoiceSync", paramutilisateurTechnique);
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("EnregistrerUtilisateurTechniqueInvoiceSync");
            }
        }
        
        /// <summary>
        /// This operation takes no argument, so CallMethod receives only the interface type and the
        /// operation name.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>> LireListeUtilisateurTechnique()
        {
            this.BeforeCall("LireListeUtilisateurTechnique");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // With no parameters there is nothing to rebuild between attempts, so each
                        // retry repeats this single call.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireListeUtilisateurTechnique");
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            // Example: after three failures with retries granted, OnExceptionCall
                            // has seen 0, 1 and 2, and a fourth attempt begins with the counter at
                            // 3.
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("LireListeUtilisateurTechnique");
            }
        }
        
        /// <summary>
        /// This returns a plain BusinessResult with no typed value, so the outcome of the check can
        /// only be carried by that result object.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult VerifieUniciteMailUtilisateur(string email)
        {
            this.BeforeCall("VerifieUniciteMailUtilisateur");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        // The email is sent exactly as given, with no trimming or case change.
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramemail = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(email)), typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "VerifieUniciteMailUtilisateur", paramemail);
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("VerifieUniciteMailUtilisateur");
            }
        }
        
        /// <summary>
        /// This operation takes the same Application and returns the same list type as
        /// LireListeEntreprisesEtablissementsSimples. Only the operation name string tells the two
        /// apart.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees)
        {
            this.BeforeCall("LireListeEntreprisesSimples");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplicationsConcernees = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(applicationsConcernees)), typeof(Lanlavik.CFGIP.Common.Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // This literal must stay "LireListeEntreprisesSimples"; reusing the other
                        // operation's name here would invoke that operation instead.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireListeEntreprisesSimples", paramapplicationsConcernees);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.PresentationEntrepriseEtablissementSimple>>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("LireListeEntreprisesSimples");
            }
        }
        
        /// <summary>
        /// This operation has the same shape as LireListeEntreprisesSimples. If any of its three
        /// string literals is copied without changing the name, the call goes out under the other
        /// operation's name.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees)
        {
            this.BeforeCall("LireListeEntreprisesEtablissementsSimples");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramapplicationsConcernees = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(applicationsConcernees)), typeof(Lanlavik.CFGIP.Common.Application), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The name sent here is the one that differs from
                        // LireListeEntreprisesSimples; the wrapper and the cast are the same.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "LireListeEntreprisesEtablissementsSimples", paramapplicationsConcernees);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.PresentationEntrepriseEtablissementSimple>>)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                this.AfterCall("LireListeEntreprisesEtablissementsSimples");
            }
        }
        
        /// <summary>
        /// This takes two Guids in userId, objectId order. As with AjouteLienUtilisateurTiers,
        /// swapping them at a call site compiles but changes which value each wrapper carries.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public virtual Lanlavik.Data.BusinessResult MettreAJourObjectId(System.Guid userId, System.Guid objectId)
        {
            this.BeforeCall("MettreAJourObjectId");
            try
            {
                System.Int32 iRetry = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramuserId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(userId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter paramobjectId = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(objectId)), typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The two wrappers are passed in declaration order, userId first.
                        object returnValue = this.CallMethod(typeof(Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService), "MettreAJourObjectId", paramuserId, paramobjectId);
                        return ((Lanlavik.Data.BusinessResult)(returnValue));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, iRetry))
                        {
                            iRetry = (iRetry + 1);
                            continue;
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
                // As in every operation here, the name given to AfterCall matches the one given to
                // BeforeCall, so each pair brackets exactly one public call.
                this.AfterCall("MettreAJourObjectId");
            }
        }
    }
}
