/*
 * Client-side proxy that implements IRevisionService by sending each call through the
 * SingleChannelProxyBase machinery. No method does any work locally. Each method calls BeforeCall
 * with its operation name, then enters a loop. The loop packs every argument with its declared
 * type into a SingleChannelCallParameter, passes them with the interface type and the operation
 * name to CallMethod, and casts the returned object to the declared result type. An exception
 * anywhere in that loop goes to OnExceptionCall along with the number of earlier failures: true
 * repeats the whole packing and call, false rethrows. AfterCall with the same name runs in a
 * finally block once per public call, and all shared state lives in the base class given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
#region Using Metadata
using Lanlavik.Data;
#endregion
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
#region Using Metadata
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
#endregion
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Every member is virtual, so a subclass can override a single operation without losing the
	/// retry loop and the BeforeCall/AfterCall bracket that the other operations keep.
	/// </summary>
	public class IRevisionService_Proxy : SingleChannelProxyBase, IRevisionService, IServiceBase
	{
		#region Constructor
		
		/// <summary>
		/// All three arguments go straight to the base constructor and the proxy sets no fields of
		/// its own. Every later call therefore depends only on the base class state built from this
		/// caller, service provider and client context.
		/// </summary>
		public IRevisionService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext) {}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Sends two Guids and returns whatever BusinessResult wrapping a list of strings comes
		/// back. The same skeleton repeats unchanged in every method below; only the name literal,
		/// the parameters and the cast differ.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>> ChargerListeDictionnaireACalculer(System.Guid dossierId, System.Guid periodeId)
		{
		    // BeforeCall sits outside the try, so if it throws, neither CallMethod nor AfterCall
		    // runs. Once it returns normally, the finally below guarantees exactly one AfterCall,
		    // however many attempts follow.
		    BeforeCall("ChargerListeDictionnaireACalculer");
		    
		    // The try/finally wraps the whole retry loop rather than each attempt. That is why
		    // AfterCall fires once per public call and not once per retry.
		    try
		    {
		        // The loop has no exit condition of its own. It ends only by the return on success
		        // or by the rethrow when OnExceptionCall answers false. Because attempts is
		        // post-incremented, the first failure reports 0. For example, fail, fail, then
		        // succeed calls OnExceptionCall with 0 and then 1, and the third pass returns.
		        for (int attempts = 0; ; ) { try {
		
		        // Parameters are rebuilt inside the loop on every attempt. Each Guid is boxed and
		        // paired with typeof(Guid), so the declared type travels with the value rather
		        // than being read back from it.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // Parameter order follows the method signature exactly, so prm1 and prm2 must stay
		        // in the same order as the interface's arguments.
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The operation is named by the interface type plus a plain string literal, so
		        // renaming the interface member will not update this string. The cast is inside
		        // the inner try: a result of another type raises InvalidCastException, which also
		        // passes through OnExceptionCall.
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>>)CallMethod(typeof(IRevisionService), "ChargerListeDictionnaireACalculer", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        // This runs after a successful return value has been produced and also after the
		        // final rethrow, so it sees failures too. The literal matches the one given to
		        // BeforeCall.
		        AfterCall("ChargerListeDictionnaireACalculer");
		    }
		
		}
		/// <summary>
		/// Same two-Guid request as the method above, but the cast expects a list of
		/// FeuilTrvEdiInfoCle inside the BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvEdiInfoCle>> ChargerFeuilTrvEdiCritereAbsent(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerFeuilTrvEdiCritereAbsent");
		    
		    try
		    {
		        // The attempts counter is local to this call, so every invocation starts counting
		        // at 0. No failure count carries over from an earlier call of this method or any
		        // other.
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The list is returned exactly as CallMethod produced it; the proxy neither
		        // inspects it nor replaces a null or empty list.
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvEdiInfoCle>>)CallMethod(typeof(IRevisionService), "ChargerFeuilTrvEdiCritereAbsent", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerFeuilTrvEdiCritereAbsent");
		    }
		
		}
		/// <summary>
		/// Takes three Guids, the third being brancheId, and returns a BusinessResult wrapping a
		/// byte array.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Byte[]> ChargerClasseur(System.Guid dossierId, System.Guid periodeId, System.Guid brancheId)
		{
		    BeforeCall("ChargerClasseur");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // A third Guid joins the first two. All three share the same declared type, so
		        // only their position tells them apart.
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)brancheId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The whole byte array comes back inside one BusinessResult. The proxy passes it
		        // on without reading or splitting it.
		        return (Lanlavik.Data.BusinessResult<System.Byte[]>)CallMethod(typeof(IRevisionService), "ChargerClasseur", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerClasseur");
		    }
		
		}
		/// <summary>
		/// This signature takes periodeId before dossierId, the reverse of most methods in this
		/// class.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvDossierLookupEntite>> ChargerFeuillesPourLookup(System.Guid periodeId, System.Guid dossierId)
		{
		    BeforeCall("ChargerFeuillesPourLookup");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        // periodeId is packed as prm1 and dossierId as prm2, following this signature.
		        // Since both are Guid, arguments swapped at a call site compile without error and
		        // are sent swapped.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The result is cast to a list of FeuilTrvDossierLookupEntite; an unexpected type
		        // here goes through the same OnExceptionCall path as a transport error.
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvDossierLookupEntite>>)CallMethod(typeof(IRevisionService), "ChargerFeuillesPourLookup", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerFeuillesPourLookup");
		    }
		
		}
		/// <summary>
		/// Sends three Guids, the last being ecritureId, and expects a BusinessResult wrapping a
		/// bool.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierLienEcritureEnRevision(System.Guid dossierId, System.Guid periodeId, System.Guid ecritureId)
		{
		    BeforeCall("VerifierLienEcritureEnRevision");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)ecritureId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The bool sits inside the BusinessResult wrapper, so callers must read it from
		        // the wrapper rather than from the method's return directly.
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "VerifierLienEcritureEnRevision", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("VerifierLienEcritureEnRevision");
		    }
		
		}
		/// <summary>
		/// The signature writes the result as string while the cast below uses System.String; C#
		/// treats these as the same type, so the two agree.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<string> ChargerCodeProgTrvPerio(System.Guid dossierId, System.Guid periodeId, System.Boolean estPeriodeRenseignee)
		{
		    BeforeCall("ChargerCodeProgTrvPerio");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // The bool flag is boxed and tagged with typeof(Boolean), the same way Guids are
		        // handled. A false value is still sent as a real value, not left out.
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)estPeriodeRenseignee, typeof(System.Boolean), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<System.String>)CallMethod(typeof(IRevisionService), "ChargerCodeProgTrvPerio", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerCodeProgTrvPerio");
		    }
		
		}
		/// <summary>
		/// Two-Guid request whose result is a list of ProgTrvPerioBranche, the same element type
		/// the next method returns one at a time.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche>> ChargerListeCycleProgTrvAssocieDossier(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerListeCycleProgTrvAssocieDossier");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // Only the cast separates this method from the two-Guid list readers above; a
		        // change to the interface's return type has to be mirrored here by hand.
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche>>)CallMethod(typeof(IRevisionService), "ChargerListeCycleProgTrvAssocieDossier", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerListeCycleProgTrvAssocieDossier");
		    }
		
		}
		/// <summary>
		/// Three Guids, the last being brancheId, returning a single ProgTrvPerioBranche rather
		/// than a list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche> ChargerProgTrvPerioBranche(System.Guid dossierId, System.Guid periodeId, System.Guid brancheId)
		{
		    BeforeCall("ChargerProgTrvPerioBranche");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)brancheId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // A BusinessResult holding one ProgTrvPerioBranche; what the wrapper holds when
		        // nothing matches is left to CallMethod and the remote side.
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche>)CallMethod(typeof(IRevisionService), "ChargerProgTrvPerioBranche", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerProgTrvPerioBranche");
		    }
		
		}
		/// <summary>
		/// Four Guid parameters, two of them period ids: periodePId comes before periodePMoins1Id.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche> ChargerProgTrvPerioBranchePMoins1(System.Guid dossierId, System.Guid periodePId, System.Guid periodePMoins1Id, System.Guid idFonctionnelBranche)
		{
		    BeforeCall("ChargerProgTrvPerioBranchePMoins1");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // prm2 and prm3 are both period Guids. Swapping periodePId and periodePMoins1Id at
		        // a call site compiles cleanly and sends the ids in the wrong roles.
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodePId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)periodePMoins1Id, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // The fourth Guid is idFonctionnelBranche, packed last as in the signature.
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)idFonctionnelBranche, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche>)CallMethod(typeof(IRevisionService), "ChargerProgTrvPerioBranchePMoins1", prm1, prm2, prm3, prm4);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerProgTrvPerioBranchePMoins1");
		    }
		
		}
		/// <summary>
		/// Mixes three Guids with a TypeCommentaireAttendu enum taken from the
		/// Consultations.Enumerations namespace.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire>> ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctionnelBranche, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire)
		{
		    BeforeCall("ChargerListeCommentairePerioBrancheParIdFonctionnelBranche");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)idFonctionnelBranche, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // The enum is boxed and tagged with its own enum type, not with its underlying
		        // integer type, so the value keeps its enum identity in the parameter.
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)typeCommentaire, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu), default(SingleChannelCallParameterModifier));
		
		        // The result is a list of ProgTrvPerioBrancheCommentaire, the same element type
		        // the save method further down accepts.
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire>>)CallMethod(typeof(IRevisionService), "ChargerListeCommentairePerioBrancheParIdFonctionnelBranche", prm1, prm2, prm3, prm4);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerListeCommentairePerioBrancheParIdFonctionnelBranche");
		    }
		
		}
		/// <summary>
		/// Three Guids followed by the bool estFTDemande, returning one ProgTrvPerioBranche.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche> ChargerProgTrvPerioBrancheDepuisIdFonctionnel(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctionnel, System.Boolean estFTDemande)
		{
		    BeforeCall("ChargerProgTrvPerioBrancheDepuisIdFonctionnel");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)idFonctionnel, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // The flag is the last of four parameters; as with the other bools it is boxed
		        // with typeof(Boolean).
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)estFTDemande, typeof(System.Boolean), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche>)CallMethod(typeof(IRevisionService), "ChargerProgTrvPerioBrancheDepuisIdFonctionnel", prm1, prm2, prm3, prm4);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerProgTrvPerioBrancheDepuisIdFonctionnel");
		    }
		
		}
		/// <summary>
		/// The only read method with a single parameter: one Guid, idColla.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Nullable<System.Int32>> ChargerNiveauAccesRevisionUtilisateur(System.Guid idColla)
		{
		    BeforeCall("ChargerNiveauAccesRevisionUtilisateur");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)idColla, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The payload is Nullable<Int32>, so a successful BusinessResult can still carry
		        // no number, and callers must check HasValue before using it.
		        return (Lanlavik.Data.BusinessResult<Nullable<System.Int32>>)CallMethod(typeof(IRevisionService), "ChargerNiveauAccesRevisionUtilisateur", prm1);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerNiveauAccesRevisionUtilisateur");
		    }
		
		}
		/// <summary>
		/// Two-Guid check whose result is a BusinessResult wrapping a bool.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierExistenceProgTrvPerio(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("VerifierExistenceProgTrvPerio");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // As with the other bool checks, failures surface either as exceptions rethrown
		        // after OnExceptionCall declines to retry, or through whatever the BusinessResult
		        // itself carries.
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "VerifierExistenceProgTrvPerio", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("VerifierExistenceProgTrvPerio");
		    }
		
		}
		/// <summary>
		/// Three Guids plus a TypeVisa enum from Revisions.Enumerations, a different namespace from
		/// the comment enum used above.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa> ChargerCptPerioVisa(System.Guid dossierId, System.Guid compteId, System.Guid periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa typeVisa)
		{
		    BeforeCall("ChargerCptPerioVisa");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // Here compteId sits between dossierId and periodeId, so the position of periodeId
		        // differs from most two-Guid methods.
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)compteId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // Like the other enums, the TypeVisa value is boxed and tagged with its enum type.
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)typeVisa, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>)CallMethod(typeof(IRevisionService), "ChargerCptPerioVisa", prm1, prm2, prm3, prm4);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerCptPerioVisa");
		    }
		
		}
		/// <summary>
		/// Same first three Guids as the single-visa reader but without the TypeVisa filter,
		/// returning a list of CptPerioVisa.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>> ChargerListeCptPerioVisa(System.Guid dossierId, System.Guid compteId, System.Guid periodeId)
		{
		    BeforeCall("ChargerListeCptPerioVisa");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)compteId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The list is handed back untouched; grouping or filtering by visa type is left to
		        // the caller or the remote side.
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>>)CallMethod(typeof(IRevisionService), "ChargerListeCptPerioVisa", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerListeCptPerioVisa");
		    }
		
		}
		/// <summary>
		/// Two Guids returning one ProgTrvPerio object rather than a branch or a list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio> ChargerProgTrvPerioCycle(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerProgTrvPerioCycle");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio>)CallMethod(typeof(IRevisionService), "ChargerProgTrvPerioCycle", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerProgTrvPerioCycle");
		    }
		
		}
		/// <summary>
		/// Takes a third Guid, idTechnique, and expects a nullable Guid back.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Nullable<System.Guid>> DonnerIdFonctionnelBranchePerioConsultation(System.Guid dossierId, System.Guid periodeId, System.Guid idTechnique)
		{
		    BeforeCall("DonnerIdFonctionnelBranchePerioConsultation");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)idTechnique, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // Nullable<Guid> means the BusinessResult may hold no id at all, so callers must
		        // test HasValue rather than compare against Guid.Empty.
		        return (Lanlavik.Data.BusinessResult<Nullable<System.Guid>>)CallMethod(typeof(IRevisionService), "DonnerIdFonctionnelBranchePerioConsultation", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("DonnerIdFonctionnelBranchePerioConsultation");
		    }
		
		}
		/// <summary>
		/// The only method whose first parameter is a bool. The Guid that follows is
		/// perimetreUtilisateurCourant, not a dossier id.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso>> ChargerProgTrvAssociables(System.Boolean dossierEnTest, System.Guid perimetreUtilisateurCourant)
		{
		    BeforeCall("ChargerProgTrvAssociables");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        // The flag is boxed and sent as prm1, ahead of the Guid.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierEnTest, typeof(System.Boolean), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)perimetreUtilisateurCourant, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso>>)CallMethod(typeof(IRevisionService), "ChargerProgTrvAssociables", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerProgTrvAssociables");
		    }
		
		}
		/// <summary>
		/// Starts with an int domaineId before the two Guids and returns a nullable Guid.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Nullable<System.Guid>> ChargerVersionPrgTrvDefaut(System.Int32 domaineId, System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerVersionPrgTrvDefaut");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        // The int is boxed and tagged with typeof(Int32), just as the Guids are tagged
		        // with theirs.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)domaineId, typeof(System.Int32), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<Nullable<System.Guid>>)CallMethod(typeof(IRevisionService), "ChargerVersionPrgTrvDefaut", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerVersionPrgTrvDefaut");
		    }
		
		}
		/// <summary>
		/// Two Guids returning a single VersionPrgTrvAsso, the element type of the list returned by
		/// ChargerProgTrvAssociables.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso> ChargerVersionPrgTrvAssocie(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerVersionPrgTrvAssocie");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso>)CallMethod(typeof(IRevisionService), "ChargerVersionPrgTrvAssocie", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerVersionPrgTrvAssocie");
		    }
		
		}
		/// <summary>
		/// Another two-Guid bool check; the skeleton is identical to VerifierExistenceProgTrvPerio
		/// apart from the operation name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierProgTrvActif(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("VerifierProgTrvActif");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // Only this literal distinguishes the operation on the wire from
		        // VerifierExistenceProgTrvPerio, so a copied method with an unedited literal would
		        // call the wrong operation.
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "VerifierProgTrvActif", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("VerifierProgTrvActif");
		    }
		
		}
		/// <summary>
		/// Seven parameters of mixed kinds, including two nullable dates, a nullable period id, an
		/// int and a list; the result is a dictionary from Guid to bool.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Boolean>> ProgTrvPerioBrancheIntervCptToutVise(System.Guid dossierId, Nullable<System.Guid> periodeIdSituation, System.Guid periodeId, Nullable<System.DateTime> dtDeb, Nullable<System.DateTime> dtFin, System.Int32 tailleNumeroCompte, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheIntervCpt> listeProgTrvPerioBrancheIntervCpt)
		{
		    BeforeCall("ProgTrvPerioBrancheIntervCptToutVise");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // Boxing a Nullable<Guid> that has no value yields a null reference. The explicit
		        // typeof(Nullable<Guid>) is what still records which type the parameter has.
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeIdSituation, typeof(Nullable<System.Guid>), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // Same rule for the dates: with dtDeb null and dtFin set, prm4 holds null and prm5
		        // holds a boxed DateTime, both tagged Nullable<DateTime>.
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)dtDeb, typeof(Nullable<System.DateTime>), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm5 = new SingleChannelCallParameter((object)dtFin, typeof(Nullable<System.DateTime>), default(SingleChannelCallParameterModifier));
		        // tailleNumeroCompte is sent as a plain int. The proxy applies no range check, so
		        // zero or negative values go through as given.
		        SingleChannelCallParameter prm6 = new SingleChannelCallParameter((object)tailleNumeroCompte, typeof(System.Int32), default(SingleChannelCallParameterModifier));
		        // The list reference is passed as it is. This code neither copies it, checks it
		        // for null or empty, nor reuses it between attempts beyond passing the same
		        // reference again.
		        SingleChannelCallParameter prm7 = new SingleChannelCallParameter((object)listeProgTrvPerioBrancheIntervCpt, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheIntervCpt>), default(SingleChannelCallParameterModifier));
		
		        // Seven parameters are passed in signature order; the dictionary result comes back
		        // inside the BusinessResult.
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Boolean>>)CallMethod(typeof(IRevisionService), "ProgTrvPerioBrancheIntervCptToutVise", prm1, prm2, prm3, prm4, prm5, prm6, prm7);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ProgTrvPerioBrancheIntervCptToutVise");
		    }
		
		}
		/// <summary>
		/// Three Guids, the last brancheId, returning one InfosFeuilTrvConsultationAide object.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.InfosFeuilTrvConsultationAide> ChargerInfosFeuilTrvConsultationAide(System.Guid dossierId, System.Guid periodeId, System.Guid brancheId)
		{
		    BeforeCall("ChargerInfosFeuilTrvConsultationAide");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)brancheId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.InfosFeuilTrvConsultationAide>)CallMethod(typeof(IRevisionService), "ChargerInfosFeuilTrvConsultationAide", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerInfosFeuilTrvConsultationAide");
		    }
		
		}
		/// <summary>
		/// The result type comes from the Consultations.Balances namespace, the only use of that
		/// import in this class.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.InfoRevisionPourBalance> ChargerInfoRevisionPourBalance(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerInfoRevisionPourBalance");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // Like every other cast, this one needs the exact generic BusinessResult type; a
		        // BusinessResult of another payload type would fail the cast.
		        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.InfoRevisionPourBalance>)CallMethod(typeof(IRevisionService), "ChargerInfoRevisionPourBalance", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerInfoRevisionPourBalance");
		    }
		
		}
		/// <summary>
		/// Two Guids returning a dictionary from Guid to lists of CptPerioVisa, so one call returns
		/// what would otherwise need several ChargerListeCptPerioVisa calls.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>>> ChargerDicoListeCptPerioVisa(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("ChargerDicoListeCptPerioVisa");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>>>)CallMethod(typeof(IRevisionService), "ChargerDicoListeCptPerioVisa", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ChargerDicoListeCptPerioVisa");
		    }
		
		}
		/// <summary>
		/// First of the write-style methods. It returns the non-generic BusinessResult, with
		/// nothing to read but the result itself.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierProgTrvPerioBrancheFeuilTrv(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheFeuilTrv feuilTrv, System.String libelleFeuille, System.Boolean estSpecifiquePeriode)
		{
		    BeforeCall("ModifierProgTrvPerioBrancheFeuilTrv");
		    
		    try
		    {
		        // The retry loop treats this write like any read. Whenever OnExceptionCall returns
		        // true, the same feuilTrv, label and flag are sent again.
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)feuilTrv, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheFeuilTrv), default(SingleChannelCallParameterModifier));
		        // A null libelleFeuille becomes a null parameter value, while typeof(String) still
		        // records its type.
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)libelleFeuille, typeof(System.String), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)estSpecifiquePeriode, typeof(System.Boolean), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "ModifierProgTrvPerioBrancheFeuilTrv", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ModifierProgTrvPerioBrancheFeuilTrv");
		    }
		
		}
		/// <summary>
		/// Takes one ProgTrvPerioBranche object as its only argument and returns the non-generic
		/// result.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterProgTrvPerioBranche(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche branche)
		{
		    BeforeCall("AjouterProgTrvPerioBranche");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        // The object reference is boxed as is. Any changes the caller makes to it between
		        // attempts are visible in a retried call, since the same reference is packed
		        // again.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)branche, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBranche), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "AjouterProgTrvPerioBranche", prm1);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("AjouterProgTrvPerioBranche");
		    }
		
		}
		/// <summary>
		/// Single CptPerioVisa argument, non-generic result; the list version follows.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerCptPerioVisa(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa visa)
		{
		    BeforeCall("EnregistrerCptPerioVisa");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)visa, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "EnregistrerCptPerioVisa", prm1);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("EnregistrerCptPerioVisa");
		    }
		
		}
		/// <summary>
		/// Sends a whole list of CptPerioVisa in one call rather than one call per visa.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeCptPerioVisa(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa> listeVisa)
		{
		    BeforeCall("EnregistrerListeCptPerioVisa");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        // The list goes as a single parameter, so an empty or null list is forwarded just
		        // like any other; whether that is valid depends on the remote operation.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)listeVisa, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "EnregistrerListeCptPerioVisa", prm1);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("EnregistrerListeCptPerioVisa");
		    }
		
		}
		/// <summary>
		/// Two Guids and a list of account Guids, returning a bool wrapped in BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> DeviserSupervisaListeCompte(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCompteId)
		{
		    BeforeCall("DeviserSupervisaListeCompte");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // The generic List<Guid> type is stated explicitly so the parameter keeps its
		        // element type even when the list reference is null.
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)listeCompteId, typeof(System.Collections.Generic.List<System.Guid>), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "DeviserSupervisaListeCompte", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("DeviserSupervisaListeCompte");
		    }
		
		}
		/// <summary>
		/// Same three parameters as DeviserSupervisaListeCompte plus an OrigineVisa enum as the
		/// fourth.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> DeviserListeCompte(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa origine)
		{
		    BeforeCall("DeviserListeCompte");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)listeCompteId, typeof(System.Collections.Generic.List<System.Guid>), default(SingleChannelCallParameterModifier));
		        // The enum travels last and is boxed with its own type.
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)origine, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "DeviserListeCompte", prm1, prm2, prm3, prm4);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("DeviserListeCompte");
		    }
		
		}
		/// <summary>
		/// Five parameters, including a nullable EtatVisa enum and a user string.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerVisaCptCentraNonMvt(System.Guid dossierId, System.Guid periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa typeVisa, Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> etatAttenduVisa, System.String utilisateurCourant)
		{
		    BeforeCall("EnregistrerVisaCptCentraNonMvt");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)typeVisa, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa), default(SingleChannelCallParameterModifier));
		        // With etatAttenduVisa set to null, prm4 holds a null reference but is still
		        // tagged Nullable<EtatVisa>, telling "no expected state" apart from any defined
		        // state.
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)etatAttenduVisa, typeof(Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>), default(SingleChannelCallParameterModifier));
		        // utilisateurCourant is sent as a plain string taken from the caller; this proxy
		        // does not read it from the client context.
		        SingleChannelCallParameter prm5 = new SingleChannelCallParameter((object)utilisateurCourant, typeof(System.String), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "EnregistrerVisaCptCentraNonMvt", prm1, prm2, prm3, prm4, prm5);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("EnregistrerVisaCptCentraNonMvt");
		    }
		
		}
		/// <summary>
		/// Takes one ProgTrvPerio and returns the non-generic BusinessResult; the matching removal
		/// below takes ids instead of an object.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerAssocPrgTrv(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio prgTrvPerio)
		{
		    BeforeCall("EnregistrerAssocPrgTrv");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)prgTrvPerio, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "EnregistrerAssocPrgTrv", prm1);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("EnregistrerAssocPrgTrv");
		    }
		
		}
		/// <summary>
		/// Sends a list of ProgTrvPerioBrancheReponse in a single call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeProgTrvPerioBrancheReponse(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheReponse> listeReponse)
		{
		    BeforeCall("EnregistrerListeProgTrvPerioBrancheReponse");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)listeReponse, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheReponse>), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "EnregistrerListeProgTrvPerioBrancheReponse", prm1);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("EnregistrerListeProgTrvPerioBrancheReponse");
		    }
		
		}
		/// <summary>
		/// Seven parameters: an int, three Guids, two strings and a bool.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierProgTrvPerioBranche(System.Int32 domaineId, System.Guid dossierId, System.Guid periodeId, System.Guid brancheIdFonctionnel, System.String code, System.String libelle, System.Boolean estSpecifiqueExo)
		{
		    BeforeCall("ModifierProgTrvPerioBranche");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)domaineId, typeof(System.Int32), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // brancheIdFonctionnel is the third Guid; all three Guids share a type, so only
		        // their order fixes their roles.
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)brancheIdFonctionnel, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm5 = new SingleChannelCallParameter((object)code, typeof(System.String), default(SingleChannelCallParameterModifier));
		        // code and libelle are both strings placed next to each other. Swapping them at a
		        // call site compiles and sends each value in the other's slot.
		        SingleChannelCallParameter prm6 = new SingleChannelCallParameter((object)libelle, typeof(System.String), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm7 = new SingleChannelCallParameter((object)estSpecifiqueExo, typeof(System.Boolean), default(SingleChannelCallParameterModifier));
		
		        // The seven parameters are passed in declaration order. Adding a parameter to the
		        // interface means adding a prm here and appending it in the same position.
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "ModifierProgTrvPerioBranche", prm1, prm2, prm3, prm4, prm5, prm6, prm7);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ModifierProgTrvPerioBranche");
		    }
		
		}
		/// <summary>
		/// Three Guids, the comment-type enum and a list of ProgTrvPerioBrancheCommentaire to save.
		/// This mirrors the comment reader's parameters plus the list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeCommentairePourModaleComPeriode(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctionnelBranche, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire> listeCommentaireBrancheAEnregistrer)
		{
		    BeforeCall("EnregistrerListeCommentairePourModaleComPeriode");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)idFonctionnelBranche, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm4 = new SingleChannelCallParameter((object)typeCommentaire, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu), default(SingleChannelCallParameterModifier));
		        // The list of comments is the fifth and last parameter, with its full generic type
		        // stated.
		        SingleChannelCallParameter prm5 = new SingleChannelCallParameter((object)listeCommentaireBrancheAEnregistrer, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire>), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "EnregistrerListeCommentairePourModaleComPeriode", prm1, prm2, prm3, prm4, prm5);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("EnregistrerListeCommentairePourModaleComPeriode");
		    }
		
		}
		/// <summary>
		/// Takes an int domaineId and two Guids, the same leading trio as
		/// ChargerVersionPrgTrvDefaut, and returns the non-generic result.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerAssocPrgTrv(System.Int32 domaineId, System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("SupprimerAssocPrgTrv");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)domaineId, typeof(System.Int32), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // As a removal sent through the shared retry loop, this call can be repeated when
		        // OnExceptionCall returns true after a failure.
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "SupprimerAssocPrgTrv", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("SupprimerAssocPrgTrv");
		    }
		
		}
		/// <summary>
		/// Same int-then-two-Guids layout, except the last Guid is ecritureId rather than a period
		/// id.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerAssocProgTrvBrancheFTEcriture(System.Int32 domaineId, System.Guid dossierId, System.Guid ecritureId)
		{
		    BeforeCall("SupprimerAssocProgTrvBrancheFTEcriture");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)domaineId, typeof(System.Int32), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)ecritureId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "SupprimerAssocProgTrvBrancheFTEcriture", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("SupprimerAssocProgTrvBrancheFTEcriture");
		    }
		
		}
		/// <summary>
		/// Three Guids, the last idFonctBranche, returning a bool wrapped in BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> PossedeIntervalleCompte(System.Guid dossierId, System.Guid periodeId, System.Guid idFonctBranche)
		{
		    BeforeCall("PossedeIntervalleCompte");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)idFonctBranche, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "PossedeIntervalleCompte", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("PossedeIntervalleCompte");
		    }
		
		}
		/// <summary>
		/// Like ChargerFeuillesPourLookup, this takes periodeId before dossierId, followed by a
		/// string code.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierExisteCodeFeuilTrv(System.Guid periodeId, System.Guid dossierId, System.String codeFeuil)
		{
		    BeforeCall("VerifierExisteCodeFeuilTrv");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        // The period id is prm1 and the dossier id prm2, so callers must follow this
		        // signature's order, not the more common dossier-first order.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        // A null or empty codeFeuil is forwarded without any check in this proxy.
		        SingleChannelCallParameter prm3 = new SingleChannelCallParameter((object)codeFeuil, typeof(System.String), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "VerifierExisteCodeFeuilTrv", prm1, prm2, prm3);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("VerifierExisteCodeFeuilTrv");
		    }
		
		}
		/// <summary>
		/// Takes a single ConteneurReportDossierTravail holding whatever the remote operation
		/// needs, instead of separate id parameters.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ReporterDossierTravail(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConteneurReportDossierTravail conteneurParametreReportDossierTravail)
		{
		    BeforeCall("ReporterDossierTravail");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        // The container is packed as one parameter tagged with its own class type.
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)conteneurParametreReportDossierTravail, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConteneurReportDossierTravail), default(SingleChannelCallParameterModifier));
		
		        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IRevisionService), "ReporterDossierTravail", prm1);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        AfterCall("ReporterDossierTravail");
		    }
		
		}
		/// <summary>
		/// Last operation: two Guids and a bool result, built on the same skeleton as every method
		/// above.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> AssoContientSupervisa(System.Guid dossierId, System.Guid periodeId)
		{
		    BeforeCall("AssoContientSupervisa");
		    
		    try
		    {
		        for (int attempts = 0; ; ) { try {
		
		        SingleChannelCallParameter prm1 = new SingleChannelCallParameter((object)dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		        SingleChannelCallParameter prm2 = new SingleChannelCallParameter((object)periodeId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
		
		        // The cast targets BusinessResult<Boolean>, matching the other bool checks.
		        return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IRevisionService), "AssoContientSupervisa", prm1, prm2);
		
		        }
		         catch (Exception e) { if (OnExceptionCall(e, attempts++)) continue; else throw; } }
		    }
		    finally
		    { 
		        // As in every method, this AfterCall runs whether the call returned or the last
		        // exception was rethrown.
		        AfterCall("AssoContientSupervisa");
		    }
		
		}
		
		#endregion
	}
}
