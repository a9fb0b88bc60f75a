/*
 * Forwards each operation of the version-parametrage service interface through the
 * SingleChannelProxyBase base class, and every method here takes the same path. First it calls
 * BeforeCall with the operation name. It then wraps each argument together with its declared type
 * in a SingleChannelCallParameter. After that it loops, calling CallMethod with the interface
 * type, the operation name and the parameters in signature order, and casts the returned object to
 * that method's BusinessResult type. When an attempt throws, OnExceptionCall is given the
 * exception and a zero-based attempt index and decides whether to try again; otherwise the
 * exception is rethrown. AfterCall with the same name runs from a finally block once per
 * invocation.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;
	
	
	/// <summary>
	/// Proxy for <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService"/> service.
	/// </summary>
	public class IVersionParametrageService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService, global::Lanlavik.ServiceModel.IServiceBase
	{
		
		/// <summary>
		/// Hands the caller, service provider and client context to the base constructor unchanged.
		/// This class declares no fields, so each method depends only on its own arguments and on
		/// what the base class does with these three objects.
		/// </summary>
		public IVersionParametrageService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}
		
		/// <summary>
		/// Sends the int domain id as the only argument and casts the reply to a BusinessResult
		/// holding a List of Packager. It is the only operation in this class that takes an int
		/// rather than Guids, entity objects or sequences.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Packager>> ObtenirListePackager(int domaineId)
		{
			// BeforeCall is called outside the try/finally, so if it throws, AfterCall is never
			// reached for this invocation. The same string literal is passed to AfterCall below.
			this.BeforeCall("ObtenirListePackager");
			// Zero-based count of failed attempts, handed to OnExceptionCall with each exception:
			// the first failure reports 0, the second 1, and so on.
			int retryReinvokeIndex = 0;
			// The argument is wrapped once, before the loop, so every retry sends this same
			// parameter object again rather than building a new one. typeof(int) records the
			// declared type next to the value.
			global::Lanlavik.ServiceModel.SingleChannelCallParameter domaineId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Packager>> result;

			// The finally attached to this try runs AfterCall exactly once per invocation, whether
			// an attempt returns or the last exception is rethrown.
			try
			{
				// The loop has only two exits: a successful return or a rethrow. How many attempts
				// are made is therefore decided solely by what OnExceptionCall answers for each
				// index.
				for (;;)
				{
					try
					{
						// CallMethod receives the interface type, the operation name as a string
						// and the parameter array. The string must match the interface member name
						// exactly, because nothing checks it at compile time. The cast sits inside
						// the try, so a non-null reply of another type raises
						// InvalidCastException, which goes through the same retry decision as a
						// failed call.
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Packager>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListePackager", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								domaineId_param})));
						// Returning from inside the loop still passes through the outer finally,
						// so AfterCall runs after a successful attempt too.
						return result;
					}
					catch (global::System.Exception exception)
					{
						// Every exception type is caught here. Example: the first attempt fails
						// and OnExceptionCall(e, 0) returns true, so the index becomes 1 and the
						// call is sent again. If that attempt fails and OnExceptionCall(e, 1)
						// returns false, the second exception is rethrown and AfterCall runs once.
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							// Incremented only when a retry is granted, so the index passed next
							// time equals the number of failures already seen.
							retryReinvokeIndex++;
							continue;
						}
						// A bare throw rethrows the caught exception with its original stack
						// trace, so the caller sees the failure from the last attempt, not an
						// earlier one.
						throw;
					}
				}
			}
			finally
			{
				// Runs once after all attempts, not once per attempt.
				this.AfterCall("ObtenirListePackager");
			}
		}
		
		/// <summary>
		/// Sends the version object and a sequence of process Guids, in that order. Unlike the
		/// Obtenir queries, the reply is cast to the non-generic BusinessResult.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult AjouterVersionParametrage(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeProcessusId)
		{
			this.BeforeCall("AjouterVersionParametrage");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter version_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(version, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			// The IEnumerable is passed as received; this method neither enumerates nor copies it,
			// and the same instance is reused on every retry.
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeProcessusId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeProcessusId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult result;

			try
			{
				for (;;)
				{
					try
					{
						// The array order follows the method signature: version first, then the
						// process ids.
						result = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "AjouterVersionParametrage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								version_param,
								listeProcessusId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						// Same retry decision as every other operation here; the index starts
						// again at 0 for each new invocation because it is a local variable.
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// Uses the same literal as the BeforeCall above; renaming one without the other
				// would leave them unmatched.
				this.AfterCall("AjouterVersionParametrage");
			}
		}
		
		/// <summary>
		/// Four inputs of four different types are sent in one call. The flag estSurReseauLanlavik
		/// is passed through unchanged and is not read on this side.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult LivrerVersion(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, EnumTypeDestinationPackage typeDestinationPackage, global::System.Guid perimetreCreateurId, bool estSurReseauLanlavik)
		{
			// Same BeforeCall, retry loop and AfterCall pattern, under the name LivrerVersion.
			this.BeforeCall("LivrerVersion");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter version_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(version, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			// The enum value is passed with typeof(EnumTypeDestinationPackage) as its declared
			// type, not converted to an integer first.
			global::Lanlavik.ServiceModel.SingleChannelCallParameter typeDestinationPackage_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeDestinationPackage, typeof(EnumTypeDestinationPackage), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreCreateurId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreCreateurId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter estSurReseauLanlavik_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estSurReseauLanlavik, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult result;

			try
			{
				for (;;)
				{
					try
					{
						// The four parameters go in signature order: version, destination type,
						// creator perimeter Guid, then the flag.
						result = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "LivrerVersion", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								version_param,
								typeDestinationPackage_param,
								perimetreCreateurId_param,
								estSurReseauLanlavik_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						// Rethrows only after OnExceptionCall has refused a retry for the current
						// index.
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("LivrerVersion");
			}
		}
		
		/// <summary>
		/// Sends the version plus five VersionElement sequences that all share one declared type.
		/// As in ActiverDesactiverListeVersion, only their position tells the receiving side which
		/// list is which.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ModifierVersionParametrage(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementAjouter, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementSupprimer, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementAjouter, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementSupprimer, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeElementEnConflitASupprimer)
		{
			this.BeforeCall("ModifierVersionParametrage");
			int retryReinvokeIndex = 0;
			// All six parameters are built before the loop and reused unchanged on each retry.
			global::Lanlavik.ServiceModel.SingleChannelCallParameter version_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(version, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeModificationElementAjouter_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeModificationElementAjouter, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeModificationElementSupprimer_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeModificationElementSupprimer, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeVersionElementAjouter_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeVersionElementAjouter, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeVersionElementSupprimer_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeVersionElementSupprimer, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeElementEnConflitASupprimer_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeElementEnConflitASupprimer, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult result;

			try
			{
				for (;;)
				{
					try
					{
						// The array order must stay as follows: version, modification add,
						// modification remove, element add, element remove, conflict remove.
						// Swapping two of these sequences still compiles, because all five have
						// the same type.
						result = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ModifierVersionParametrage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								version_param,
								listeModificationElementAjouter_param,
								listeModificationElementSupprimer_param,
								listeVersionElementAjouter_param,
								listeVersionElementSupprimer_param,
								listeElementEnConflitASupprimer_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// Runs once, even when several attempts were made because OnExceptionCall granted
				// retries.
				this.AfterCall("ModifierVersionParametrage");
			}
		}
		
		/// <summary>
		/// Takes a perimeter Guid and expects a list of int ids back. The cast target must match
		/// what the call returns, or an InvalidCastException passes through the retry decision.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtenirListeDomaineDestinatairePourPerimetre(global::System.Guid perimetreId)
		{
			this.BeforeCall("ObtenirListeDomaineDestinatairePourPerimetre");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> result;

			try
			{
				for (;;)
				{
					try
					{
						// One parameter in, a BusinessResult of List<int> out. A null reply casts
						// without error and is returned as null.
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListeDomaineDestinatairePourPerimetre", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								perimetreId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeDomaineDestinatairePourPerimetre");
			}
		}
		
		/// <summary>
		/// Sends two parameters of different kinds in this order: a sequence of Guids, then a
		/// single Guid. The reply is cast to a list of Guids.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>> ObtenirListeElementIdDansVersionEnCours(global::System.Collections.Generic.IEnumerable<global::System.Guid> listeElementVersionneId, global::System.Guid perimetreVersionId)
		{
			this.BeforeCall("ObtenirListeElementIdDansVersionEnCours");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeElementVersionneId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeElementVersionneId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>> result;

			try
			{
				for (;;)
				{
					try
					{
						// The sequence argument comes first in the array, matching its position in
						// the signature.
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListeElementIdDansVersionEnCours", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								listeElementVersionneId_param,
								perimetreVersionId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeElementIdDansVersionEnCours");
			}
		}
		
		/// <summary>
		/// Takes two version sequences, a perimeter Guid and two flags. Like LivrerVersion, it
		/// forwards estSurReseauLanlavik without reading it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ActiverDesactiverListeVersion(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionActiver, global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionADesactiver, global::System.Guid perimetreId, bool forcerActivation, bool estSurReseauLanlavik)
		{
			this.BeforeCall("ActiverDesactiverListeVersion");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeVersionActiver_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeVersionActiver, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeVersionADesactiver_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeVersionADesactiver, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			// The two bool parameters are built the same way and differ only in the variable they
			// wrap.
			global::Lanlavik.ServiceModel.SingleChannelCallParameter forcerActivation_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(forcerActivation, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter estSurReseauLanlavik_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estSurReseauLanlavik, typeof(bool), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult result;

			try
			{
				for (;;)
				{
					try
					{
						// Both version lists share one declared type, so only their position here
						// decides which list is activated and which is deactivated. The two bools
						// likewise depend on position alone: forcerActivation comes before
						// estSurReseauLanlavik.
						result = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ActiverDesactiverListeVersion", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								listeVersionActiver_param,
								listeVersionADesactiver_param,
								perimetreId_param,
								forcerActivation_param,
								estSurReseauLanlavik_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						// A refused retry ends the loop here; the finally below still calls
						// AfterCall.
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ActiverDesactiverListeVersion");
			}
		}
		
		/// <summary>
		/// Sends one Guid and expects a list of Guids. The parameter shares its name and Guid type
		/// with the second parameter of ObtenirListeElementIdDansVersionEnCours and
		/// ObtenirVersionIdPourElementId.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>> ObtenirListeVersionIdActive(global::System.Guid perimetreVersionId)
		{
			this.BeforeCall("ObtenirListeVersionIdActive");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>> result;

			try
			{
				for (;;)
				{
					try
					{
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::System.Guid>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListeVersionIdActive", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								perimetreVersionId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeVersionIdActive");
			}
		}
		
		/// <summary>
		/// Sends two Guids in the order element id, then perimeter version id. Because both are
		/// Guid, swapping them at a call site compiles but sends each value in the other's role.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Guid> ObtenirVersionIdPourElementId(global::System.Guid elementAVersionnerId, global::System.Guid perimetreVersionId)
		{
			this.BeforeCall("ObtenirVersionIdPourElementId");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter elementAVersionnerId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(elementAVersionnerId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<global::System.Guid> result;

			try
			{
				for (;;)
				{
					try
					{
						// The reply is cast to BusinessResult<Guid>, a single id rather than a
						// list.
						result = ((global::Lanlavik.Data.BusinessResult<global::System.Guid>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirVersionIdPourElementId", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								elementAVersionnerId_param,
								perimetreVersionId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirVersionIdPourElementId");
			}
		}
		
		/// <summary>
		/// Returns BusinessResult&lt;bool&gt;, unlike SupprimerListeElementVersionne and the
		/// Ajouter, Modifier, Livrer and Enregistrer operations, which return the non-generic
		/// BusinessResult.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<bool> SupprimerVersionParametrage(global::System.Guid versionId)
		{
			this.BeforeCall("SupprimerVersionParametrage");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter versionId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<bool> result;

			try
			{
				for (;;)
				{
					try
					{
						// The single version id is the only parameter sent.
						result = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "SupprimerVersionParametrage", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								versionId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerVersionParametrage");
			}
		}
		
		/// <summary>
		/// Looks up by one version Guid and casts the reply to a list of ProcessusConcerne.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ProcessusConcerne>> ObtenirListeProcessusConcerne(global::System.Guid versionParametrageId)
		{
			this.BeforeCall("ObtenirListeProcessusConcerne");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter versionParametrageId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(versionParametrageId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ProcessusConcerne>> result;

			try
			{
				for (;;)
				{
					try
					{
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ProcessusConcerne>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListeProcessusConcerne", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								versionParametrageId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeProcessusConcerne");
			}
		}
		
		/// <summary>
		/// Sends one version Guid; the bool answer comes back wrapped in BusinessResult&lt;bool&gt;
		/// through the same cast-and-retry path as the other queries.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<bool> VersionEstActiveMultiDomaine(global::System.Guid versionParametrageId)
		{
			this.BeforeCall("VersionEstActiveMultiDomaine");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter versionParametrageId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(versionParametrageId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<bool> result;

			try
			{
				for (;;)
				{
					try
					{
						result = ((global::Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "VersionEstActiveMultiDomaine", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								versionParametrageId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VersionEstActiveMultiDomaine");
			}
		}
		
		/// <summary>
		/// Reads by perimeter Guid and expects a single ParametrageVersionDomaine inside the
		/// result, not a list.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<ParametrageVersionDomaine> ObtenirParametrageVersionDomaine(global::System.Guid perimetreId)
		{
			this.BeforeCall("ObtenirParametrageVersionDomaine");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<ParametrageVersionDomaine> result;

			try
			{
				for (;;)
				{
					try
					{
						result = ((global::Lanlavik.Data.BusinessResult<ParametrageVersionDomaine>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirParametrageVersionDomaine", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								perimetreId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirParametrageVersionDomaine");
			}
		}
		
		/// <summary>
		/// Uses the same ParametrageVersionDomaine type as ObtenirParametrageVersionDomaine: there
		/// it is the payload of the reply, here it is the only argument.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerParametrageVersionDomaine(ParametrageVersionDomaine parametrageVersionDomaine)
		{
			this.BeforeCall("EnregistrerParametrageVersionDomaine");
			int retryReinvokeIndex = 0;
			// The object is passed as received; this method does not copy or validate it before
			// sending.
			global::Lanlavik.ServiceModel.SingleChannelCallParameter parametrageVersionDomaine_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametrageVersionDomaine, typeof(ParametrageVersionDomaine), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult result;

			try
			{
				for (;;)
				{
					try
					{
						result = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "EnregistrerParametrageVersionDomaine", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								parametrageVersionDomaine_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerParametrageVersionDomaine");
			}
		}
		
		/// <summary>
		/// Sends three parameters: a version Guid, a sequence of perimeter Guids and a perimeter
		/// version Guid. The first and third are both Guid, so only their place in the array
		/// distinguishes them.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult CalculerProcessusDependant(global::System.Guid versionId, global::System.Collections.Generic.IEnumerable<global::System.Guid> listePerimetreId, global::System.Guid perimetreVersionId)
		{
			this.BeforeCall("CalculerProcessusDependant");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter versionId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult result;

			try
			{
				for (;;)
				{
					try
					{
						// The order is version id, perimeter list, perimeter version id, matching
						// the signature.
						result = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "CalculerProcessusDependant", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								versionId_param,
								listePerimetreId_param,
								perimetreVersionId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CalculerProcessusDependant");
			}
		}
		
		/// <summary>
		/// The only operation in this class with no parameters, so no SingleChannelCallParameter is
		/// built before the loop.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.PackageElement>> ObtenirListePackageElement()
		{
			this.BeforeCall("ObtenirListePackageElement");
			int retryReinvokeIndex = 0;
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.PackageElement>> result;

			try
			{
				for (;;)
				{
					try
					{
						// CallMethod receives an empty array, not null.
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.PackageElement>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListePackageElement", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
						})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListePackageElement");
			}
		}
		
		/// <summary>
		/// The reply is a dictionary keyed by EnumTypeElement, each value a list of Guids. The cast
		/// must name this exact generic type, including List as the value type, or it fails inside
		/// the retry loop.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement, System.Collections.Generic.List<global::System.Guid>>> ObtenirListeTypeElementPourNomAffiche(global::System.Collections.Generic.IEnumerable<global::System.Guid> listeNomAfficheId)
		{
			this.BeforeCall("ObtenirListeTypeElementPourNomAffiche");
			int retryReinvokeIndex = 0;
			// The sequence of display-name ids is wrapped once and resent as the same object on
			// each retry.
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeNomAfficheId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeNomAfficheId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement, System.Collections.Generic.List<global::System.Guid>>> result;

			try
			{
				for (;;)
				{
					try
					{
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement, System.Collections.Generic.List<global::System.Guid>>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListeTypeElementPourNomAffiche", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								listeNomAfficheId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeTypeElementPourNomAffiche");
			}
		}
		
		/// <summary>
		/// Sends a single perimeter Guid followed by a sequence of perimeter Guids.
		/// CalculerProcessusDependant's last two parameters pair the same two kinds in the opposite
		/// order.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Processus>> ObtenirListeProcessusEnCoursDeModification(global::System.Guid perimetreId, global::System.Collections.Generic.IEnumerable<global::System.Guid> listePerimetreId)
		{
			this.BeforeCall("ObtenirListeProcessusEnCoursDeModification");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter perimetreId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreId_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Processus>> result;

			try
			{
				for (;;)
				{
					try
					{
						// The reply is cast to a list of Processus.
						result = ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Processus>>)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "ObtenirListeProcessusEnCoursDeModification", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								perimetreId_param,
								listePerimetreId_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeProcessusEnCoursDeModification");
			}
		}
		
		/// <summary>
		/// Takes one VersionElement sequence; ModifierVersionParametrage carries five separate
		/// sequences of this same type.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult SupprimerListeElementVersionne(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElement)
		{
			this.BeforeCall("SupprimerListeElementVersionne");
			int retryReinvokeIndex = 0;
			global::Lanlavik.ServiceModel.SingleChannelCallParameter listeVersionElement_param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeVersionElement, typeof(global::System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
			global::Lanlavik.Data.BusinessResult result;

			try
			{
				for (;;)
				{
					try
					{
						// The one parameter is sent in an array of length one.
						result = ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.IVersionParametrageService), "SupprimerListeElementVersionne", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								listeVersionElement_param})));
						return result;
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, retryReinvokeIndex))
						{
							retryReinvokeIndex++;
							continue;
						}
						// Rethrows the exception from the last attempt once no further retry is
						// granted.
						throw;
					}
				}
			}
			finally
			{
				// The last AfterCall in the class; like the others, it uses the same literal as
				// its BeforeCall.
				this.AfterCall("SupprimerListeElementVersionne");
			}
		}
	}
}
