/*
 * Client-side proxy for IDonneesGiService that marshals each call through the inherited
 * CallMethod. Every member wraps its arguments in SingleChannelCallParameter values tagged with
 * their declared types. It passes them with the operation name and casts the returned object to
 * the interface's result type. Each member follows the same sequence: BeforeCall with the
 * operation name, a loop in which OnExceptionCall decides from the exception and the number of
 * earlier failures whether to try again, and AfterCall in a finally block. The class keeps no
 * state of its own; the caller, service provider and client context all belong to
 * SingleChannelProxyBase.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Lanlavik.GI.External.GestionInterne.Parametres.Sites;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Implements IDonneesGiService with no business logic of its own: each member only builds a
    /// parameter array, hands it to CallMethod and returns what comes back.
    /// </summary>
    public class IDonneesGiService_Proxy : SingleChannelProxyBase, IDonneesGiService, IServiceBase
    {
        /// <summary>
        /// All three dependencies go straight to SingleChannelProxyBase, which supplies everything
        /// BeforeCall, CallMethod, OnExceptionCall and AfterCall work with.
        /// </summary>
        public IDonneesGiService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends one ContexteSynchroParametrage to the ReceptionnerSurCollaboratif operation and
        /// returns its BusinessResult; every other member of the class repeats this shape with a
        /// different argument list.
        /// </summary>
        public virtual BusinessResult ReceptionnerSurCollaboratif(ContexteSynchroParametrage contexteSynchro)
        {
            // Called once per public call, before the first attempt and outside the try, so if it
            // throws no attempt is made and AfterCall is not reached either.
            base.BeforeCall("ReceptionnerSurCollaboratif");
            // Count of failed attempts so far: the first failure is reported to OnExceptionCall as
            // 0, the second as 1, and so on.
            int num = 0;
            // Not initialised here; the loop is left only through the break after a successful
            // call or through throw, so the value is always set when it is returned.
            BusinessResult result;
            try
            {
                // The loop has no bound of its own: it repeats only while OnExceptionCall returns
                // true, so that method alone decides how many attempts are made.
                while (true)
                {
                    try
                    {
                        // The parameter is rebuilt on every attempt, and its declared type is
                        // given with typeof, so even a null contexteSynchro goes out as a
                        // ContexteSynchroParametrage parameter.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(contexteSynchro, typeof(ContexteSynchroParametrage), default(SingleChannelCallParameterModifier));
                        // The operation is identified by typeof(IDonneesGiService) plus this
                        // string, so the string stays equal to the interface member's name. The
                        // cast is inside the try: a returned object of another type raises
                        // InvalidCastException, which goes through OnExceptionCall like any other
                        // failure, while a null return casts to null and is passed back as is.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerSurCollaboratif", new SingleChannelCallParameter[1] { parameter });
                    }
                    catch (Exception exception)
                    {
                        // Example: if OnExceptionCall returns true for counts 0 and 1 and false
                        // for 2, CallMethod runs three times and the third exception reaches the
                        // caller.
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // rather than wrapping it.
                        throw;
                    }
                    // Reached only once CallMethod and the cast have both completed without an
                    // exception.
                    break;
                }
            }
            finally
            {
                // Runs exactly once per public call, after success or after the final rethrow,
                // never once per attempt.
                base.AfterCall("ReceptionnerSurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// Same flow as ReceptionnerSurCollaboratif but with a ContexteSynchronisationGI sent to
        /// the separate V2 operation; the two operations sit side by side and callers choose one by
        /// calling the matching method.
        /// </summary>
        public virtual BusinessResult ReceptionnerSurCollaboratifV2(ContexteSynchronisationGI contexteSynchroGI)
        {
            base.BeforeCall("ReceptionnerSurCollaboratifV2");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Declared as ContexteSynchronisationGI, the V2 argument type, not the
                        // ContexteSynchroParametrage of the first version.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(contexteSynchroGI, typeof(ContexteSynchronisationGI), default(SingleChannelCallParameterModifier));
                        // Only the V2 suffix in this plain string selects the distinct operation,
                        // and a misspelt string is not caught at build time.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerSurCollaboratifV2", new SingleChannelCallParameter[1] { parameter });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                // Same label as the BeforeCall above, so both hooks see one operation name.
                base.AfterCall("ReceptionnerSurCollaboratifV2");
            }
            return result;
        }

        /// <summary>
        /// Sends a list of DroitV1 with a processing identifier and a user name; the three
        /// arguments travel as three separate parameters.
        /// </summary>
        public virtual BusinessResult ReceptionnerDroitsGISurCollaboratif(List<DroitV1> listeDroits, Guid traitementId, string utilisateur)
        {
            base.BeforeCall("ReceptionnerDroitsGISurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Declared as List<DroitV1>; an empty list and a null list both go out
                        // under this declared type, and nothing here checks either case.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(listeDroits, typeof(List<DroitV1>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // The array keeps the signature order listeDroits, traitementId,
                        // utilisateur; each entry carries its own type, but the array itself is
                        // positional.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerDroitsGISurCollaboratif", new SingleChannelCallParameter[3] { parameter, parameter2, parameter3 });
                    }
                    catch (Exception exception)
                    {
                        // num is a local, so failure counts never carry over from one call to the
                        // next.
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("ReceptionnerDroitsGISurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// Same three-argument shape as ReceptionnerDroitsGISurCollaboratif, carrying SiteV2 items
        /// instead of rights.
        /// </summary>
        public virtual BusinessResult ReceptionnerSitesGISurCollaboratif(List<SiteV2> listeSite, Guid traitementId, string utilisateur)
        {
            base.BeforeCall("ReceptionnerSitesGISurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Typed as List<SiteV2>; the list is passed as given, with no check for
                        // null or empty here.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(listeSite, typeof(List<SiteV2>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // Three parameters in signature order: listeSite, traitementId,
                        // utilisateur.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerSitesGISurCollaboratif", new SingleChannelCallParameter[3] { parameter, parameter2, parameter3 });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                // Pairs with the BeforeCall label for the sites operation.
                base.AfterCall("ReceptionnerSitesGISurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// Same three-argument shape again, this time with CollaborateurV2 items.
        /// </summary>
        public virtual BusinessResult ReceptionnerCollaborateursGISurCollaboratif(List<CollaborateurV2> listeCollaborateur, Guid traitementId, string utilisateur)
        {
            base.BeforeCall("ReceptionnerCollaborateursGISurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Declared as List<CollaborateurV2>, matching the signature's first
                        // parameter.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(listeCollaborateur, typeof(List<CollaborateurV2>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // Operation name and parameter order both follow the method signature, as
                        // in the neighbouring members.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerCollaborateursGISurCollaboratif", new SingleChannelCallParameter[3] { parameter, parameter2, parameter3 });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("ReceptionnerCollaborateursGISurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// Same three-argument shape with ClientV2 items.
        /// </summary>
        public virtual BusinessResult ReceptionnerClientsGISurCollaboratif(List<ClientV2> listeClient, Guid traitementId, string utilisateur)
        {
            base.BeforeCall("ReceptionnerClientsGISurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Declared as List<ClientV2>; like the other lists it is not inspected by
                        // the proxy.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(listeClient, typeof(List<ClientV2>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // Positional array: listeClient, traitementId, utilisateur.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerClientsGISurCollaboratif", new SingleChannelCallParameter[3] { parameter, parameter2, parameter3 });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("ReceptionnerClientsGISurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// Unlike its neighbours, the first argument is one PreferencesV1 object rather than a
        /// list; traitementId and utilisateur keep the same positions.
        /// </summary>
        public virtual BusinessResult ReceptionnerDonneesTablesGISurCollaboratif(PreferencesV1 preferencesV1, Guid traitementId, string utilisateur)
        {
            base.BeforeCall("ReceptionnerDonneesTablesGISurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        // Declared as PreferencesV1 so a null preferences object still carries its
                        // type.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(preferencesV1, typeof(PreferencesV1), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // Three parameters in signature order, sent under the tables operation
                        // name.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerDonneesTablesGISurCollaboratif", new SingleChannelCallParameter[3] { parameter, parameter2, parameter3 });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("ReceptionnerDonneesTablesGISurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// A reading operation: it takes only a domain identifier and returns
        /// BusinessResult&lt;List&lt;ModifsUtilisateurCollaboratif&gt;&gt;, so the returned object
        /// is cast to that exact generic type.
        /// </summary>
        public virtual BusinessResult<List<ModifsUtilisateurCollaboratif>> ObtenirModificationsUtilisateursDepuisCollaboratif(int domaineId)
        {
            base.BeforeCall("ObtenirModificationsUtilisateursDepuisCollaboratif");
            int num = 0;
            BusinessResult<List<ModifsUtilisateurCollaboratif>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        // domaineId is sent as int whatever its value, including zero or a
                        // negative number; the proxy does not validate it.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(domaineId, typeof(int), default(SingleChannelCallParameterModifier));
                        // A plain BusinessResult or a result built on the V2 item type would fail
                        // this cast and be handed to OnExceptionCall like a call failure.
                        result = (BusinessResult<List<ModifsUtilisateurCollaboratif>>)base.CallMethod(typeof(IDonneesGiService), "ObtenirModificationsUtilisateursDepuisCollaboratif", new SingleChannelCallParameter[1] { parameter });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("ObtenirModificationsUtilisateursDepuisCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// V2 counterpart returning ModifsUtilisateurCollaboratifV2 items; it is a separate
        /// operation with the same single int argument.
        /// </summary>
        public virtual BusinessResult<List<ModifsUtilisateurCollaboratifV2>> ObtenirModificationsUtilisateursDepuisCollaboratifV2(int domaineId)
        {
            base.BeforeCall("ObtenirModificationsUtilisateursDepuisCollaboratifV2");
            int num = 0;
            BusinessResult<List<ModifsUtilisateurCollaboratifV2>> result;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(domaineId, typeof(int), default(SingleChannelCallParameterModifier));
                        // Cast targets the V2 item type; mixing the two versions' names and casts
                        // would make every successful call fail at the cast.
                        result = (BusinessResult<List<ModifsUtilisateurCollaboratifV2>>)base.CallMethod(typeof(IDonneesGiService), "ObtenirModificationsUtilisateursDepuisCollaboratifV2", new SingleChannelCallParameter[1] { parameter });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("ObtenirModificationsUtilisateursDepuisCollaboratifV2");
            }
            return result;
        }

        /// <summary>
        /// Takes the same domaineId as the reading methods plus the list of items to acknowledge, a
        /// processing identifier and a user name; its list uses the first-version
        /// ModifsUtilisateurCollaboratif item type, not the V2 one.
        /// </summary>
        public virtual BusinessResult AccuseReceptionModificationsUtilisateursCollaboratifParTortalia(int domaineId, List<ModifsUtilisateurCollaboratif> modifsRecuesParTortalia, Guid traitementId, string utilisateur)
        {
            base.BeforeCall("AccuseReceptionModificationsUtilisateursCollaboratifParTortalia");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(domaineId, typeof(int), default(SingleChannelCallParameterModifier));
                        // Declared with the first-version item type, matching the signature.
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(modifsRecuesParTortalia, typeof(List<ModifsUtilisateurCollaboratif>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // Four parameters in signature order: domaineId, modifsRecuesParTortalia,
                        // traitementId, utilisateur.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "AccuseReceptionModificationsUtilisateursCollaboratifParTortalia", new SingleChannelCallParameter[4] { parameter, parameter2, parameter3, parameter4 });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("AccuseReceptionModificationsUtilisateursCollaboratifParTortalia");
            }
            return result;
        }

        /// <summary>
        /// Argument order differs from the acknowledging method: domaineId, traitementId and
        /// utilisateur come first and the dictionary last.
        /// </summary>
        public virtual BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratif(int domaineId, Guid traitementId, string utilisateur, Dictionary<string, string> dicoMotsDePasseUtilisateur)
        {
            base.BeforeCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratif");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(domaineId, typeof(int), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // Declared as Dictionary<string, string>; this proxy neither reads nor
                        // checks the entries.
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(dicoMotsDePasseUtilisateur, typeof(Dictionary<string, string>), default(SingleChannelCallParameterModifier));
                        // Four parameters, with the dictionary in fourth position as in the
                        // signature.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerMotsDePasseInterlocuteursSurCollaboratif", new SingleChannelCallParameter[4] { parameter, parameter2, parameter3, parameter4 });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                base.AfterCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratif");
            }
            return result;
        }

        /// <summary>
        /// V2 counterpart whose last argument maps strings to IdentificationUtilisateur objects
        /// instead of plain strings; the first three arguments keep the same order.
        /// </summary>
        public virtual BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2(int domaineId, Guid traitementId, string utilisateur, Dictionary<string, IdentificationUtilisateur> dicoIdentificationUtilisateur)
        {
            base.BeforeCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2");
            int num = 0;
            BusinessResult result;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(domaineId, typeof(int), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(traitementId, typeof(Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(utilisateur, typeof(string), default(SingleChannelCallParameterModifier));
                        // Declared with the V2 value type, Dictionary<string,
                        // IdentificationUtilisateur>.
                        SingleChannelCallParameter parameter4 = new SingleChannelCallParameter(dicoIdentificationUtilisateur, typeof(Dictionary<string, IdentificationUtilisateur>), default(SingleChannelCallParameterModifier));
                        // The V2 suffix in the name selects the separate operation that receives
                        // this dictionary type.
                        result = (BusinessResult)base.CallMethod(typeof(IDonneesGiService), "ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2", new SingleChannelCallParameter[4] { parameter, parameter2, parameter3, parameter4 });
                    }
                    catch (Exception exception)
                    {
                        if (base.OnExceptionCall(exception, num))
                        {
                            num++;
                            continue;
                        }
                        throw;
                    }
                    break;
                }
            }
            finally
            {
                // Runs once for the call, whether it returned or threw.
                base.AfterCall("ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2");
            }
            return result;
        }
    }
}
