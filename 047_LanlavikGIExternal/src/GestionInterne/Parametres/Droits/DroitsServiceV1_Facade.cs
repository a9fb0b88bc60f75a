/*
 * Gives callers the rights service (IDroitsServiceV1) through three wrappers that share one call
 * pattern. DroitsServiceV1Dynamic_ForWCF_Adapter implements IDroitsServiceV1 by forwarding to an
 * inner IDroitsServiceV1Dynamic_ForWCF. DroitsServiceV1_Adapter does the reverse and implements
 * the WCF-side interface over an inner IDroitsServiceV1. IDroitsServiceV1_Proxy reaches the
 * service by passing the interface type, the method name and wrapped arguments to CallMethod. In
 * every member, BeforeCall runs first, then the call repeats for as long as OnExceptionCall
 * accepts the exception, and AfterCall runs in a finally block. None of the three classes declares
 * fields, so all per-call state is local to each method.
 */
#pragma warning disable


namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Linq;
	using global::System.Runtime.Serialization;
	using global::System.ServiceModel;
	using global::System.ServiceModel.Channels;
	using global::Lanlavik.Data;
	using global::Lanlavik.GI.External.GestionInterne.Parametres.Droits;
	using global::Lanlavik.ServiceModel;
	using global::Lanlavik.ServiceModel.Framework;
	using global::Lanlavik.ServiceModel.Runtime.Proxies;
	using global::Lanlavik.Progiciel.ServiceModel;
	
	/// <summary>
	/// <para>
	/// <see cref="IDroitsServiceV1"/> (V1) : Service de gestion des droits
	/// </para>
	/// <para>
	/// <see cref="DroitsServiceV1Dynamic_ForWCF_Adapter"/> (V1Dynamic_ForWCF) :  Adaptateur <see cref="IDroitsServiceV1Dynamic_ForWCF"/> exposant <see cref="IDroitsServiceV1"/> sous fonction delegate
	/// </para>

	/// <para>
	/// <see cref="DroitsServiceV1_Adapter"/> : Adaptateur <see cref="IDroitsServiceV1"/> sur <see cref="IDroitsServiceV1Dynamic_ForWCF"/>
	/// </para>

	/// <para>
	/// <see cref="IDroitsServiceV1_Proxy"/> : Proxy <see cref="IDroitsServiceV1"/> invoquant directement le service sans utilisation de WCF
	/// </para>

	/// </summary>
	#region Service Interfaces
	#region Standard Service V1
	public class DroitsServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<IDroitsServiceV1Dynamic_ForWCF>, IDroitsServiceV1 {
		/// <summary>
		/// Declares no fields and passes all four arguments unchanged to ServiceProxyBase. Every
		/// member below reaches the service only through the inherited InnerInterface.
		/// </summary>
		public DroitsServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}
		#region member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(ExternalContextV1 context, string codeCollaborateur)
		/// <summary>
		/// Fournit la liste des fonctionnalités d'un collaborateur option Comptabilité
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur) {
			// BeforeCall sits outside the try. If it throws, no attempt is made and AfterCall is
			// not run for this call.
			BeforeCall("LireListeFonctionnalitesCollaborateurPourCompta");
			try{
				// Counts the exceptions that OnExceptionCall has accepted so far. It is 0 on the
				// first failure, 1 on the second, and so on, so OnExceptionCall sees how many
				// retries have already been made.
				int RemainingRetries = 0;
				// The loop has no break. It ends only by the return on success or by the rethrow
				// when OnExceptionCall returns false.
				while(true){
					try{
						// Each pass calls the inner interface again with the same context and
						// codeCollaborateur. The result is returned as it comes, without any check
						// of its content.
						return InnerInterface.LireListeFonctionnalitesCollaborateurPourCompta(context,codeCollaborateur);
					}catch(System.Exception firstException){
						// Trace of a call that fails twice and then succeeds: OnExceptionCall(e1,
						// 0) returns true and the count becomes 1. OnExceptionCall(e2, 1) returns
						// true and the count becomes 2. The third call then returns its result.
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							// A bare throw rethrows the caught exception with its original stack
							// trace, so the caller sees the inner failure rather than a new
							// exception.
							throw ;
						}
					}
				}
			}finally{
				// Runs once per public call, whether it returned or threw and however many
				// attempts were made. The name must match the string given to BeforeCall so both
				// hooks refer to the same operation.
				AfterCall("LireListeFonctionnalitesCollaborateurPourCompta");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(ExternalContextV1 context, string codeCollaborateur)
		#region member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(ExternalContextV1 context, string codeCollaborateur)
		/// <summary>
		/// Fournit la liste des fonctionnalités d'un collaborateur option commerciale
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur) {
			// Same sequence as the Compta member. Any change to the retry handling has to be
			// repeated in every copy of this pattern, because each member carries its own loop.
			BeforeCall("LireListeFonctionnalitesCollaborateurPourGI");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Forwards to the GI variant. Only the target member differs from the
						// Compta method; codeCollaborateur is passed as received.
						return InnerInterface.LireListeFonctionnalitesCollaborateurPourGI(context,codeCollaborateur);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeFonctionnalitesCollaborateurPourGI");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(ExternalContextV1 context, string codeCollaborateur)
		#region member SimpleBusinessResultV2<Boolean> EstBaseFacturation(ExternalContextV1 context)
		/// <summary>
		/// Teste si la base est la base de facturation
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Boolean> EstBaseFacturation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// Takes only the context. The boolean answer comes back wrapped in
			// SimpleBusinessResultV2<bool> and is not unwrapped here.
			BeforeCall("EstBaseFacturation");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						return InnerInterface.EstBaseFacturation(context);
					}catch(System.Exception firstException){
						// When OnExceptionCall returns true, the exception is dropped and the next
						// pass makes a fresh inner call.
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("EstBaseFacturation");
			}
		}
		#endregion						// member SimpleBusinessResultV2<Boolean> EstBaseFacturation(ExternalContextV1 context)
		#region member SimpleBusinessResultV2<List<String>> LireListeModulesActifs(ExternalContextV1 context)
		/// <summary>
		/// Liste les modules (courrier, cto, gainor, sage, edi, ...) dont un droit est défini dans les droits de la base
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<System.String>> LireListeModulesActifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// Takes no filter besides the context. The list of module names is returned as
			// produced by the inner service.
			BeforeCall("LireListeModulesActifs");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						return InnerInterface.LireListeModulesActifs(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeModulesActifs");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<String>> LireListeModulesActifs(ExternalContextV1 context)
		#region member SimpleBusinessResultV2<List<DroitV1>> LireListeDroits(ExternalContextV1 context)
		/// <summary>
		/// Lit la liste des droits (pour toutes les fonctions associées)
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<DroitV1>> LireListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// Reads every right with no filter argument. The returned list is the result that
			// EnregistreListeDroits can later be given back.
			BeforeCall("LireListeDroits");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						return InnerInterface.LireListeDroits(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeDroits");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<DroitV1>> LireListeDroits(ExternalContextV1 context)
		#region member SimpleBusinessResultV2 EnregistreListeDroits(ExternalContextV1 context, List<DroitV1> listeDroits)
		/// <summary>
		/// Enregistre les droits fournis en paramètre
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.Collections.Generic.List<DroitV1> listeDroits) {
			// The save operation goes through the same retry loop as the reads. A failed attempt
			// is repeated whenever OnExceptionCall accepts its exception.
			BeforeCall("EnregistreListeDroits");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// The same listeDroits reference is passed on every attempt, so nothing
						// here rebuilds or copies the list between retries.
						return InnerInterface.EnregistreListeDroits(context,listeDroits);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				// AfterCall also runs when the save ends in a rethrown exception.
				AfterCall("EnregistreListeDroits");
			}
		}
		#endregion						// member SimpleBusinessResultV2 EnregistreListeDroits(ExternalContextV1 context, List<DroitV1> listeDroits)
	}
	#endregion

	#region Adapter
	/// <summary>
	/// Works in the opposite direction to the class above. StandardServiceStubBase holds an
	/// IDroitsServiceV1 as InnerInterface, and this class exposes it as
	/// IDroitsServiceV1Dynamic_ForWCF. It declares no constructor, so it is built through a
	/// parameterless one that calls the base's.
	/// </summary>
	public class DroitsServiceV1_Adapter : StandardServiceStubBase<IDroitsServiceV1>, IDroitsServiceV1Dynamic_ForWCF {
		#region member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(ExternalContextV1 context, string codeCollaborateur)
		/// <summary>
		/// Fournit la liste des fonctionnalités d'un collaborateur option Comptabilité
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur) {
			// The hook order matches the forwarding adapter: BeforeCall, the attempts, then
			// AfterCall in finally.
			BeforeCall("LireListeFonctionnalitesCollaborateurPourCompta");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Forwards the WCF-side call to the IDroitsServiceV1 implementation. Its
						// result object is handed back unchanged.
						return InnerInterface.LireListeFonctionnalitesCollaborateurPourCompta(context,codeCollaborateur);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeFonctionnalitesCollaborateurPourCompta");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(ExternalContextV1 context, string codeCollaborateur)
		#region member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(ExternalContextV1 context, string codeCollaborateur)
		/// <summary>
		/// Fournit la liste des fonctionnalités d'un collaborateur option commerciale
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur) {
			BeforeCall("LireListeFonctionnalitesCollaborateurPourGI");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// The GI variant reaches the inner service with the same
						// codeCollaborateur.
						return InnerInterface.LireListeFonctionnalitesCollaborateurPourGI(context,codeCollaborateur);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeFonctionnalitesCollaborateurPourGI");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(ExternalContextV1 context, string codeCollaborateur)
		#region member SimpleBusinessResultV2<Boolean> EstBaseFacturation(ExternalContextV1 context)
		/// <summary>
		/// Teste si la base est la base de facturation
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Boolean> EstBaseFacturation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// BeforeCall and AfterCall receive the same literal, so both hooks can be tied to this
			// operation by name.
			BeforeCall("EstBaseFacturation");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Returns the inner SimpleBusinessResultV2<bool> itself rather than a new
						// wrapper.
						return InnerInterface.EstBaseFacturation(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("EstBaseFacturation");
			}
		}
		#endregion						// member SimpleBusinessResultV2<Boolean> EstBaseFacturation(ExternalContextV1 context)
		#region member SimpleBusinessResultV2<List<String>> LireListeModulesActifs(ExternalContextV1 context)
		/// <summary>
		/// Liste les modules (courrier, cto, gainor, sage, edi, ...) dont un droit est défini dans les droits de la base
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<System.String>> LireListeModulesActifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("LireListeModulesActifs");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Forwards the module list request with only the context.
						return InnerInterface.LireListeModulesActifs(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeModulesActifs");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<String>> LireListeModulesActifs(ExternalContextV1 context)
		#region member SimpleBusinessResultV2<List<DroitV1>> LireListeDroits(ExternalContextV1 context)
		/// <summary>
		/// Lit la liste des droits (pour toutes les fonctions associées)
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<DroitV1>> LireListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("LireListeDroits");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Forwards the read of all rights.
						return InnerInterface.LireListeDroits(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeDroits");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<DroitV1>> LireListeDroits(ExternalContextV1 context)
		#region member SimpleBusinessResultV2 EnregistreListeDroits(ExternalContextV1 context, List<DroitV1> listeDroits)
		/// <summary>
		/// Enregistre les droits fournis en paramètre
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.Collections.Generic.List<DroitV1> listeDroits) {
			BeforeCall("EnregistreListeDroits");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// The save is forwarded with the caller's list reference. Its retries
						// follow the same OnExceptionCall rule as the reads.
						return InnerInterface.EnregistreListeDroits(context,listeDroits);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				// Closes the call for the save, both on success and on a rethrown exception.
				AfterCall("EnregistreListeDroits");
			}
		}
		#endregion						// member SimpleBusinessResultV2 EnregistreListeDroits(ExternalContextV1 context, List<DroitV1> listeDroits)
	}
	#endregion

	#region Proxies
	/// <summary>
	/// Holds no inner interface. Each member names its target as typeof(IDroitsServiceV1) plus the
	/// method name as a string, and the inherited CallMethod performs the call.
	/// </summary>
	public class IDroitsServiceV1_Proxy : SingleChannelProxyBase, IDroitsServiceV1 {
		/// <summary>
		/// Hands the SingleChannelCaller, service provider and client context to
		/// SingleChannelProxyBase. It keeps nothing of its own.
		/// </summary>
		public IDroitsServiceV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {}
		#region member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(ExternalContextV1 context, string codeCollaborateur)
		/// <summary>
		/// Fournit la liste des fonctionnalités d'un collaborateur option Comptabilité
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur) {
			BeforeCall("LireListeFonctionnalitesCollaborateurPourCompta");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Each argument is wrapped together with its declared parameter type. The
						// type is given explicitly, so it is present even when the value is null.
						SingleChannelCallParameter _context = new SingleChannelCallParameter((object)context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
						SingleChannelCallParameter _codeCollaborateur = new SingleChannelCallParameter((object)codeCollaborateur, typeof(System.String));
				// The string must match the IDroitsServiceV1 member name exactly. CallMethod
				// returns an object that is cast to the expected result type; a mismatched type
				// raises InvalidCastException inside the try, so that failure also goes through
				// OnExceptionCall.
				return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>>) CallMethod(typeof(IDroitsServiceV1), "LireListeFonctionnalitesCollaborateurPourCompta", new SingleChannelCallParameter[]{_context,_codeCollaborateur});
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeFonctionnalitesCollaborateurPourCompta");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourCompta(ExternalContextV1 context, string codeCollaborateur)
		#region member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(ExternalContextV1 context, string codeCollaborateur)
		/// <summary>
		/// Fournit la liste des fonctionnalités d'un collaborateur option commerciale
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.String codeCollaborateur) {
			BeforeCall("LireListeFonctionnalitesCollaborateurPourGI");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// The wrappers are created inside the inner try, so each retry builds them
						// again from the same arguments.
						SingleChannelCallParameter _context = new SingleChannelCallParameter((object)context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
						SingleChannelCallParameter _codeCollaborateur = new SingleChannelCallParameter((object)codeCollaborateur, typeof(System.String));
				// The array keeps the order of the method's parameters: context first, then
				// codeCollaborateur.
				return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<FonctionnaliteV1>>) CallMethod(typeof(IDroitsServiceV1), "LireListeFonctionnalitesCollaborateurPourGI", new SingleChannelCallParameter[]{_context,_codeCollaborateur});
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeFonctionnalitesCollaborateurPourGI");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<FonctionnaliteV1>> LireListeFonctionnalitesCollaborateurPourGI(ExternalContextV1 context, string codeCollaborateur)
		#region member SimpleBusinessResultV2<Boolean> EstBaseFacturation(ExternalContextV1 context)
		/// <summary>
		/// Teste si la base est la base de facturation
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Boolean> EstBaseFacturation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("EstBaseFacturation");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Only one parameter is needed, so the array holds a single wrapper.
						SingleChannelCallParameter _context = new SingleChannelCallParameter((object)context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
				// The cast unboxes nothing; the boolean stays inside SimpleBusinessResultV2<bool>.
				return (Lanlavik.Data.SimpleBusinessResultV2<System.Boolean>) CallMethod(typeof(IDroitsServiceV1), "EstBaseFacturation", new SingleChannelCallParameter[]{_context});
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("EstBaseFacturation");
			}
		}
		#endregion						// member SimpleBusinessResultV2<Boolean> EstBaseFacturation(ExternalContextV1 context)
		#region member SimpleBusinessResultV2<List<String>> LireListeModulesActifs(ExternalContextV1 context)
		/// <summary>
		/// Liste les modules (courrier, cto, gainor, sage, edi, ...) dont un droit est défini dans les droits de la base
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<System.String>> LireListeModulesActifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("LireListeModulesActifs");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						SingleChannelCallParameter _context = new SingleChannelCallParameter((object)context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
				// The result is cast to a list of strings wrapped in SimpleBusinessResultV2.
				return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<System.String>>) CallMethod(typeof(IDroitsServiceV1), "LireListeModulesActifs", new SingleChannelCallParameter[]{_context});
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeModulesActifs");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<String>> LireListeModulesActifs(ExternalContextV1 context)
		#region member SimpleBusinessResultV2<List<DroitV1>> LireListeDroits(ExternalContextV1 context)
		/// <summary>
		/// Lit la liste des droits (pour toutes les fonctions associées)
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<DroitV1>> LireListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("LireListeDroits");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						SingleChannelCallParameter _context = new SingleChannelCallParameter((object)context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
				// Same call shape as EstBaseFacturation, with only the name and the result type
				// changed.
				return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<DroitV1>>) CallMethod(typeof(IDroitsServiceV1), "LireListeDroits", new SingleChannelCallParameter[]{_context});
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeDroits");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<DroitV1>> LireListeDroits(ExternalContextV1 context)
		#region member SimpleBusinessResultV2 EnregistreListeDroits(ExternalContextV1 context, List<DroitV1> listeDroits)
		/// <summary>
		/// Enregistre les droits fournis en paramètre
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context,System.Collections.Generic.List<DroitV1> listeDroits) {
			BeforeCall("EnregistreListeDroits");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						SingleChannelCallParameter _context = new SingleChannelCallParameter((object)context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
						// The list is typed as List<DroitV1>, matching the second parameter of the
						// interface member.
						SingleChannelCallParameter _listeDroits = new SingleChannelCallParameter((object)listeDroits, typeof(System.Collections.Generic.List<DroitV1>));
				// The result is cast to the non-generic SimpleBusinessResultV2, because the save
				// returns no value of its own.
				return (Lanlavik.Data.SimpleBusinessResultV2) CallMethod(typeof(IDroitsServiceV1), "EnregistreListeDroits", new SingleChannelCallParameter[]{_context,_listeDroits});
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				// Ends the proxy call to the save regardless of outcome.
				AfterCall("EnregistreListeDroits");
			}
		}
		#endregion						// member SimpleBusinessResultV2 EnregistreListeDroits(ExternalContextV1 context, List<DroitV1> listeDroits)
	}
	#endregion
	#endregion
}
