/*
 * Wraps an inner service instance, reached through the base class's InnerInterface, and forwards
 * every operation to it with the arguments unchanged. Each method follows the same shape. It calls
 * BeforeCall with its own name, runs the inner call inside a retry loop, and calls AfterCall with
 * the same name in a finally block. When the inner call throws, the base class's OnExceptionCall
 * gets the exception and the number of earlier failures, and its answer decides between another
 * attempt and rethrowing. The adapter declares no fields, so all shared state lives in the base
 * class hooks and the wrapped instance.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.Common;

using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs {
    /// <summary>
    /// Classe d'adaptation pour le service UtilisateursService accessible en WCF 
    /// </summary>
    public class UtilisateursService_Adapter : StandardServiceStubBase<IUtilisateursService>, IUtilisateursServiceDynamic_ForWCF {

    /// <summary>
    /// Returns the inner call's list directly and passes the flag through unchanged. The out
    /// BusinessResult is handed to every attempt, so each retry writes it again.
    /// </summary>
    public virtual System.Collections.Generic.List<Utilisateur> LireListeUtilisateurs(Application applicationsConcernees, ContenuUtilisateur criteres, out BusinessResult businessResult, bool filtreSurUtilisateursInterne){
        // BeforeCall is placed before the try, so if it throws, the AfterCall in the finally block
        // below never runs. It is given the same string that AfterCall receives.
        base.BeforeCall("LireListeUtilisateurs");
        try
        {
            // Counts the failed attempts so far. OnExceptionCall sees 0 for the first failure, 1
            // for the second, and so on.
            int nbTry = 0;
            // The loop has no exit condition of its own. It ends only through the return on
            // success or through the rethrow when OnExceptionCall answers false.
            while (true)
            {
                try
                {
                    // Returning here leaves both the loop and the outer try. The finally block
                    // still runs AfterCall exactly once, however many attempts came before.
                    return base.InnerInterface.LireListeUtilisateurs(applicationsConcernees, criteres, out businessResult, filtreSurUtilisateursInterne);
                }
                catch (Exception exc)
                {
                    // Worked example: the call fails, fails again, then succeeds.
                    // OnExceptionCall(exc, 0) returns true, then OnExceptionCall(exc, 1) returns
                    // true, and the third attempt returns. When it answers false, the bare throw
                    // rethrows the same exception with its original stack trace instead of
                    // wrapping it.
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            // Runs once per call, after the final success or the final rethrow, and never once per
            // attempt.
            base.AfterCall("LireListeUtilisateurs");
        }
    }

    /// <summary>
    /// Forwards three lists, an application and the criteria in a single inner call, with
    /// businessResult filled by that call. A retry therefore resends all three lists together.
    /// </summary>
    public virtual void EnregistrerListeUtilisateurs(System.Collections.Generic.List<Utilisateur> utilisateursAjoutes, System.Collections.Generic.List<Utilisateur> utilisateursModifies, System.Collections.Generic.List<System.Guid> idUtilisateursSupprimes, Application applicationConcernee, ContenuUtilisateur criteres, out BusinessResult businessResult){
        base.BeforeCall("EnregistrerListeUtilisateurs");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    // Each attempt passes the same list instances. Anything the inner call changed
                    // in them during a failed attempt is still there on the next one.
                    base.InnerInterface.EnregistrerListeUtilisateurs(utilisateursAjoutes, utilisateursModifies, idUtilisateursSupprimes, applicationConcernee, criteres, out businessResult);
                    // This method returns void, so this explicit return is what leaves the loop.
                    // Without it, a successful call would be made again and again.
                    return;
                }
                catch (Exception exc)
                {
                    // Failures of later attempts go through the same check with a higher count.
                    // Any limit on the number of attempts is therefore decided inside
                    // OnExceptionCall, not in this method.
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("EnregistrerListeUtilisateurs");
        }
    }

    /// <summary>
    /// Forwards the Guid and the string as given. The adapter applies no encoding or checking of
    /// its own to the password value.
    /// </summary>
    public virtual void ModifierMotDePasseUtilisateur(System.Guid utilisateurId, string motDePasseCrypte, out BusinessResult br){
        base.BeforeCall("ModifierMotDePasseUtilisateur");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    // The out argument br is assigned by the inner call on each attempt. The
                    // compiler accepts the method because every normal exit passes through this
                    // call before reaching return.
                    base.InnerInterface.ModifierMotDePasseUtilisateur(utilisateurId, motDePasseCrypte, out br);
                    return;
                }
                catch (Exception exc)
                {
                    // Reached only when the inner call throws. OnExceptionCall decides whether
                    // nbTry grows and the loop tries again.
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("ModifierMotDePasseUtilisateur");
        }
    }

    /// <summary>
    /// The dictionary is handed over as the same reference. The adapter neither copies nor inspects
    /// it, so a null or empty dictionary reaches the inner call unchanged.
    /// </summary>
    public virtual void ModifierMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, string> dicUtiMotDePasse, out BusinessResult br){
        base.BeforeCall("ModifierMotDePasseUtilisateurs");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    base.InnerInterface.ModifierMotDePasseUtilisateurs(dicUtiMotDePasse, out br);
                    // Exits the loop after the single successful attempt. The finally block then
                    // reports completion through AfterCall.
                    return;
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("ModifierMotDePasseUtilisateurs");
        }
    }

    /// <summary>
    /// The status comes back as the return value instead of through an out parameter. It is passed
    /// to the caller exactly as the inner call produced it.
    /// </summary>
    public virtual BusinessResult MettreAJourMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, IdentificationUtilisateur> dicoUtilIdentification){
        base.BeforeCall("MettreAJourMotDePasseUtilisateurs");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.MettreAJourMotDePasseUtilisateurs(dicoUtilIdentification);
                }
                catch (Exception exc)
                {
                    // The same retry rule as the other methods applies. A dictionary that one
                    // attempt rejected is sent again unchanged if OnExceptionCall allows another
                    // attempt.
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("MettreAJourMotDePasseUtilisateurs");
        }
    }

    /// <summary>
    /// The login string, including null or an empty string, is forwarded without any check. Any
    /// validation happens in the inner call.
    /// </summary>
    public virtual BusinessResult<IdentifiantsUtilisateurAuthentifie> ChargerIdentifiantsUtilisateurAuthentifie(string login){
        base.BeforeCall("ChargerIdentifiantsUtilisateurAuthentifie");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.ChargerIdentifiantsUtilisateurAuthentifie(login);
                }
                catch (Exception exc)
                {
                    // A false answer rethrows the exception the inner call raised, so callers see
                    // the inner call's own exception type.
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("ChargerIdentifiantsUtilisateurAuthentifie");
        }
    }

    /// <summary>
    /// The Guid is a value type, so every retry receives an identical copy of the caller's
    /// identifier.
    /// </summary>
    public virtual BusinessResult<System.Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(System.Guid idUtilisateur){
        base.BeforeCall("RecupereIdentifiantCollaborateurPourUnUtilisateur");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.RecupereIdentifiantCollaborateurPourUnUtilisateur(idUtilisateur);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("RecupereIdentifiantCollaborateurPourUnUtilisateur");
        }
    }

    /// <summary>
    /// The sequence is forwarded without being enumerated here. If it is lazily produced, each
    /// retry passes the same sequence object, and the inner call decides how many times it is
    /// enumerated.
    /// </summary>
    public virtual BusinessResult<int> ObtenirNombreUtilisateurs(System.Collections.Generic.IEnumerable<Application> applicationsConcernees){
        base.BeforeCall("ObtenirNombreUtilisateurs");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.ObtenirNombreUtilisateurs(applicationsConcernees);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("ObtenirNombreUtilisateurs");
        }
    }

    /// <summary>
    /// The nullable bool is forwarded as is, including null. The adapter gives null no meaning of
    /// its own, and the exclusion list is passed by reference just as it arrived.
    /// </summary>
    public virtual BusinessResult<int> ObtenirNbUtilisateursFiltres(System.Collections.Generic.IEnumerable<Application> applicationsConcernees, System.Nullable<bool> estConsultationSeule, System.Collections.Generic.List<string> listeCodeUtilisateurAExclure){
        base.BeforeCall("ObtenirNbUtilisateursFiltres");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.ObtenirNbUtilisateursFiltres(applicationsConcernees, estConsultationSeule, listeCodeUtilisateurAExclure);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("ObtenirNbUtilisateursFiltres");
        }
    }

    /// <summary>
    /// The BusinessResult&lt;bool&gt; is returned directly from the successful attempt. An
    /// exception only reaches the caller after OnExceptionCall answers false.
    /// </summary>
    public virtual BusinessResult<bool> EstUtilisateurEnConsultationSeule(System.Guid utilisateurId){
        base.BeforeCall("EstUtilisateurEnConsultationSeule");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.EstUtilisateurEnConsultationSeule(utilisateurId);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("EstUtilisateurEnConsultationSeule");
        }
    }

    /// <summary>
    /// Forwards a single Guid and returns the wrapped Guid from the inner call without checking
    /// whether it is empty.
    /// </summary>
    public virtual BusinessResult<System.Guid> LireUtilisateurIdPourTiersId(System.Guid tiersId){
        base.BeforeCall("LireUtilisateurIdPourTiersId");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.LireUtilisateurIdPourTiersId(tiersId);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("LireUtilisateurIdPourTiersId");
        }
    }

    /// <summary>
    /// The list of Guids is passed as the same reference on every attempt. The returned dictionary
    /// is whatever instance the inner call produced.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> LireListeUtilisateurIdPourTiersId(System.Collections.Generic.List<System.Guid> listeTiersId){
        base.BeforeCall("LireListeUtilisateurIdPourTiersId");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.LireListeUtilisateurIdPourTiersId(listeTiersId);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeUtilisateurIdPourTiersId");
        }
    }

    /// <summary>
    /// Both Guids are forwarded in the order received. The adapter does not check whether the two
    /// identifiers are distinct or non-empty.
    /// </summary>
    public virtual BusinessResult AjouteLienUtilisateurTiers(System.Guid tiersId, System.Guid utilisateurId){
        base.BeforeCall("AjouteLienUtilisateurTiers");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.AjouteLienUtilisateurTiers(tiersId, utilisateurId);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("AjouteLienUtilisateurTiers");
        }
    }

    /// <summary>
    /// One Guid in, one BusinessResult out. When OnExceptionCall allows it, the retry loop may
    /// invoke the inner operation several times.
    /// </summary>
    public virtual BusinessResult SupprimeLienUtilisateurTiers(System.Guid utilisateurId){
        base.BeforeCall("SupprimeLienUtilisateurTiers");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.SupprimeLienUtilisateurTiers(utilisateurId);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("SupprimeLienUtilisateurTiers");
        }
    }

    /// <summary>
    /// The code string goes to the inner call unchanged. An empty or null code gets no special
    /// handling here.
    /// </summary>
    public virtual BusinessResult<bool> CodeUtilisateurExiste(string code){
        base.BeforeCall("CodeUtilisateurExiste");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.CodeUtilisateurExiste(code);
                }
                catch (Exception exc)
                {
                    // The retry decision uses the exception and the attempt count, and nothing
                    // about the argument.
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("CodeUtilisateurExiste");
        }
    }

    /// <summary>
    /// Forwards the Guid and the string, then returns the inner BusinessResult. Nothing on the
    /// adapter records which attempt succeeded.
    /// </summary>
    public virtual BusinessResult ModifierMotDePasseUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId, string motDePasseCrypte){
        base.BeforeCall("ModifierMotDePasseUtilisateurPourPersonnePhysique");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.ModifierMotDePasseUtilisateurPourPersonnePhysique(personnePhysiqueId, motDePasseCrypte);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("ModifierMotDePasseUtilisateurPourPersonnePhysique");
        }
    }

    /// <summary>
    /// Returns the inner result wrapping an IEnumerable. The adapter does not materialize it, so
    /// any deferred work in it runs when the caller enumerates it.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.IEnumerable<Application>> ObtenirApplicationsUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId){
        base.BeforeCall("ObtenirApplicationsUtilisateurPourPersonnePhysique");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.ObtenirApplicationsUtilisateurPourPersonnePhysique(personnePhysiqueId);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("ObtenirApplicationsUtilisateurPourPersonnePhysique");
        }
    }

    /// <summary>
    /// The content selector is forwarded unchanged. How much data the inner call loads depends on
    /// it, not on this adapter.
    /// </summary>
    public virtual BusinessResult<Utilisateur> LireUtilisateur(System.Guid utilisateurId, ContenuUtilisateur contenuACharger){
        base.BeforeCall("LireUtilisateur");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.LireUtilisateur(utilisateurId, contenuACharger);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("LireUtilisateur");
        }
    }

    /// <summary>
    /// Passes three values: the identifier, the application and the content selector, in the same
    /// order as the inner method's parameters.
    /// </summary>
    public virtual BusinessResult<Utilisateur> LireUtilisateurApplication(System.Guid utilisateurId, Application applicationsConcernees, ContenuUtilisateur contenuACharger){
        base.BeforeCall("LireUtilisateurApplication");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.LireUtilisateurApplication(utilisateurId, applicationsConcernees, contenuACharger);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("LireUtilisateurApplication");
        }
    }

    /// <summary>
    /// Three lists plus a selector and an application go to the inner call in one invocation. The
    /// adapter does not split the lists or send them separately.
    /// </summary>
    public virtual BusinessResult EnregistrerUtilisateurAvecCollaborateur(System.Collections.Generic.List<Utilisateur> listeAjouterUtilisateur, System.Collections.Generic.List<Utilisateur> listeModifierUtilisateur, System.Collections.Generic.List<Utilisateur> listeSupprimerUtilisateur, ContenuUtilisateur contenuUtilisateur, Application application){
        base.BeforeCall("EnregistrerUtilisateurAvecCollaborateur");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.EnregistrerUtilisateurAvecCollaborateur(listeAjouterUtilisateur, listeModifierUtilisateur, listeSupprimerUtilisateur, contenuUtilisateur, application);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("EnregistrerUtilisateurAvecCollaborateur");
        }
    }

    /// <summary>
    /// Forwards the single object reference. Changes the inner call makes to that object remain
    /// visible to the caller after the method returns.
    /// </summary>
    public virtual BusinessResult EnregistrerUtilisateurTechniqueInvoiceSync(Utilisateur utilisateurTechnique){
        base.BeforeCall("EnregistrerUtilisateurTechniqueInvoiceSync");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.EnregistrerUtilisateurTechniqueInvoiceSync(utilisateurTechnique);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("EnregistrerUtilisateurTechniqueInvoiceSync");
        }
    }

    /// <summary>
    /// This method takes no arguments, so every retry repeats an identical call. Only the behaviour
    /// of the inner call can differ between attempts.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.List<Utilisateur>> LireListeUtilisateurTechnique(){
        base.BeforeCall("LireListeUtilisateurTechnique");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.LireListeUtilisateurTechnique();
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeUtilisateurTechnique");
        }
    }

    /// <summary>
    /// The email string is forwarded untouched. The adapter does not trim it or change its case.
    /// </summary>
    public virtual BusinessResult VerifieUniciteMailUtilisateur(string email){
        base.BeforeCall("VerifieUniciteMailUtilisateur");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.VerifieUniciteMailUtilisateur(email);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("VerifieUniciteMailUtilisateur");
        }
    }

    /// <summary>
    /// The application value is forwarded, and the list-wrapping BusinessResult is returned from
    /// the successful attempt.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(Application applicationsConcernees){
        base.BeforeCall("LireListeEntreprisesSimples");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.LireListeEntreprisesSimples(applicationsConcernees);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeEntreprisesSimples");
        }
    }

    /// <summary>
    /// The signature matches the method above, but the call goes to a different inner operation.
    /// The name passed to BeforeCall and AfterCall keeps the two apart.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(Application applicationsConcernees){
        base.BeforeCall("LireListeEntreprisesEtablissementsSimples");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.LireListeEntreprisesEtablissementsSimples(applicationsConcernees);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeEntreprisesEtablissementsSimples");
        }
    }

    /// <summary>
    /// Forwards two Guids in order, user then object. Each retry sends the same pair again.
    /// </summary>
    public virtual BusinessResult MettreAJourObjectId(System.Guid userId, System.Guid objectId){
        base.BeforeCall("MettreAJourObjectId");
        try
        {
            int nbTry = 0;
            while (true)
            {
                try
                {
                    return base.InnerInterface.MettreAJourObjectId(userId, objectId);
                }
                catch (Exception exc)
                {
                    if (base.OnExceptionCall(exc, nbTry)) { nbTry += 1; }
                    else { throw; }
                }
            }
        }
        finally
        {
            // Called once even when earlier attempts failed and were retried, so the hook sees one
            // completion per adapter call.
            base.AfterCall("MettreAJourObjectId");
        }
    }

    }
}
