/*
 * Client-side proxy that forwards each declaration service operation to a remote endpoint through
 * the SingleChannelProxyBase helpers it inherits, while implementing IDeclarationTVAService and
 * IServiceBase. Each method wraps its arguments in SingleChannelCallParameter objects tagged with
 * their declared types, passes them with the interface type and an operation name to CallMethod,
 * and casts the returned object to the method's result type. Every method brackets its work
 * between BeforeCall and AfterCall given the same name. An exception inside an attempt goes to
 * OnExceptionCall with the count of retries so far, and its answer decides between another attempt
 * and rethrowing. The proxy holds no fields of its own: the caller, service provider and client
 * context given to the constructor go straight to the base class. ControlerClotureDeclarationTVA
 * is the only operation with out parameters, and it reads them back from their wrappers after the
 * call.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Implémente un proxy pour la classe d'accesseur aux services <see cref="T:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService"/>.
	/// </summary>
	public class IDeclarationTVAService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService, global::Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="IDeclarationTVAService_Proxy"/>.
		/// </summary>
		/// <param name="caller">
		/// <para>Instance implémentant l'interface <see cref="T:Lanlavik.ServiceModel.SingleChannelCaller"/>, et permettant d'effectuer l'appel au service distant.</para>
		/// </param>
		/// <param name="serviceProvider">Instance du fournisseur de service.</param>
		/// <param name="clientContext">Le contexte client associé.</param>
		public IDeclarationTVAService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}
		
		/// <summary>
		/// <p>Enregistre la déclaration TVA passée en paramètre en base de données.</p>
		/// </summary>
		/// <param name="declarationTVA">Déclaration TVA à créer ou à modifier.</param>
		/// <param name="reinitialisationContexte">
		/// <para>Spécifie si la résiliation du contexte devra être effectuée ou non.</para>
		/// </param>
		public virtual Lanlavik.Data.BusinessResult<bool> EnregistrerDeclarationTVA(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTVA, System.Nullable<bool> reinitialisationContexte)
		{
			// BeforeCall runs once per call, not once per attempt. It sits outside the try, so if
			// it throws, no attempt is made and the AfterCall in the finally below is never
			// reached.
			this.BeforeCall("EnregistrerDeclarationTVA");
			// This outer try exists only to pair with the finally, so that AfterCall runs both
			// when an attempt returns a result and when OnExceptionCall refuses a retry and the
			// exception escapes.
			try
			{
				// Counts the retries already made. It starts at 0, so the first failure is
				// reported as retry 0. Example: two failures and then a success give
				// OnExceptionCall(ex, 0), then OnExceptionCall(ex, 1), and the third attempt
				// returns with the counter at 2.
				int _retry_ = 0;
				// The loop has no exit condition of its own. It ends only through the return
				// inside the try or the rethrow in the catch, so the number of attempts depends
				// entirely on what OnExceptionCall answers.
				for (;;)
				{
					// The inner try covers building the wrappers, the remote call and the cast of
					// its result. A failure in any of these, including an invalid cast of the
					// returned object, is therefore offered to OnExceptionCall.
					try
					{
						// Each attempt builds new wrappers from the unchanged arguments. The
						// declared type travels with the value because a null declaration carries
						// no runtime type of its own. None is the modifier used for every
						// parameter that is not read back after the call.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVA = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVA, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// reinitialisationContexte is nullable, so null is passed as a third state
						// besides true and false. Its wrapper therefore records bool? as the
						// declared type, not bool.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_reinitialisationContexte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(reinitialisationContexte, typeof(System.Nullable<bool>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The interface type and the operation name select the remote operation,
						// and the array lists the wrappers in the same order as the method's
						// parameters. CallMethod returns object, so the explicit cast restores
						// BusinessResult<bool>.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_declarationTVA,
						_parwrap_reinitialisationContexte})));
					}
					catch (global::System.Exception ex)
					{
						// OnExceptionCall receives the exception and the number of retries done
						// before this failure. True means another attempt and false means giving
						// up, so any retry limit or delay lies in that method.
						if (this.OnExceptionCall(ex, _retry_))
						{
							// The counter is incremented only after a retry is granted, so the
							// next failure reports one more. Control then falls to the end of the
							// loop body and a fresh attempt rebuilds the wrappers.
							_retry_++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace instead of starting a new one. The finally below still runs on
							// the way out.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once for every call that got past BeforeCall, whether the last attempt
				// returned or threw, and uses the same name string that BeforeCall was given.
				this.AfterCall("EnregistrerDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Supprime une déclaration de TVA.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="declarationTVAId">Identifiant de la déclaration TVA à supprimer.</param>
		public virtual Lanlavik.Data.BusinessResult<bool> SupprimerDeclarationTVA(global::System.Guid dossierId, global::System.Guid declarationTVAId)
		{
			// Follows the same bracket-and-retry pattern as EnregistrerDeclarationTVA. The name
			// given to both hooks matches the operation name passed to CallMethod below.
			this.BeforeCall("SupprimerDeclarationTVA");
			try
			{
				// A fresh counter per call: retries from an earlier call of this or any other
				// method are not carried over, because the counter is a local.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Guid is a value type, so this wrapper always holds a value. An empty
						// Guid is sent as is, because the proxy performs no validation of its own.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Both identifiers share the Guid type, so their wrappers differ only by
						// position in the array below. Swapping the two arguments would still
						// compile and be sent.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Deletion reports through BusinessResult<bool>, the same result shape as
						// the save operation above. Any meaning of true or false is decided by the
						// remote side.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "SupprimerDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId})));
					}
					catch (global::System.Exception ex)
					{
						// A failed delete that OnExceptionCall chooses to retry sends the same two
						// identifiers again on the next attempt.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Once retries are refused, the exception reaches the caller
							// unchanged, after AfterCall has run.
							throw;
						}
					}
				}
			}
			finally
			{
				// Pairs with the BeforeCall at the top of this method.
				this.AfterCall("SupprimerDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Charge la déclaration TVA passée en paramètre
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="declarationTVAId">Identifiant de la déclaration de TVA</param>
		/// <param name="niveauContenu">Niveau de contenu à charger</param>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>> ChargerListeDeclarationTVA(global::System.Guid dossierId, System.Nullable<global::System.Guid> declarationTVAId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA niveauContenu)
		{
			// Opens the call for the list-loading operation, which takes the same three kinds of
			// argument as ChargerDeclarationTVA below, except that the declaration id is optional
			// here.
			this.BeforeCall("ChargerListeDeclarationTVA");
			try
			{
				// Retry counter local to this call; it is passed to OnExceptionCall on each
				// failure.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The folder identifier is the first wrapper and the first array entry,
						// matching the parameter order.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// declarationTVAId is Guid?, so the caller can pass null. The wrapper's
						// declared type stays Guid? even then, which is how a null is told apart
						// from an actual Guid.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The content-level enum is passed with its enum type rather than as an
						// integer, so the wrapper keeps the enum type alongside the value.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_niveauContenu = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenu, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The result is a list inside BusinessResult, even when a single id is
						// supplied. How many entries come back is decided remotely.
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_niveauContenu})));
					}
					catch (global::System.Exception ex)
					{
						// Failures from the list load go through the same retry decision as the
						// other operations.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrown once OnExceptionCall declines, leaving AfterCall to run in
							// the finally.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closes the bracket opened by BeforeCall with the same operation name.
				this.AfterCall("ChargerListeDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Charge la déclaration TVA passée en paramètre
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="declarationTVAId">Identifiant de la déclaration de TVA</param>
		/// <param name="niveau">Niveau de contenu à charger</param>
		public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA> ChargerDeclarationTVA(global::System.Guid dossierId, global::System.Guid declarationTVAId, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA niveau)
		{
			// Single-declaration counterpart of ChargerListeDeclarationTVA. The id is a plain Guid
			// here, so null cannot be passed.
			this.BeforeCall("ChargerDeclarationTVA");
			try
			{
				// Counts retries for this call only.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Same folder wrapper as in the list variant.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Unlike the list variant, the declared type here is Guid, not Guid?,
						// matching the non-nullable parameter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The wrapper variable follows the parameter name niveau, but the enum
						// type recorded is the same one the list variant uses.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_niveau = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(niveau, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Cast to BusinessResult<DeclarationTVA>, a single declaration rather than
						// a list.
						return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_niveau})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for a failed single load.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow keeps the original exception for the caller.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ChargerDeclarationTVA.
				this.AfterCall("ChargerDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Méthode de chargement paginé de la liste tu détail de la déclaration.
		/// </summary>
		public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers>> ChargerListeDeclarationTVATiersParPage(System.Nullable<global::System.Guid> firstKey, global::System.Guid dossierId, global::System.Guid declarationTVAId, global::System.Guid declarationTVACodeId, global::System.Guid declarationTVASyntheseId)
		{
			// First of the paged loaders. Each of them puts a nullable firstKey ahead of the
			// filters and returns a PaginatedBusinessResult.
			this.BeforeCall("ChargerListeDeclarationTVATiersParPage");
			try
			{
				// Retry counter for this paged call. Each call fetches one page, so retries repeat
				// only that page's request.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// firstKey is Guid? and comes first in the array. The result's key type is
						// the same Guid?, so a key taken from one page's result fits the firstKey
						// of the next call without conversion.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_firstKey = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Folder filter, sent unchanged on every page.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration filter for the page.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Code filter. The three identifiers that follow firstKey are all Guid, so
						// only their array order separates them.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVACodeId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVACodeId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Summary filter, the last of the four Guid filters.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVASyntheseId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVASyntheseId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The paged result carries both the Guid? key type and a list of
						// DeclarationTVATiers. The cast must name both type arguments to match.
						return ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeDeclarationTVATiersParPage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_firstKey,
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_declarationTVACodeId,
						_parwrap_declarationTVASyntheseId})));
					}
					catch (global::System.Exception ex)
					{
						// A failed page request is retried with the same firstKey, so a retry asks
						// for the same page again.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrows when no further retry is allowed.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the paged tiers load.
				this.AfterCall("ChargerListeDeclarationTVATiersParPage");
			}
		}
		
		/// <summary>
		/// Charge la déclaration courante
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA> ChargerDeclTVACourante(global::System.Guid dossierId)
		{
			// Opens a call that takes only the folder identifier, with nothing to pick a
			// particular declaration.
			this.BeforeCall("ChargerDeclTVACourante");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The only argument is the folder id, so the array below has a single
						// entry.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns one DeclarationTVA wrapped in BusinessResult. Which declaration
						// counts as current is decided remotely.
						return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerDeclTVACourante", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Same retry decision as elsewhere, given the exception and the retries so
						// far.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook with the name used at the top.
				this.AfterCall("ChargerDeclTVACourante");
			}
		}
		
		/// <summary>
		/// Charge la dernière déclaration TVA
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA> ChargerDerniereDeclarationTVA(global::System.Guid dossierId)
		{
			// Same shape as ChargerDeclTVACourante: one folder id in, one declaration out.
			this.BeforeCall("ChargerDerniereDeclarationTVA");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Single folder wrapper, identical to the one in ChargerDeclTVACourante.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Apart from the name strings, this body matches ChargerDeclTVACourante.
						// The operation name given to CallMethod is what tells the two apart for
						// identical arguments.
						return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerDerniereDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for a failed load of the last declaration.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow preserves the original failure.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ChargerDerniereDeclarationTVA.
				this.AfterCall("ChargerDerniereDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Méthode de chargement paginé de la liste tu détail regroupé de la déclaration.
		/// </summary>
		public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers>> ChargerListeDeclarationTVATiersRegroupeParPage(System.Nullable<global::System.Guid> firstKey, global::System.Guid dossierId, global::System.Guid declarationTVAId, global::System.Guid declarationTVACodeId, global::System.Guid declarationTVASyntheseId)
		{
			// Second paged tiers loader. Its parameter list is identical to
			// ChargerListeDeclarationTVATiersParPage.
			this.BeforeCall("ChargerListeDeclarationTVATiersRegroupeParPage");
			try
			{
				// Retry counter for this page request.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Paging key, nullable and first in the array as in the other paged
						// loaders.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_firstKey = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Folder filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Code filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVACodeId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVACodeId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Summary filter. The argument set is the same as for the ungrouped
						// loader, so only the operation name below distinguishes the two requests.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVASyntheseId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVASyntheseId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Same result type as the ungrouped loader: a Guid? key with a list of
						// DeclarationTVATiers.
						return ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeDeclarationTVATiersRegroupeParPage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_firstKey,
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_declarationTVACodeId,
						_parwrap_declarationTVASyntheseId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the grouped page request.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the grouped paged load.
				this.AfterCall("ChargerListeDeclarationTVATiersRegroupeParPage");
			}
		}
		
		/// <summary>
		/// Méthode de chargement paginé de la liste du détail des mouvements TVA.
		/// </summary>
		public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt>> ChargerListeDeclarationTVATiersMvtCompteParPage(System.Nullable<global::System.Guid> firstKey, global::System.Guid dossierId, global::System.Guid declarationTVAId, global::System.Guid compteId)
		{
			// Paged loader for movement lines, filtered by an account id instead of the code and
			// summary ids used by the tiers loaders.
			this.BeforeCall("ChargerListeDeclarationTVATiersMvtCompteParPage");
			try
			{
				// Retry counter for this page request.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Nullable paging key in first position.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_firstKey = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Folder filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The account filter takes the third filter position, where the tiers
						// loaders pass a code id.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_compteId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The list element type here is DeclarationTVATiersMvt, not
						// DeclarationTVATiers, so the cast differs from the two tiers loaders even
						// though the key type is the same.
						return ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeDeclarationTVATiersMvtCompteParPage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_firstKey,
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_compteId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for a failed movement page.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow when no retry is granted.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the movement page load.
				this.AfterCall("ChargerListeDeclarationTVATiersMvtCompteParPage");
			}
		}
		
		/// <summary>
		/// Méthode de chargement de la liste des tiers non reglés.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclTVATiersNonReglee>> ChargerListeDeclTVATiersNonReglee(global::System.Guid dossierId, global::System.Guid declarationTVAId, global::System.Guid compteId)
		{
			// Loads unpaid tiers in one call. Unlike the loaders above, it takes no paging key.
			this.BeforeCall("ChargerListeDeclTVATiersNonReglee");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Account filter, in the same place as in the movement loader.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_compteId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the whole list in a plain BusinessResult rather than a paginated
						// one.
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclTVATiersNonReglee>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeDeclTVATiersNonReglee", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_compteId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the unpaid-tiers load.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the unpaid-tiers load.
				this.AfterCall("ChargerListeDeclTVATiersNonReglee");
			}
		}
		
		/// <summary>
		/// <p>Enregistre la liste des acomptes TVA passée en paramètre en base de données.</p>
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="listeAcompteTVA">Liste des acomptes à enregistrer</param>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeAcompteTVA(global::System.Guid dossierId, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA> listeAcompteTVA)
		{
			// First of two EnregistrerListeAcompteTVA overloads. Both report to BeforeCall and
			// AfterCall under this same name.
			this.BeforeCall("EnregistrerListeAcompteTVA");
			try
			{
				// Retry counter for the save.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder the instalments belong to.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The list is wrapped whole with its generic list type. A null list is
						// wrapped as well, since nothing here checks for it.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeAcompteTVA = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAcompteTVA, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The save returns the non-generic BusinessResult, which carries no
						// payload value.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerListeAcompteTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_listeAcompteTVA})));
					}
					catch (global::System.Exception ex)
					{
						// If OnExceptionCall allows it, the same list is sent again on the next
						// attempt.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the last allowed attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for this overload.
				this.AfterCall("EnregistrerListeAcompteTVA");
			}
		}
		
		/// <summary>
		/// Enregistre les acomptes à partir de l'ecran des sélections permettant de definir quelle montant de l'acompte enregistrer
		/// </summary>
		/// <param name="dossierId">Dossier concerné</param>
		/// <param name="listeAcompteTVA">Liste des acomptes à enregistrer</param>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeAcompteTVA(global::System.Guid dossierId, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA> listeAcompteTVA, bool enregistrerDonneesParametrees)
		{
			// Second overload, with an extra bool. The hooks receive the shared name
			// EnregistrerListeAcompteTVA, while the remote operation name below is different.
			this.BeforeCall("EnregistrerListeAcompteTVA");
			try
			{
				// Retry counter for this overload's call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper, as in the first overload.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Instalment list wrapper, as in the first overload.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeAcompteTVA = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAcompteTVA, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The extra flag is the third wrapper. It is declared as plain bool, so it
						// cannot be null.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_enregistrerDonneesParametrees = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(enregistrerDonneesParametrees, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The operation name EnregistrerListeAcompteTVADonneesParametrees differs
						// from the name given to the hooks. A hook keyed on the name string sees
						// both overloads as one operation, while CallMethod reaches two distinct
						// ones.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerListeAcompteTVADonneesParametrees", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_listeAcompteTVA,
						_parwrap_enregistrerDonneesParametrees})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the three-argument save.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once no more retries are allowed.
							throw;
						}
					}
				}
			}
			finally
			{
				// AfterCall uses the shared overload name, matching BeforeCall at the top rather
				// than the remote operation name.
				this.AfterCall("EnregistrerListeAcompteTVA");
			}
		}
		
		/// <summary>
		/// <p>Supprime la liste des acomptes TVA passée en paramètre.</p>
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="declTvaId">Déclaration Tva concernée</param>
		/// <param name="listeAcompteTvaId">Identifiant de la liste des acomptes TVA à supprimer.</param>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeAcompteTVA(global::System.Guid dossierId, global::System.Guid declTvaId, System.Collections.Generic.List<global::System.Guid> listeAcompteTvaId)
		{
			// Deletes instalments by identifier, scoped by folder and declaration.
			this.BeforeCall("SupprimerListeAcompteTVA");
			try
			{
				// Retry counter for the delete.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration the instalments are attached to.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declTvaId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declTvaId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Identifiers go as a List<Guid>. An empty list is sent as an empty list,
						// with nothing filtered locally.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeAcompteTvaId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAcompteTvaId, typeof(System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "SupprimerListeAcompteTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declTvaId,
						_parwrap_listeAcompteTvaId})));
					}
					catch (global::System.Exception ex)
					{
						// A retried delete resends the same identifier list.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the delete.
				this.AfterCall("SupprimerListeAcompteTVA");
			}
		}
		
		/// <summary>
		/// <p>Charge la liste des acomptes TVA d'un dossier donné en paramètres.</p>
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>> ChargerListeAcompte(global::System.Guid dossierId, global::System.Guid declarationTVAId, bool chargerDonneesParametrees)
		{
			// Loads instalments for a folder and declaration, with a bool that the remote side
			// receives as its third argument.
			this.BeforeCall("ChargerListeAcompte");
			try
			{
				// Retry counter for this load.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The bool flag is wrapped with the declared type bool.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_chargerDonneesParametrees = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(chargerDonneesParametrees, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The result type matches what GenererListeAcomptesTVA below returns, a
						// BusinessResult of a list of AcompteTVA.
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeAcompte", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_chargerDonneesParametrees})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the instalment load.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow when retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ChargerListeAcompte.
				this.AfterCall("ChargerListeAcompte");
			}
		}
		
		/// <summary>
		/// Méthode de chargement paginé de la liste du détail des comptes non affectés.
		/// </summary>
		public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.LigneCompteNonAffecte>> ChargerListeCompteNonAffecteParPage(System.Nullable<global::System.Guid> firstKey, global::System.Guid dossierId, global::System.Guid declarationTVAId)
		{
			// Paged loader with the fewest filters: a paging key, a folder and a declaration.
			this.BeforeCall("ChargerListeCompteNonAffecteParPage");
			try
			{
				// Retry counter for this page request.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Nullable paging key, first in the array like the other paged loaders.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_firstKey = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Folder filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration filter, the last argument.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The page element type is LigneCompteNonAffecte. Its key is the same
						// Guid? used by the other paged loaders.
						return ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.LigneCompteNonAffecte>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeCompteNonAffecteParPage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_firstKey,
						_parwrap_dossierId,
						_parwrap_declarationTVAId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the unassigned-accounts page.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the final attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the paged unassigned-accounts load.
				this.AfterCall("ChargerListeCompteNonAffecteParPage");
			}
		}
		
		/// <summary>
		/// Vérifie les contraintes et clôture la déclaration TVA passée en référence.
		/// </summary>
		/// <param name="dossierId">Dossier ouvert</param>
		/// <param name="declarationTVAId">Identifiant de la déclaration TVA</param>
		/// <param name="dateRefTVA">Date de référence</param>
		public virtual Lanlavik.Data.BusinessResult<bool> CloturerDeclarationTVA(global::System.Guid dossierId, global::System.Guid declarationTVAId, global::System.DateTime dateRefTVA)
		{
			// Opens the closing operation, which takes a reference date along with the two
			// identifiers.
			this.BeforeCall("CloturerDeclarationTVA");
			try
			{
				// Retry counter for the close. A retry sends the close request again with the same
				// arguments.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration to close.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// DateTime is a value type, so the date always carries a value. The
						// wrapper declares DateTime rather than DateTime?.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dateRefTVA = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateRefTVA, typeof(global::System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns BusinessResult<bool>. How the flag is read is left to the
						// caller.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "CloturerDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_dateRefTVA})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for a failed close.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow when no retry is granted.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for CloturerDeclarationTVA.
				this.AfterCall("CloturerDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Déclôture la dernière déclaration de TVA du dossier
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		public virtual Lanlavik.Data.BusinessResult<bool> DecloturerDerniereDeclTVA(global::System.Guid dossierId)
		{
			// Reopens through a folder id alone. No declaration id is passed, so the remote side
			// picks the declaration.
			this.BeforeCall("DecloturerDerniereDeclTVA");
			try
			{
				// Retry counter for the reopen.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The single folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Result is BusinessResult<bool>, the same shape as the close call above.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "DecloturerDerniereDeclTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the reopen.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once retries are exhausted.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for DecloturerDerniereDeclTVA.
				this.AfterCall("DecloturerDerniereDeclTVA");
			}
		}
		
		/// <summary>
		/// Récupère la dernière déclaration de TVA sauvegardée
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA> RecupererDeclarationPourDecloture(global::System.Guid dossierId)
		{
			// Loads one declaration from the folder id alone, in the same shape as
			// ChargerDerniereDeclarationTVA.
			this.BeforeCall("RecupererDeclarationPourDecloture");
			try
			{
				// Retry counter for this load.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The single folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Cast to BusinessResult<DeclarationTVA>, one declaration.
						return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "RecupererDeclarationPourDecloture", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the load.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for RecupererDeclarationPourDecloture.
				this.AfterCall("RecupererDeclarationPourDecloture");
			}
		}
		
		/// <summary>
		/// Générer l'écriture de régularisation de TVA
		/// </summary>
		/// <param name="codeColla">Code collectivité</param>
		/// <param name="dossierId">Dossier sélectionné dans l'onglet Principale</param>
		/// <param name="journalId">Journal TVA</param>
		/// <param name="declarationTVAId">Déclaration TVA courante</param>
		/// <param name="tailleNoCompte">Nbre chiffre paramétré pour les numéro de compte</param>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<global::System.Guid>> GenererEcritureRegulTVA(string codeColla, global::System.Guid dossierId, global::System.Guid journalId, global::System.Guid declarationTVAId, short tailleNoCompte)
		{
			// Opens the entry-generation call, the only one here that takes a string code along
			// with its identifiers.
			this.BeforeCall("GenererEcritureRegulTVA");
			try
			{
				// Retry counter. A retry resends the generation request with the same arguments.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// codeColla is a string and may be null. The declared type string keeps
						// the wrapper's type known even then.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_codeColla = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeColla, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Journal identifier.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_journalId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration identifier. The three Guids that follow the code differ only
						// by position.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// tailleNoCompte is declared short, and the wrapper records short.
						// ValiderDefinitivementEcrituresDeclarationTVA takes its account size as
						// int instead.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_tailleNoCompte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNoCompte, typeof(short), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns a BusinessResult of Guid?, so the payload can be null as well as
						// an identifier.
						return ((Lanlavik.Data.BusinessResult<System.Nullable<global::System.Guid>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "GenererEcritureRegulTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_codeColla,
						_parwrap_dossierId,
						_parwrap_journalId,
						_parwrap_declarationTVAId,
						_parwrap_tailleNoCompte})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the generation request.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for GenererEcritureRegulTVA.
				this.AfterCall("GenererEcritureRegulTVA");
			}
		}
		
		/// <summary>
		/// Charge la liste du détail des mouvements du journal TVA paginée pour l'eacran de préparation d'état TVA
		/// </summary>
		public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA>> ChargerListeMvtsDetailJournalTVAParPage(System.Nullable<global::System.Guid> firstKey, global::System.Guid dossierId, global::System.Guid declarationTVAId, global::System.Guid TVAId, System.Nullable<decimal> tauxTVA)
		{
			// Paged loader for journal movement detail. Besides the ids, it takes a nullable rate.
			this.BeforeCall("ChargerListeMvtsDetailJournalTVAParPage");
			try
			{
				// Retry counter for this page request.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Nullable paging key in first position.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_firstKey = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Folder filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The parameter TVAId keeps its capitalised name in the wrapper variable.
						// It is a plain Guid filter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_TVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(TVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// tauxTVA is decimal?, so the caller can send null instead of a rate. The
						// wrapper declares decimal?.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_tauxTVA = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tauxTVA, typeof(System.Nullable<decimal>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The page element type is MouvementDetailJournalTVA, with the usual Guid?
						// key.
						return ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<global::System.Guid>, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerListeMvtsDetailJournalTVAParPage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_firstKey,
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_TVAId,
						_parwrap_tauxTVA})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the journal detail page.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the last attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the journal detail page load.
				this.AfterCall("ChargerListeMvtsDetailJournalTVAParPage");
			}
		}
		
		/// <summary>
		/// Alimente la déclaration de TVA à partir du pointage TVA et des comptes
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		/// <param name="declarationTVAId">Identifiant de la déclaration TVA</param>
		public virtual Lanlavik.Data.BusinessResult AlimenterDeclarationTVA(global::System.Guid dossierId, global::System.Guid declarationTVAId)
		{
			// Opens the call that fills a declaration, identified by folder and declaration.
			this.BeforeCall("AlimenterDeclarationTVA");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration to fill.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The non-generic BusinessResult comes back without a payload. Reloading
						// the declaration needs a separate call such as ChargerDeclarationTVA.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "AlimenterDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision. A retry sends the same fill request again.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for AlimenterDeclarationTVA.
				this.AfterCall("AlimenterDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Générera les acomptes à partir de la déclaration TVA
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier à partir duquel on génère les acomptes</param>
		/// <returns>Liste des acomptes</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>> GenererListeAcomptesTVA(global::System.Guid dossierId, global::System.Guid declarationTvaId)
		{
			// Opens the instalment generation call for a folder and declaration.
			this.BeforeCall("GenererListeAcomptesTVA");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The declaration id wrapper is spelled declarationTvaId here, after the
						// parameter. It is a plain Guid.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTvaId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTvaId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the generated instalments as a list in BusinessResult, the same
						// type ChargerListeAcompte returns and the EnregistrerListeAcompteTVA
						// overloads accept.
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "GenererListeAcomptesTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTvaId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for generation.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for GenererListeAcomptesTVA.
				this.AfterCall("GenererListeAcomptesTVA");
			}
		}
		
		/// <summary>
		/// Enregistre les champs a gerer au moment de la creation des fichiers EDI
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourDonneesParametreesApresGenerationEDI(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declTva, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration typeGeneration, bool estRemboursementSeul)
		{
			// Opens the update that takes a whole declaration object rather than its identifier.
			this.BeforeCall("MettreAJourDonneesParametreesApresGenerationEDI");
			try
			{
				// Retry counter for this update.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The declaration object is wrapped with its declared type, so a null
						// object still has its type recorded.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declTva = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declTva, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Generation-type enum, wrapped with its enum type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_typeGeneration = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeGeneration, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Plain bool flag, always true or false.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_estRemboursementSeul = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estRemboursementSeul, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "MettreAJourDonneesParametreesApresGenerationEDI", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_declTva,
						_parwrap_typeGeneration,
						_parwrap_estRemboursementSeul})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision. A retry sends the same declaration object again.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the final attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook with this operation's name.
				this.AfterCall("MettreAJourDonneesParametreesApresGenerationEDI");
			}
		}
		
		/// <summary>
		/// Enregistre les champs a gerer au moment de la creation des fichiers EDI
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourDonneesParametreesAcompteApresGenerationEDI(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA acompte, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration typeGeneration, bool estRemboursementSeul)
		{
			// Counterpart of the previous update that takes a single AcompteTVA in place of a
			// declaration.
			this.BeforeCall("MettreAJourDonneesParametreesAcompteApresGenerationEDI");
			try
			{
				// Retry counter for this update.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The instalment object is wrapped with its declared type AcompteTVA.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_acompte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(acompte, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Same generation-type enum as in the declaration variant.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_typeGeneration = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeGeneration, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Same bool flag as in the declaration variant.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_estRemboursementSeul = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estRemboursementSeul, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Non-generic BusinessResult, like the declaration variant. Only the first
						// argument type and the operation name differ.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "MettreAJourDonneesParametreesAcompteApresGenerationEDI", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_acompte,
						_parwrap_typeGeneration,
						_parwrap_estRemboursementSeul})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the instalment update.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for the instalment update.
				this.AfterCall("MettreAJourDonneesParametreesAcompteApresGenerationEDI");
			}
		}
		
		/// <summary>
		/// Indique si la TéléTransmission est Exclusivement En DemandeTravaux
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstTeletransmissionExclusiveEnDemandeTravaux(global::System.Guid DossierId)
		{
			// Opens a yes-or-no query keyed by folder. The parameter is spelled DossierId with a
			// capital letter.
			this.BeforeCall("EstTeletransmissionExclusiveEnDemandeTravaux");
			try
			{
				// Retry counter for the query.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The only wrapper, for the capitalised DossierId parameter.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_DossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(DossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The answer comes back as BusinessResult<bool>.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EstTeletransmissionExclusiveEnDemandeTravaux", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_DossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the query.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for this query.
				this.AfterCall("EstTeletransmissionExclusiveEnDemandeTravaux");
			}
		}
		
		/// <summary>
		/// Enregistre comptes bancaires associés aux acomptes si la declaration n'est pas cloturée
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerDeclTvaEtAcptsAvecCptsBancaires(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTva)
		{
			// Opens a save that takes a whole declaration object as its only argument.
			this.BeforeCall("EnregistrerDeclTvaEtAcptsAvecCptsBancaires");
			try
			{
				// Retry counter for this save.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Wraps the declaration object with its declared type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTva = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTva, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult. Any condition on the
						// declaration's state is applied remotely, not here.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerDeclTvaEtAcptsAvecCptsBancaires", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_declarationTva})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this save.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the last attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EnregistrerDeclTvaEtAcptsAvecCptsBancaires.
				this.AfterCall("EnregistrerDeclTvaEtAcptsAvecCptsBancaires");
			}
		}
		
		/// <summary>
		/// Enregistre comptes bancaires associés aux acomptes
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerAcomptesAvecCptsBancaires(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA> listeAcompte)
		{
			// Opens a save that takes only an instalment list.
			this.BeforeCall("EnregistrerAcomptesAvecCptsBancaires");
			try
			{
				// Retry counter for this save.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Wraps the instalment list with its generic list type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeAcompte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAcompte, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerAcomptesAvecCptsBancaires", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_listeAcompte})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision. A retry resends the same list.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EnregistrerAcomptesAvecCptsBancaires.
				this.AfterCall("EnregistrerAcomptesAvecCptsBancaires");
			}
		}
		
		/// <summary>
		/// Requalifie une déclaration de TVA à jour
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult RequalifierDeclarationTva(global::System.Guid dossierId)
		{
			// Opens a call keyed only by folder, with no payload in the result.
			this.BeforeCall("RequalifierDeclarationTva");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The single folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult, unlike
						// RequalifierDeclarationTvaSuitePointageTva below, which returns
						// BusinessResult<bool> for the same single argument.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "RequalifierDeclarationTva", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this call.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow when retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for RequalifierDeclarationTva.
				this.AfterCall("RequalifierDeclarationTva");
			}
		}
		
		/// <summary>
		/// Requalifier une déclaration TVA créée à partir du pointage TVA ou non
		/// </summary>
		/// <param name="dossierId">Identifaint du dossier</param>
		public virtual Lanlavik.Data.BusinessResult<bool> RequalifierDeclarationTvaSuitePointageTva(global::System.Guid dossierId)
		{
			// Same single folder argument as RequalifierDeclarationTva, but with a bool payload in
			// the result.
			this.BeforeCall("RequalifierDeclarationTvaSuitePointageTva");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The single folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Cast to BusinessResult<bool>. The two requalification calls cannot share
						// a result type because of this payload.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "RequalifierDeclarationTvaSuitePointageTva", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this call.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for RequalifierDeclarationTvaSuitePointageTva.
				this.AfterCall("RequalifierDeclarationTvaSuitePointageTva");
			}
		}
		
		/// <summary>
		/// Active le caclul TVA depuis le pointage TVA
		/// </summary>
		/// <param name="dossier">dossier</param>
		public virtual Lanlavik.Data.BusinessResult ActiverCalculAPartirPointage(global::System.Guid dossier)
		{
			// Opens a call whose folder parameter is named dossier rather than dossierId. It is
			// still a Guid.
			this.BeforeCall("ActiverCalculAPartirPointage");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Wraps the folder Guid under the parameter name dossier.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossier = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossier, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ActiverCalculAPartirPointage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossier})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this call.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the final attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ActiverCalculAPartirPointage.
				this.AfterCall("ActiverCalculAPartirPointage");
			}
		}
		
		/// <summary>
		/// Controler les partenaire EDI
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerPartenairesEDIPourGenerationEDITVA(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declaration)
		{
			// Opens a check that takes a whole declaration object and returns no payload.
			this.BeforeCall("ControlerPartenairesEDIPourGenerationEDITVA");
			try
			{
				// Retry counter for the check.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Wraps the declaration object with its declared type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declaration = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declaration, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The non-generic BusinessResult is the only outcome; this proxy adds
						// nothing to it.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ControlerPartenairesEDIPourGenerationEDITVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_declaration})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the check.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ControlerPartenairesEDIPourGenerationEDITVA.
				this.AfterCall("ControlerPartenairesEDIPourGenerationEDITVA");
			}
		}
		
		/// <summary>
		/// Obtenir la liste des destinataires pour la generation du fichier EDI
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeDestinairePourGenerationEDITVA(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declaration)
		{
			// Opens a call that takes the same declaration argument as the check above and returns
			// a list of strings.
			this.BeforeCall("ObtenirListeDestinairePourGenerationEDITVA");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Wraps the declaration object with its declared type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declaration = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declaration, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Cast to BusinessResult<List<string>>. The operation name keeps the
						// spelling Destinaire exactly as it appears in the method name.
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ObtenirListeDestinairePourGenerationEDITVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_declaration})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this call.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook with the same spelling of the name as BeforeCall.
				this.AfterCall("ObtenirListeDestinairePourGenerationEDITVA");
			}
		}
		
		/// <summary>
		/// Enregistre les comptes bancaires sur la liste des acomptes
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerCptsBancairesSurListeAcompte(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA> listeAcompte)
		{
			// Opens a save that takes the same List<AcompteTVA> argument as
			// EnregistrerAcomptesAvecCptsBancaires.
			this.BeforeCall("EnregistrerCptsBancairesSurListeAcompte");
			try
			{
				// Retry counter for this save.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Wraps the instalment list with its generic list type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeAcompte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAcompte, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The argument and result types match
						// EnregistrerAcomptesAvecCptsBancaires, so only the operation name picks
						// between the two remote operations.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerCptsBancairesSurListeAcompte", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_listeAcompte})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this save.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the last attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EnregistrerCptsBancairesSurListeAcompte.
				this.AfterCall("EnregistrerCptsBancairesSurListeAcompte");
			}
		}
		
		/// <summary>
		/// Enregistre les comptes bancaires sur la Declaration (cpt tva a enreg manuellement)
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerCptsBancairesSurDeclaration(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTva)
		{
			// Opens a save that takes the same single DeclarationTVA argument as
			// EnregistrerDeclTvaEtAcptsAvecCptsBancaires.
			this.BeforeCall("EnregistrerCptsBancairesSurDeclaration");
			try
			{
				// Retry counter for this save.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Wraps the declaration object with its declared type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTva = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTva, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Same argument and result types as
						// EnregistrerDeclTvaEtAcptsAvecCptsBancaires, so the operation name is
						// what separates them.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerCptsBancairesSurDeclaration", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_declarationTva})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this save.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EnregistrerCptsBancairesSurDeclaration.
				this.AfterCall("EnregistrerCptsBancairesSurDeclaration");
			}
		}
		
		/// <summary>
		/// Examine la presence d'une declaration TVA associée au compte bancaire id
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteDeclarationTVAPourCompteBancaireId(global::System.Guid dossierId, global::System.Guid CompteBancaireId)
		{
			// Opens a yes-or-no lookup keyed by folder and a bank account id. The second parameter
			// is spelled CompteBancaireId with a capital letter.
			this.BeforeCall("ExisteDeclarationTVAPourCompteBancaireId");
			try
			{
				// Retry counter for the lookup.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Bank account id wrapper. Both arguments are Guid, so only their order
						// separates them.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_CompteBancaireId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(CompteBancaireId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The answer comes back as BusinessResult<bool>.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ExisteDeclarationTVAPourCompteBancaireId", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_CompteBancaireId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the lookup.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ExisteDeclarationTVAPourCompteBancaireId.
				this.AfterCall("ExisteDeclarationTVAPourCompteBancaireId");
			}
		}
		
		/// <summary>
		/// Examine la presence d'un acompte  TVA paye par le compte bancaire donné
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteAcompteTVAPourCompteBancaireId(global::System.Guid dossierId, global::System.Guid CompteBancaireId)
		{
			// Mirrors the previous lookup, with the same two Guid arguments. Only the operation
			// name differs.
			this.BeforeCall("ExisteAcompteTVAPourCompteBancaireId");
			try
			{
				// Retry counter for this lookup.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Bank account id wrapper, spelled with a capital letter as in the
						// previous lookup.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_CompteBancaireId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(CompteBancaireId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// BusinessResult<bool>, the same as the declaration lookup.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ExisteAcompteTVAPourCompteBancaireId", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_CompteBancaireId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this lookup.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the final attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ExisteAcompteTVAPourCompteBancaireId.
				this.AfterCall("ExisteAcompteTVAPourCompteBancaireId");
			}
		}
		
		/// <summary>
		/// Effectue les différents contrôles pour la clôture de la déclaration TVA
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="dateDebutPeriode">Début de période</param>
		/// <param name="dateFinPeriode">Fin de période</param>
		/// <param name="dateReference">Date de référence</param>
		/// <param name="listeExercices">Liste des exercices</param>
		public virtual Lanlavik.Data.BusinessResult<bool> ControlerClotureDeclarationTVA(global::System.Guid dossierId, global::System.DateTime dateDebutPeriode, global::System.DateTime dateFinPeriode, System.Nullable<global::System.DateTime> dateReference, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices, out System.Nullable<global::System.Guid> declarationTvaId, out System.Nullable<global::System.DateTime> nvDateReference)
		{
			// Opens the only operation here with out parameters. The hooks bracket it like the
			// others.
			this.BeforeCall("ControlerClotureDeclarationTVA");
			try
			{
				// Retry counter. Each retry also resets the two out values at the top of the
				// attempt.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// An out parameter must be assigned before it is read, and it is read when
						// its wrapper is built two lines below. Resetting it at the start of every
						// attempt also clears any value set by an earlier, failed attempt.
						declarationTvaId = default(System.Nullable<global::System.Guid>);
						// The same reset for the second out value, to null.
						nvDateReference = default(System.Nullable<global::System.DateTime>);
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Period start, a plain DateTime.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dateDebutPeriode = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebutPeriode, typeof(global::System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Period end, also a plain DateTime. The two dates differ only by
						// position.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dateFinPeriode = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinPeriode, typeof(global::System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The reference date is DateTime?, so null can be sent. The wrapper
						// declares DateTime?.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dateReference = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateReference, typeof(System.Nullable<global::System.DateTime>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The list of exercices is wrapped with its generic list type from the
						// Periodes namespace.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeExercices = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeExercices, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Modifier Out marks this wrapper as one whose Value is read back after
						// the call. It starts from the null assigned above.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTvaId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTvaId, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						// The second Out wrapper, which also starts from null.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_nvDateReference = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nvDateReference, typeof(System.Nullable<global::System.DateTime>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						// The result is kept as object at first so that the out values can be
						// copied back before the cast.
						object returnedObj =
							this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ControlerClotureDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
							_parwrap_dossierId,
							_parwrap_dateDebutPeriode,
							_parwrap_dateFinPeriode,
							_parwrap_dateReference,
							_parwrap_listeExercices,
							_parwrap_declarationTvaId,
							_parwrap_nvDateReference});
						// Unboxing Value to Guid? gives null when Value is null and the Guid when
						// it holds a boxed Guid. Any other content makes this cast throw, and the
						// catch below then sees it.
						declarationTvaId = ((System.Nullable<global::System.Guid>)(_parwrap_declarationTvaId.Value));
						// The same read-back for the new reference date, as DateTime?.
						nvDateReference = ((System.Nullable<global::System.DateTime>)(_parwrap_nvDateReference.Value));
						// The result is cast last. If this cast fails, the out values are already
						// set, but they are reset at the start of any retry.
						return ((Lanlavik.Data.BusinessResult<bool>)(returnedObj));
					}
					catch (global::System.Exception ex)
					{
						// The retry decision covers failures in the call and in all three casts
						// above.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// When the exception escapes, the out values are never observed by the
							// caller, because the method does not return normally.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ControlerClotureDeclarationTVA.
				this.AfterCall("ControlerClotureDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Enregistre le détail d'une déclaration TVA.
		/// </summary>
		/// <param name="dossierId">
		/// Identifiant du dossier.
		/// </param>
		/// <param name="declarationTVAId">
		/// Identifiant de la déclaration de TVA.
		/// </param>
		/// <param name="listeAAjouter">
		/// Liste des informations de déclaration de TVA à ajouter.
		/// </param>
		/// <param name="listeAModifier">
		/// Liste des informations de déclaration de TVA à modifier.
		/// </param>
		/// <param name="listeASupprimer">
		/// Liste des informations de déclaration de TVA à supprimer.
		/// </param>
		/// <param name="codePays">pour le filtre des liasses fiscales</param>
		public virtual Lanlavik.Data.BusinessResult EnregistrerDetailDeclarationTVA(global::System.Guid dossierId, global::System.Guid declarationTVAId, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode> listeAAjouter, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode> listeAModifier, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode> listeASupprimer, string codePays)
		{
			// Opens the detail save, which sends additions, changes and removals together in one
			// call.
			this.BeforeCall("EnregistrerDetailDeclarationTVA");
			try
			{
				// Retry counter. A retry resends all three lists.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration whose detail is saved.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// List of codes to add.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeAAjouter = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAAjouter, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// List of codes to modify.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeAModifier = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeAModifier, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// List of codes to remove. All three lists share one declared type, so
						// swapping two of them would compile and be sent unnoticed. Their
						// positions in the array are what distinguish them.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeASupprimer = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeASupprimer, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// codePays is a string and may be null. It is the last argument.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_codePays = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codePays, typeof(string), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The array keeps the order add, modify, remove, then the country code. It
						// returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerDetailDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_listeAAjouter,
						_parwrap_listeAModifier,
						_parwrap_listeASupprimer,
						_parwrap_codePays})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the detail save.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the last attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EnregistrerDetailDeclarationTVA.
				this.AfterCall("EnregistrerDetailDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Enregistre les informations de déclaration TVA pour une annulation de télétransmission
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		/// <param name="declarationTVAId">Identifiant de la déclaration TVA qu'on demande en remise des travaux</param>
		/// <param name="declId">Identifiant de la déclaration TVA originale</param>
		/// <param name="declRembId">Identifiant de la déclaration TVA de remboursement originale</param>
		/// <param name="listAcpteId">Liste des identifiants des acomptes de la déclaration TVA au crédit</param>
		/// <param name="listAcpteRembId">Liste des identifiants des acomptes de la déclaration TVA de remboursement</param>
		public virtual Lanlavik.Data.BusinessResult EnregistrerDeclarationPourAnnulationTeletransmission(global::System.Guid dossierId, global::System.Guid declarationTVAId, System.Nullable<global::System.Guid> declId, System.Nullable<global::System.Guid> declRembId, System.Collections.Generic.List<global::System.Guid> listAcpteId, System.Collections.Generic.List<global::System.Guid> listAcpteRembId)
		{
			// Opens a save that takes two required ids, two optional ids and two id lists.
			this.BeforeCall("EnregistrerDeclarationPourAnnulationTeletransmission");
			try
			{
				// Retry counter for this save.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Required declaration id, a plain Guid.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// declId is Guid?, so it can be sent as null.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declId, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// declRembId is also Guid?. It shares its type with declId, so only
						// position separates them.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declRembId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declRembId, typeof(System.Nullable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// First id list, wrapped as List<Guid>.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listAcpteId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listAcpteId, typeof(System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Second id list, of the same type as the first. Keeping the two in this
						// order matters because the type cannot tell them apart.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listAcpteRembId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listAcpteRembId, typeof(System.Collections.Generic.List<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerDeclarationPourAnnulationTeletransmission", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_declId,
						_parwrap_declRembId,
						_parwrap_listAcpteId,
						_parwrap_listAcpteRembId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this save.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EnregistrerDeclarationPourAnnulationTeletransmission.
				this.AfterCall("EnregistrerDeclarationPourAnnulationTeletransmission");
			}
		}
		
		/// <summary>
		/// Vérifie s'il existe une déclaration TVA rattachée à un exercice
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		public virtual Lanlavik.Data.BusinessResult<bool> EstPresenceDeclarationTVADansExercice(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// Opens a yes-or-no query keyed by folder and an exercice id.
			this.BeforeCall("EstPresenceDeclarationTVADansExercice");
			try
			{
				// Retry counter for the query.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Exercice identifier, a plain Guid.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_exerciceId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The answer comes back as BusinessResult<bool>.
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EstPresenceDeclarationTVADansExercice", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_exerciceId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the query.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EstPresenceDeclarationTVADansExercice.
				this.AfterCall("EstPresenceDeclarationTVADansExercice");
			}
		}
		
		/// <summary>
		/// Enregistre la déclaration Tva formatée pour depot EFI et sa liste des acomptes le cas échéant.
		/// Marque la déclaration comme cloturée et renseigne les informations de dépôt.
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		/// <param name="declarationTvaId">Declaration</param>
		/// <param name="listeFormulaireTVA">Informations des depots EFI</param>
		public virtual Lanlavik.Data.BusinessResult<string> EnregistrerDeclarationTVACloturee(global::System.Guid dossierId, global::System.Guid declarationTvaId, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA> listeFormulaireTVA)
		{
			// Opens a save whose result carries a string payload, the only BusinessResult<string>
			// in this class.
			this.BeforeCall("EnregistrerDeclarationTVACloturee");
			try
			{
				// Retry counter. A retry resends the whole form list.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration id wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTvaId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTvaId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The form list's element type FormulaireTVA comes from the
						// Administrations.ParametragesStandards.TVAs namespace, not from the
						// declaration namespace.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_listeFormulaireTVA = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeFormulaireTVA, typeof(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The cast is to BusinessResult<string>. How the string is used is left to
						// the caller.
						return ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "EnregistrerDeclarationTVACloturee", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTvaId,
						_parwrap_listeFormulaireTVA})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this save.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the last attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for EnregistrerDeclarationTVACloturee.
				this.AfterCall("EnregistrerDeclarationTVACloturee");
			}
		}
		
		/// <summary>
		/// Retourne la liste des déclarations antérieures à la date fournie en paramètre.
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		/// <param name="dateDeclaration">Date de la déclaration TVA</param>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>> ChargerDeclarationsPrecedentes(global::System.Guid dossierId, global::System.DateTime dateDeclaration)
		{
			// Opens a list load filtered by folder and a date.
			this.BeforeCall("ChargerDeclarationsPrecedentes");
			try
			{
				// Retry counter for this load.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The date is a plain DateTime, so it always carries a value. Which
						// declarations count as earlier is decided remotely.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dateDeclaration = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateDeclaration, typeof(global::System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns a list of DeclarationTVA, the same result type as
						// ChargerListeDeclarationTVA.
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>>)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ChargerDeclarationsPrecedentes", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_dateDeclaration})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this load.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ChargerDeclarationsPrecedentes.
				this.AfterCall("ChargerDeclarationsPrecedentes");
			}
		}
		
		/// <summary>
		/// Met à jour la date limite de dépôt de la déclaration
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		/// <param name="declarationTVAId">Déclaration TVA</param>
		/// <param name="dateLimiteDepot">Nouvelle date limite de dépôt</param>
		public virtual Lanlavik.Data.BusinessResult MettreAJourDateLimiteDepotDeclarationTVA(global::System.Guid dossierId, global::System.Guid declarationTVAId, global::System.DateTime dateLimiteDepot)
		{
			// Opens an update of one date on a declaration.
			this.BeforeCall("MettreAJourDateLimiteDepotDeclarationTVA");
			try
			{
				// Retry counter for this update.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration id wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTVAId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTVAId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The new date is a plain DateTime, so this call cannot send null to clear
						// it.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dateLimiteDepot = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateLimiteDepot, typeof(global::System.DateTime), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "MettreAJourDateLimiteDepotDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTVAId,
						_parwrap_dateLimiteDepot})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this update.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow once retries are refused.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for MettreAJourDateLimiteDepotDeclarationTVA.
				this.AfterCall("MettreAJourDateLimiteDepotDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Valide définitivement les écritures de déclaration TVA
		/// </summary>
		/// <param name="dossierId">Dossier de travail</param>
		/// <param name="declarationTvaId">Identifiant de la declaration à solder</param>
		/// <param name="tailleCompte">Paramétrage de la taille du compte</param>
		public virtual Lanlavik.Data.BusinessResult ValiderDefinitivementEcrituresDeclarationTVA(global::System.Guid dossierId, global::System.Guid declarationTvaId, int tailleCompte)
		{
			// Opens the validation of a declaration's entries, which takes an account size
			// setting.
			this.BeforeCall("ValiderDefinitivementEcrituresDeclarationTVA");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// Folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Declaration id wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_declarationTvaId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(declarationTvaId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// tailleCompte is declared int and wrapped as int, whereas
						// GenererEcritureRegulTVA passes its account size as short.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_tailleCompte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "ValiderDefinitivementEcrituresDeclarationTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId,
						_parwrap_declarationTvaId,
						_parwrap_tailleCompte})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for the validation.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after the last attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for ValiderDefinitivementEcrituresDeclarationTVA.
				this.AfterCall("ValiderDefinitivementEcrituresDeclarationTVA");
			}
		}
		
		/// <summary>
		/// Nettoie le compte bancaire tva s'il existe
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult NettoyerCompteBancaireTVA(global::System.Guid dossierId)
		{
			// Opens the last operation of the proxy, keyed only by folder.
			this.BeforeCall("NettoyerCompteBancaireTVA");
			try
			{
				// Retry counter for this call.
				int _retry_ = 0;
				for (;;)
				{
					try
					{
						// The single folder wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter _parwrap_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult. Whether anything existed to act
						// on is decided remotely.
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService), "NettoyerCompteBancaireTVA", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						_parwrap_dossierId})));
					}
					catch (global::System.Exception ex)
					{
						// Retry decision for this call.
						if (this.OnExceptionCall(ex, _retry_))
						{
							_retry_++;
						}
						else
						{
							// Rethrow after retries end.
							throw;
						}
					}
				}
			}
			finally
			{
				// Closing hook for NettoyerCompteBancaireTVA.
				this.AfterCall("NettoyerCompteBancaireTVA");
			}
		}
	}
}
