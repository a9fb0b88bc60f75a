/*
 * Client-side proxy for IReleveBancaireTamponService that turns each interface call into a
 * CallMethod request on the SingleChannelProxyBase machinery. The request carries the interface
 * type, the operation name, and the arguments wrapped as SingleChannelCallParameter values. Every
 * method follows the same sequence: BeforeCall with the operation name, then a loop that builds
 * the parameters and calls CallMethod, a catch that lets OnExceptionCall decide whether to try
 * again, and AfterCall in a finally block. The caller, service provider and client context given
 * to the constructor go to the base class and are shared by all calls on one instance. The proxy
 * does nothing to arguments or results beyond boxing them and casting the reply.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
  /// <summary>
  /// Implements both IReleveBancaireTamponService and IServiceBase and declares no fields of its
  /// own, so any state kept between calls lives in the base class. Every method is virtual, so a
  /// subclass can override one operation and keep the shared call pattern for the rest.
  /// </summary>
  public class IReleveBancaireTamponService_Proxy : SingleChannelProxyBase, IReleveBancaireTamponService, IServiceBase
  {
    /// <summary>
    /// Passes all three dependencies straight to the base constructor without checking them, so the
    /// base constructor decides what a null argument does.
    /// </summary>
    public IReleveBancaireTamponService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
      : base(caller, serviceProvider, clientContext)
    {
    }

    /// <summary>
    /// Returns the BusinessResult&lt;bool&gt; that CallMethod produces and unwraps nothing. The
    /// five arguments travel in declaration order, and dossierId is a Guid?, so a missing dossier
    /// is sent as a typed null.
    /// </summary>
    public virtual BusinessResult<bool> IntegrerMultiRelevesDansTampon(Guid? dossierId, Guid traitementId, string cheminCompletFichier, TraceEventParameters paramTracageImport, TypeFournisseurReleveBancaire typeFournisseur)
    {
      // BeforeCall sits outside the retry loop, so it runs once per public call, not once per
      // attempt; a retry repeats only the body of the inner try.
      this.BeforeCall("IntegrerMultiRelevesDansTampon");
      // num counts the failures that OnExceptionCall chose to retry. It is 0 on the first attempt,
      // so after two retried failures the third failure is reported with num = 2.
      int num = 0;
      // Stays unassigned until CallMethod succeeds. The loop exits only through break after the
      // assignment or through a rethrow, so the return below always sees a value.
      BusinessResult<bool> businessResult;
      try
      {
        // The loop has no bound of its own. It stops only when an attempt succeeds or when
        // OnExceptionCall returns false, so that method alone limits the number of retries.
        while (true)
        {
          try
          {
            // The wrappers are rebuilt inside the try, so each retry wraps the same method
            // arguments again. Casting a null Guid? to object yields a null reference, so
            // typeof(Guid?) is passed alongside to keep the declared type.
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) dossierId, typeof (Guid?), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) cheminCompletFichier, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter4 = new SingleChannelCallParameter((object) paramTracageImport, typeof (TraceEventParameters), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter5 = new SingleChannelCallParameter((object) typeFournisseur, typeof (TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
            // CallMethod returns object, and the cast happens inside the inner try. An
            // InvalidCastException from an unexpected result type therefore also reaches
            // OnExceptionCall and may be retried like any other failure.
            businessResult = (BusinessResult<bool>) this.CallMethod(typeof (IReleveBancaireTamponService), "IntegrerMultiRelevesDansTampon", parameter1, parameter2, parameter3, parameter4, parameter5);
            break;
          }
          catch (Exception ex)
          {
            // OnExceptionCall gets the exception and the current failure count. Returning true
            // loops again; returning false rethrows with a bare throw, which keeps the original
            // exception and its stack trace.
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        // Runs in the finally block, so AfterCall pairs with BeforeCall whether the call succeeded
        // or the exception escaped. The same operation-name literal appears three times and all
        // three must stay identical.
        this.AfterCall("IntegrerMultiRelevesDansTampon");
      }
      return businessResult;
    }

    /// <summary>
    /// Casts the reply to BusinessResult&lt;Guid?&gt;, so a result whose payload is a null Guid is
    /// accepted.
    /// </summary>
    public virtual BusinessResult<Guid?> PiloterTraitementTamponMultiReleves(string repertoirePublication, TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur, List<Guid> listeTamponRBId)
    {
      this.BeforeCall("PiloterTraitementTamponMultiReleves");
      int num = 0;
      BusinessResult<Guid?> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) repertoirePublication, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) typeFournisseur, typeof (TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) codeCollaborateur, typeof (string), SingleChannelCallParameterModifier.None);
            // typeof(List<Guid>) is given explicitly, so a null listeTamponRBId is still sent with
            // its declared type, like the nullable arguments elsewhere.
            SingleChannelCallParameter parameter4 = new SingleChannelCallParameter((object) listeTamponRBId, typeof (List<Guid>), SingleChannelCallParameterModifier.None);
            // The wrappers carry only a value and a type, no parameter name. Their position in
            // this call is the only thing tying each one to repertoirePublication,
            // typeFournisseur, codeCollaborateur and listeTamponRBId.
            businessResult = (BusinessResult<Guid?>) this.CallMethod(typeof (IReleveBancaireTamponService), "PiloterTraitementTamponMultiReleves", parameter1, parameter2, parameter3, parameter4);
            break;
          }
          catch (Exception ex)
          {
            // On a retry control goes back to the top of the inner try, so all four arguments are
            // read and wrapped again from the unchanged method arguments.
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("PiloterTraitementTamponMultiReleves");
      }
      return businessResult;
    }

    /// <summary>
    /// Returns the non-generic BusinessResult, so no typed payload is cast out of the reply. The
    /// three arguments include two nullable ones, dossierId and provenanceReleveBancaire.
    /// </summary>
    public virtual BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(Guid? dossierId, Guid traitementId, ProvenanceReleveBancaire? provenanceReleveBancaire)
    {
      this.BeforeCall("AssocierRelevesAuxDossiersEtMAJRapport");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) dossierId, typeof (Guid?), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None);
            // A non-null nullable enum boxes to a plain ProvenanceReleveBancaire value, not to the
            // nullable type. The explicit typeof(ProvenanceReleveBancaire?) is therefore what
            // records that the parameter is nullable, both for null and for set values.
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) provenanceReleveBancaire, typeof (ProvenanceReleveBancaire?), SingleChannelCallParameterModifier.None);
            // The three wrappers are passed in signature order: dossierId, traitementId, then
            // provenanceReleveBancaire.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "AssocierRelevesAuxDossiersEtMAJRapport", parameter1, parameter2, parameter3);
            break;
          }
          catch (Exception ex)
          {
            // A retried failure here increments the counter local to this call only; every public
            // call starts again from 0.
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("AssocierRelevesAuxDossiersEtMAJRapport");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes the same dossierId and provenance as AssocierRelevesAuxDossiersEtMAJRapport but no
    /// traitementId. It is sent under its own operation name, so the remote side sees two distinct
    /// operations.
    /// </summary>
    public virtual BusinessResult AssocierRelevesAuxDossiers(Guid? dossierId, ProvenanceReleveBancaire? provenanceReleveBancaire)
    {
      this.BeforeCall("AssocierRelevesAuxDossiers");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) dossierId, typeof (Guid?), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) provenanceReleveBancaire, typeof (ProvenanceReleveBancaire?), SingleChannelCallParameterModifier.None);
            // If both arguments are null, both wrappers hold null references and differ only by
            // their declared types, Guid? and ProvenanceReleveBancaire?.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "AssocierRelevesAuxDossiers", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("AssocierRelevesAuxDossiers");
      }
      return businessResult;
    }

    /// <summary>
    /// traitementId is a non-nullable Guid, so it always boxes to a non-null object. The proxy
    /// passes it through without any validation.
    /// </summary>
    public virtual BusinessResult AffecterEtatOperationReleveBancaireTamponEtMAJRapport(Guid traitementId)
    {
      this.BeforeCall("AffecterEtatOperationReleveBancaireTamponEtMAJRapport");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            // With a single argument the wrapper is built inline in the call. It is still created
            // inside the try, so each attempt gets a new wrapper.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "AffecterEtatOperationReleveBancaireTamponEtMAJRapport", new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None));
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("AffecterEtatOperationReleveBancaireTamponEtMAJRapport");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes no arguments, so apart from the BeforeCall/AfterCall pairing and the retry handling
    /// the proxy only names the operation.
    /// </summary>
    public virtual BusinessResult AffecterEtatOperationReleveBancaireTampon()
    {
      this.BeforeCall("AffecterEtatOperationReleveBancaireTampon");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            // Only the interface type and the operation name are passed; no parameter objects
            // follow.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "AffecterEtatOperationReleveBancaireTampon");
            break;
          }
          catch (Exception ex)
          {
            // Retry counting is unchanged without arguments: the first failure reaches
            // OnExceptionCall with 0.
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("AffecterEtatOperationReleveBancaireTampon");
      }
      return businessResult;
    }

    /// <summary>
    /// codeCollaborateur is forwarded as given, whether null, empty or not; typeof(string) keeps a
    /// null value typed.
    /// </summary>
    public virtual BusinessResult TraiterRelevePourDossier(string codeCollaborateur)
    {
      this.BeforeCall("TraiterRelevePourDossier");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            // The wrapper is again built inline, so the call expression is the only place where
            // the operation name and the argument meet.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "TraiterRelevePourDossier", new SingleChannelCallParameter((object) codeCollaborateur, typeof (string), SingleChannelCallParameterModifier.None));
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("TraiterRelevePourDossier");
      }
      return businessResult;
    }

    /// <summary>
    /// Sends the treatment id, the collaborator code and a List&lt;ReleveBancaire&gt;. The same
    /// list reference is wrapped again on every attempt.
    /// </summary>
    public virtual BusinessResult TraiterIntegrationReleveTamponVersDossier(Guid traitementId, string codeCollaborateur, List<ReleveBancaire> listeReleveBancaire)
    {
      this.BeforeCall("TraiterIntegrationReleveTamponVersDossier");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) codeCollaborateur, typeof (string), SingleChannelCallParameterModifier.None);
            // typeof(List<ReleveBancaire>) is the declared element type used for this argument
            // even when listeReleveBancaire is null.
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) listeReleveBancaire, typeof (List<ReleveBancaire>), SingleChannelCallParameterModifier.None);
            // Position order is traitementId, codeCollaborateur, listeReleveBancaire, matching the
            // method signature.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "TraiterIntegrationReleveTamponVersDossier", parameter1, parameter2, parameter3);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        // AfterCall still runs if the cast or the remote call throws and the exception leaves the
        // method.
        this.AfterCall("TraiterIntegrationReleveTamponVersDossier");
      }
      return businessResult;
    }

    /// <summary>
    /// The reply is cast to BusinessResult&lt;RapportTraitementInfosBase&gt;, so the payload
    /// reaches the caller typed as that base type. Both string arguments are sent in the order
    /// repertoirePublication, then codeCollaborateur.
    /// </summary>
    public virtual BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur)
    {
      this.BeforeCall("TraiterRelevePourClientEquipe");
      int num = 0;
      BusinessResult<RapportTraitementInfosBase> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) repertoirePublication, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) codeCollaborateur, typeof (string), SingleChannelCallParameterModifier.None);
            // Because both arguments share typeof(string), swapping them would still compile. Only
            // their order here distinguishes them.
            businessResult = (BusinessResult<RapportTraitementInfosBase>) this.CallMethod(typeof (IReleveBancaireTamponService), "TraiterRelevePourClientEquipe", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("TraiterRelevePourClientEquipe");
      }
      return businessResult;
    }

    /// <summary>
    /// Of the four arguments, only typePoste (a nullable TypePoste) and listeOperationId (a list)
    /// can reach CallMethod as null references; the two Guids always box to values.
    /// </summary>
    public virtual BusinessResult PreparerChangerDossierListeOperationReleveBancaire(TypePoste? typePoste, Guid dossierDepartId, Guid compteBancaireId, List<Guid> listeOperationId)
    {
      this.BeforeCall("PreparerChangerDossierListeOperationReleveBancaire");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            // typeof(TypePoste?) keeps the nullable type for a null typePoste, which would
            // otherwise box to a bare null.
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) typePoste, typeof (TypePoste?), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) dossierDepartId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) compteBancaireId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter4 = new SingleChannelCallParameter((object) listeOperationId, typeof (List<Guid>), SingleChannelCallParameterModifier.None);
            // dossierDepartId and compteBancaireId are both Guid, so their relative order here is
            // the only thing that separates them.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "PreparerChangerDossierListeOperationReleveBancaire", parameter1, parameter2, parameter3, parameter4);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("PreparerChangerDossierListeOperationReleveBancaire");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes a CompteBancaire and returns BusinessResult&lt;CompteBancaire&gt; built from the
    /// CallMethod reply. Nothing in the proxy ties the returned object to the instance passed in.
    /// </summary>
    public virtual BusinessResult<CompteBancaire> ChargerCompteBancaireTampon(CompteBancaire compteBancaire)
    {
      this.BeforeCall("ChargerCompteBancaireTampon");
      int num = 0;
      BusinessResult<CompteBancaire> businessResult;
      try
      {
        while (true)
        {
          try
          {
            // The argument and the result share the declared type CompteBancaire, but the cast
            // checks only the result wrapper's type.
            businessResult = (BusinessResult<CompteBancaire>) this.CallMethod(typeof (IReleveBancaireTamponService), "ChargerCompteBancaireTampon", new SingleChannelCallParameter((object) compteBancaire, typeof (CompteBancaire), SingleChannelCallParameterModifier.None));
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerCompteBancaireTampon");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes the same nomFichier and typeFournisseur pair as EstReleveBancaireDejaImporte and
    /// AjouterFichierDansHistorique, each under a different operation name. The result is a
    /// BusinessResult&lt;DateTime?&gt;, so a missing date can come back as null inside it.
    /// </summary>
    public virtual BusinessResult<DateTime?> ChargerDateImportReleveBancaire(string nomFichier, TypeFournisseurReleveBancaire typeFournisseur)
    {
      this.BeforeCall("ChargerDateImportReleveBancaire");
      int num = 0;
      BusinessResult<DateTime?> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) nomFichier, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) typeFournisseur, typeof (TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
            // nomFichier goes first and typeFournisseur second; the enum is boxed to its value and
            // typed explicitly.
            businessResult = (BusinessResult<DateTime?>) this.CallMethod(typeof (IReleveBancaireTamponService), "ChargerDateImportReleveBancaire", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerDateImportReleveBancaire");
      }
      return businessResult;
    }

    /// <summary>
    /// The yes/no answer stays inside the BusinessResult&lt;bool&gt;; the proxy neither reads it
    /// nor acts on it.
    /// </summary>
    public virtual BusinessResult<bool> EstReleveBancaireDejaImporte(string nomFichier, TypeFournisseurReleveBancaire typeFournisseur)
    {
      this.BeforeCall("EstReleveBancaireDejaImporte");
      int num = 0;
      BusinessResult<bool> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) nomFichier, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) typeFournisseur, typeof (TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
            // The cast is to BusinessResult<bool>, so a reply of any other result type fails here
            // and goes through OnExceptionCall.
            businessResult = (BusinessResult<bool>) this.CallMethod(typeof (IReleveBancaireTamponService), "EstReleveBancaireDejaImporte", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EstReleveBancaireDejaImporte");
      }
      return businessResult;
    }

    /// <summary>
    /// The proxy enforces no order between this call and the two other operations that take
    /// nomFichier and typeFournisseur. Each is an independent call with its own BeforeCall and
    /// AfterCall.
    /// </summary>
    public virtual BusinessResult AjouterFichierDansHistorique(string nomFichier, TypeFournisseurReleveBancaire typeFournisseur)
    {
      this.BeforeCall("AjouterFichierDansHistorique");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) nomFichier, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) typeFournisseur, typeof (TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
            // Returns the non-generic BusinessResult, so success or failure is all the caller can
            // read from it without further casting.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "AjouterFichierDansHistorique", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("AjouterFichierDansHistorique");
      }
      return businessResult;
    }

    /// <summary>
    /// estDemandeBatch is a plain bool, boxed to true or false; unlike the nullable arguments it
    /// can never be sent as null.
    /// </summary>
    public virtual BusinessResult IntegrerReleveBancaireSurPosteDepuisServeurCentral(Guid traitementId, Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier)
    {
      this.BeforeCall("IntegrerReleveBancaireSurPosteDepuisServeurCentral");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) dossierId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) estDemandeBatch, typeof (bool), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter4 = new SingleChannelCallParameter((object) utilisateur, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter5 = new SingleChannelCallParameter((object) codeDossier, typeof (string), SingleChannelCallParameterModifier.None);
            // Five positional wrappers are passed here, and two of them are strings, so
            // utilisateur and codeDossier must stay in this order.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "IntegrerReleveBancaireSurPosteDepuisServeurCentral", parameter1, parameter2, parameter3, parameter4, parameter5);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("IntegrerReleveBancaireSurPosteDepuisServeurCentral");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes the same first five arguments, in the same order, as
    /// IntegrerReleveBancaireSurPosteDepuisServeurCentral, plus a nullable entrepriseId sent sixth.
    /// The first five positions carry the same values in both operations.
    /// </summary>
    public virtual BusinessResult IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(Guid traitementId, Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier, Guid? entrepriseId)
    {
      this.BeforeCall("IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) dossierId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) estDemandeBatch, typeof (bool), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter4 = new SingleChannelCallParameter((object) utilisateur, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter5 = new SingleChannelCallParameter((object) codeDossier, typeof (string), SingleChannelCallParameterModifier.None);
            // entrepriseId is a Guid?, so a null value is sent as a null reference typed by
            // typeof(Guid?).
            SingleChannelCallParameter parameter6 = new SingleChannelCallParameter((object) entrepriseId, typeof (Guid?), SingleChannelCallParameterModifier.None);
            // Six wrappers are passed here, the most of any call in this class except
            // PiloterIntegrationFichierMultiReleveDansTampon.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral", parameter1, parameter2, parameter3, parameter4, parameter5, parameter6);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral");
      }
      return businessResult;
    }

    /// <summary>
    /// Sends seven arguments, five of them strings. The string wrappers all share typeof(string),
    /// so swapping two directory paths would still compile and would show up only on the remote
    /// side; the order here must track the signature exactly.
    /// </summary>
    public virtual BusinessResult<bool> PiloterIntegrationFichierMultiReleveDansTampon(Guid traitementId, string cheminCompletFichier, string repertoireEnErreur, string repertoireArchivage, string repertoirePublication, TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur)
    {
      this.BeforeCall("PiloterIntegrationFichierMultiReleveDansTampon");
      int num = 0;
      BusinessResult<bool> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) cheminCompletFichier, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) repertoireEnErreur, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter4 = new SingleChannelCallParameter((object) repertoireArchivage, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter5 = new SingleChannelCallParameter((object) repertoirePublication, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter6 = new SingleChannelCallParameter((object) typeFournisseur, typeof (TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter7 = new SingleChannelCallParameter((object) codeCollaborateur, typeof (string), SingleChannelCallParameterModifier.None);
            // Order sent: traitementId, cheminCompletFichier, repertoireEnErreur,
            // repertoireArchivage, repertoirePublication, typeFournisseur, codeCollaborateur.
            businessResult = (BusinessResult<bool>) this.CallMethod(typeof (IReleveBancaireTamponService), "PiloterIntegrationFichierMultiReleveDansTampon", parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7);
            break;
          }
          catch (Exception ex)
          {
            // With seven arguments rebuilt on each attempt, a retry re-wraps all seven; none is
            // cached from the failed attempt.
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("PiloterIntegrationFichierMultiReleveDansTampon");
      }
      return businessResult;
    }

    /// <summary>
    /// Both arguments are value types, an enum and a bool, so neither can be null when wrapped.
    /// </summary>
    public virtual BusinessResult IntegrerMultiRelevesEnTacheDeFond(TypeFournisseurReleveBancaire typeFournisseur, bool estUrlTestCedricom)
    {
      this.BeforeCall("IntegrerMultiRelevesEnTacheDeFond");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) typeFournisseur, typeof (TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) estUrlTestCedricom, typeof (bool), SingleChannelCallParameterModifier.None);
            // typeFournisseur goes first and the boolean flag second, each with its declared type.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "IntegrerMultiRelevesEnTacheDeFond", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("IntegrerMultiRelevesEnTacheDeFond");
      }
      return businessResult;
    }

    /// <summary>
    /// The only argument is a non-nullable dossierId, which is always sent as a boxed Guid.
    /// </summary>
    public virtual BusinessResult IntegrerReleveBancaireServeurCentralEnTacheDeFond(Guid dossierId)
    {
      this.BeforeCall("IntegrerReleveBancaireServeurCentralEnTacheDeFond");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            // Built inline like the other single-argument calls; typeof(Guid) is the declared
            // type.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "IntegrerReleveBancaireServeurCentralEnTacheDeFond", new SingleChannelCallParameter((object) dossierId, typeof (Guid), SingleChannelCallParameterModifier.None));
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("IntegrerReleveBancaireServeurCentralEnTacheDeFond");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes no arguments and returns the non-generic BusinessResult; the call is just the
    /// operation name wrapped in the retry pattern.
    /// </summary>
    public virtual BusinessResult LancerReconnaissanceAuto2EnTacheDeFond()
    {
      this.BeforeCall("LancerReconnaissanceAuto2EnTacheDeFond");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            // Nothing but the interface type and the operation name reaches CallMethod.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "LancerReconnaissanceAuto2EnTacheDeFond");
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("LancerReconnaissanceAuto2EnTacheDeFond");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes one Guid and returns BusinessResult&lt;Guid?&gt;, the same result shape as
    /// PiloterTraitementTamponMultiReleves, so the reply may carry a null identifier.
    /// </summary>
    public virtual BusinessResult<Guid?> ImporterRelevesDepuisPlateforme(Guid dossierId)
    {
      this.BeforeCall("ImporterRelevesDepuisPlateforme");
      int num = 0;
      BusinessResult<Guid?> businessResult;
      try
      {
        while (true)
        {
          try
          {
            // The cast to BusinessResult<Guid?> is the only check applied to the reply.
            businessResult = (BusinessResult<Guid?>) this.CallMethod(typeof (IReleveBancaireTamponService), "ImporterRelevesDepuisPlateforme", new SingleChannelCallParameter((object) dossierId, typeof (Guid), SingleChannelCallParameterModifier.None));
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ImporterRelevesDepuisPlateforme");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes dossierId and compteBancaire, the same pair as
    /// SupprimerMotifRejetOperationsDansExosOuverts, and returns the answer inside
    /// BusinessResult&lt;bool&gt;.
    /// </summary>
    public virtual BusinessResult<bool> ExisteOperationAImporter(Guid dossierId, CompteBancaire compteBancaire)
    {
      this.BeforeCall("ExisteOperationAImporter");
      int num = 0;
      BusinessResult<bool> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) dossierId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) compteBancaire, typeof (CompteBancaire), SingleChannelCallParameterModifier.None);
            // dossierId is always a boxed Guid; only compteBancaire can be a null reference here.
            businessResult = (BusinessResult<bool>) this.CallMethod(typeof (IReleveBancaireTamponService), "ExisteOperationAImporter", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ExisteOperationAImporter");
      }
      return businessResult;
    }

    /// <summary>
    /// Sends five arguments and returns BusinessResult&lt;string&gt;. The two string arguments,
    /// codeDossier and deviseParDefaut, are told apart only by their positions.
    /// </summary>
    public virtual BusinessResult<string> TraiterReleveParCompteBancaireLocal(Guid dossierId, string codeDossier, string deviseParDefaut, LienCompteCompteBancaire lienCompteBancaire, CompteBancaire compteBancaire)
    {
      this.BeforeCall("TraiterReleveParCompteBancaireLocal");
      int num = 0;
      BusinessResult<string> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) dossierId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) codeDossier, typeof (string), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) deviseParDefaut, typeof (string), SingleChannelCallParameterModifier.None);
            // lienCompteBancaire is typed as LienCompteCompteBancaire and placed fourth, just
            // before compteBancaire.
            SingleChannelCallParameter parameter4 = new SingleChannelCallParameter((object) lienCompteBancaire, typeof (LienCompteCompteBancaire), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter5 = new SingleChannelCallParameter((object) compteBancaire, typeof (CompteBancaire), SingleChannelCallParameterModifier.None);
            businessResult = (BusinessResult<string>) this.CallMethod(typeof (IReleveBancaireTamponService), "TraiterReleveParCompteBancaireLocal", parameter1, parameter2, parameter3, parameter4, parameter5);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("TraiterReleveParCompteBancaireLocal");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes the same (Guid, CompteBancaire) arguments as ExisteOperationAImporter but returns the
    /// non-generic BusinessResult.
    /// </summary>
    public virtual BusinessResult SupprimerMotifRejetOperationsDansExosOuverts(Guid dossierId, CompteBancaire compteBancaire)
    {
      this.BeforeCall("SupprimerMotifRejetOperationsDansExosOuverts");
      int num = 0;
      BusinessResult businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) dossierId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) compteBancaire, typeof (CompteBancaire), SingleChannelCallParameterModifier.None);
            // The operation name selects the remote method; the argument list alone is identical
            // to that of ExisteOperationAImporter.
            businessResult = (BusinessResult) this.CallMethod(typeof (IReleveBancaireTamponService), "SupprimerMotifRejetOperationsDansExosOuverts", parameter1, parameter2);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("SupprimerMotifRejetOperationsDansExosOuverts");
      }
      return businessResult;
    }

    /// <summary>
    /// domaineId is an int, boxed on each attempt. The returned List&lt;Guid&gt; has the same type
    /// as the listeTamponRBId argument of PiloterTraitementTamponMultiReleves, but the proxy does
    /// not link the two calls.
    /// </summary>
    public virtual BusinessResult<List<Guid>> ChargerListeTamponReleveBancaireId(int domaineId)
    {
      this.BeforeCall("ChargerListeTamponReleveBancaireId");
      int num = 0;
      BusinessResult<List<Guid>> businessResult;
      try
      {
        while (true)
        {
          try
          {
            // The cast targets BusinessResult<List<Guid>>, so the list inside reaches the caller
            // as the reply carries it.
            businessResult = (BusinessResult<List<Guid>>) this.CallMethod(typeof (IReleveBancaireTamponService), "ChargerListeTamponReleveBancaireId", new SingleChannelCallParameter((object) domaineId, typeof (int), SingleChannelCallParameterModifier.None));
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerListeTamponReleveBancaireId");
      }
      return businessResult;
    }

    /// <summary>
    /// Takes the same List&lt;ReleveBancaire&gt; type as TraiterIntegrationReleveTamponVersDossier
    /// and returns BusinessResult&lt;string&gt;.
    /// </summary>
    public virtual BusinessResult<string> ConstruireMessageIntegrationOperationsReleveBancaire(List<ReleveBancaire> listeReleveBancaire)
    {
      this.BeforeCall("ConstruireMessageIntegrationOperationsReleveBancaire");
      int num = 0;
      BusinessResult<string> businessResult;
      try
      {
        while (true)
        {
          try
          {
            // The list is the only argument; a null list is still sent, typed as
            // List<ReleveBancaire>.
            businessResult = (BusinessResult<string>) this.CallMethod(typeof (IReleveBancaireTamponService), "ConstruireMessageIntegrationOperationsReleveBancaire", new SingleChannelCallParameter((object) listeReleveBancaire, typeof (List<ReleveBancaire>), SingleChannelCallParameterModifier.None));
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ConstruireMessageIntegrationOperationsReleveBancaire");
      }
      return businessResult;
    }

    /// <summary>
    /// Sends the current TreatmentState and gets a TreatmentState back inside the result. The proxy
    /// returns the reply's state and never compares it with etatActuelTraitement.
    /// </summary>
    public virtual BusinessResult<TreatmentState> CompleterEtCloturerRapportTraitementIntegrationFichier(Guid traitementId, TreatmentState etatActuelTraitement, string repertoireErreur)
    {
      this.BeforeCall("CompleterEtCloturerRapportTraitementIntegrationFichier");
      int num = 0;
      BusinessResult<TreatmentState> businessResult;
      try
      {
        while (true)
        {
          try
          {
            SingleChannelCallParameter parameter1 = new SingleChannelCallParameter((object) traitementId, typeof (Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parameter2 = new SingleChannelCallParameter((object) etatActuelTraitement, typeof (TreatmentState), SingleChannelCallParameterModifier.None);
            // repertoireErreur is the third and last argument, after traitementId and
            // etatActuelTraitement.
            SingleChannelCallParameter parameter3 = new SingleChannelCallParameter((object) repertoireErreur, typeof (string), SingleChannelCallParameterModifier.None);
            // A reply that is not a BusinessResult<TreatmentState> fails this cast inside the try
            // and goes through the same retry decision as a transport failure.
            businessResult = (BusinessResult<TreatmentState>) this.CallMethod(typeof (IReleveBancaireTamponService), "CompleterEtCloturerRapportTraitementIntegrationFichier", parameter1, parameter2, parameter3);
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        // Closes the BeforeCall made at the top of this method, on both the success path and the
        // exception path.
        this.AfterCall("CompleterEtCloturerRapportTraitementIntegrationFichier");
      }
      return businessResult;
    }
  }
}
