/*
 * Client-side proxy that implements the collaborative accounting preference service by forwarding
 * each call over a single channel. Every method follows the same sequence: it calls BeforeCall
 * with the C# method name, wraps each argument in a SingleChannelCallParameter tagged with its
 * declared type, calls CallMethod with the service interface type and an operation name, and casts
 * the returned object to the expected BusinessResult. Overloads share one C# name for BeforeCall
 * and AfterCall but send distinct operation names, built from suffixes such as Contexte or Masque.
 * Failures go to OnExceptionCall, which decides whether the attempt is repeated, and AfterCall
 * runs once when the call finally returns or throws.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
	/// <summary>
	/// Service de gestion de paramétrage de compta collaboratif.
	/// </summary>
	public class IPrefComptaCollaboratifService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService
	{
		/// <summary>
		/// Hands the caller, service provider and client context to SingleChannelProxyBase
		/// unchanged. The proxy keeps no state of its own, so every method relies on what the base
		/// holds for BeforeCall, CallMethod, OnExceptionCall and AfterCall.
		/// </summary>
		public IPrefComptaCollaboratifService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Charger l'aggregat des préférences valeurs de paramétrage de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept)
		{
			// BeforeCall sits before the RETRY label, so it runs once per public call even when
			// the remote call is repeated.
			BeforeCall("ChargerAggregatPreferenceValeur");
			// Counts the retries already made: 0 on the first attempt, 1 after one retry, and so
			// on. This is the value OnExceptionCall receives when it decides whether to try again.
			int __iteration = 0;
			// The outer try/finally pairs AfterCall with BeforeCall on every exit path: a normal
			// return, a rethrow, or an exception raised by OnExceptionCall itself.
			try
			{//operation invariant
				// Jumping back here rebuilds the parameter wrappers and repeats the whole remote
				// call, not only the step that failed.
				RETRY:
				try
				{//operation invariant
					// Each argument is wrapped with its declared type, not its runtime type, so
					// the channel still gets a type when the value is null. Every parameter in
					// this proxy uses the modifier None.
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __contexte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// idConcept is a value type and can never be null; Guid.Empty
									// is forwarded as is, because the proxy makes no check on it.
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// The operation name ChargerAggregatPreferenceValeurContexte
									// differs from the C# name, which keeps this two-argument
									// overload apart from the one taking idMasque. The array order
									// is contexte, then idConcept. The cast sits inside the try,
									// so a result of an unexpected type raises an
									// InvalidCastException that is handled like any other failure.
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "ChargerAggregatPreferenceValeurContexte", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexte, __idConcept } );
}
				catch (global::System.Exception _ex)
				{
					// When OnExceptionCall returns true, the counter is bumped and the call
					// restarts at RETRY; otherwise the bare throw rethrows the original exception
					// with its stack trace. Example: two failures followed by a success pass 0 and
					// then 1 to OnExceptionCall, and the result of the third attempt is returned.
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				// Passes the same name that was given to BeforeCall, not the operation name sent
				// to CallMethod.
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Charger l'aggregat des préférences valeurs de paramétrage de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<global::System.Int32> idMasque)
		{
			BeforeCall("ChargerAggregatPreferenceValeur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __contexte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// idMasque is wrapped with the type Nullable<Int32>. A null
									// mask is forwarded as a value; the proxy does not reject it
									// and does not switch to the overload without a mask.
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idMasque = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(global::System.Nullable<global::System.Int32>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// Sends ChargerAggregatPreferenceValeurContexteMasque with
									// three parameters in signature order. Both aggregate
									// overloads return the same type, so they differ only in the
									// operation name and the extra idMasque parameter.
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "ChargerAggregatPreferenceValeurContexteMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexte, __idConcept, __idMasque } );
}
				catch (global::System.Exception _ex)
				{
					// Uses the same retry rule as the overload without a mask. __iteration starts
					// again at 0 on each public call, so retry counts are never carried from one
					// call to the next.
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Charger une synthèse de paramétrage de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// This overload sends only idConcept, with no preference context and no mask.
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// Here the operation name is ChargerSynthesePreferenceValeur
									// with no suffix, the same as the C# name; the other three
									// synthesis overloads add Masque, Contexte or ContexteMasque.
									// The result is a single CO_PrefComptaCollaboratif inside
									// BusinessResult, not the AggregatPreferenceValeur returned by
									// the aggregate methods.
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "ChargerSynthesePreferenceValeur", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __idConcept } );
}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				// All four synthesis overloads report ChargerSynthesePreferenceValeur to
				// BeforeCall and AfterCall, so those hooks cannot tell them apart by name.
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Charger une synthèse de paramétrage de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::System.Guid idConcept, global::System.Nullable<global::System.Int32> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idMasque = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(global::System.Nullable<global::System.Int32>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// Maps to ChargerSynthesePreferenceValeurMasque, sending
									// idConcept and then idMasque, still without a context.
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "ChargerSynthesePreferenceValeurMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __idConcept, __idMasque } );
}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Charger une synthèse de paramétrage de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __contexte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// Maps to ChargerSynthesePreferenceValeurContexte, with
									// contexte placed before idConcept as in the aggregate
									// overloads.
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "ChargerSynthesePreferenceValeurContexte", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexte, __idConcept } );
}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Charger une synthèse de paramétrage de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<global::System.Int32> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __contexte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idMasque = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(global::System.Nullable<global::System.Int32>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// Maps to ChargerSynthesePreferenceValeurContexteMasque, the
									// same suffix the three-argument aggregate overload uses. The
									// parameters go in the order contexte, idConcept, idMasque.
									return (global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "ChargerSynthesePreferenceValeurContexteMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexte, __idConcept, __idMasque } );
}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Enregistrer une valeur de préférence de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __contexte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// The entity to save is wrapped with its declared type
									// CO_PrefComptaCollaboratif; the proxy sends it without any
									// null check.
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __entite = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// Sent as EnregistrerPreferenceValeur with no Contexte suffix
									// even though a context is passed. The result is the
									// non-generic BusinessResult.
									return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "EnregistrerPreferenceValeur", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexte, __idConcept, __entite } );
}
				catch (global::System.Exception _ex)
				{
					// A true result from OnExceptionCall repeats the save, resending the same
					// contexte, idConcept and entite references.
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Enregistrer une valeur de préférence de compta collaboratif.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<global::System.Int32> idMasque, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __contexte = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idConcept = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// idMasque goes between idConcept and entite, matching the C#
									// signature.
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __idMasque = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(global::System.Nullable<global::System.Int32>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									global::Lanlavik.ServiceModel.SingleChannelCallParameter __entite = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.CO_PrefComptaCollaboratif), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// Sent as EnregistrerPreferenceValeurMasque with four
									// parameters; the entity stays last.
									return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "EnregistrerPreferenceValeurMasque", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexte, __idConcept, __idMasque, __entite } );
}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Charger la liste des objets métiers de parametre comptabilité du dossier.
		/// </summary>
		/// <returns>valeur de retour de la méthode proxy</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeParametrageComptaCollaboratif>>> ChargerListePreferenceCompta(global::System.Guid idCategorie)
		{
			BeforeCall("ChargerListePreferenceCompta");
			int __iteration = 0;
			try
			{//operation invariant
				RETRY:
				try
				{//operation invariant
					// Only a category id is sent. Unlike every other method in this proxy, there
					// is no concept id and no context.
					global::Lanlavik.ServiceModel.SingleChannelCallParameter __idCategorie = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
									// The result is a List of PreferenceCompta typed by
									// TypeParametrageComptaCollaboratif, wrapped in
									// BusinessResult. The operation name equals the C# name.
									return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeParametrageComptaCollaboratif>>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences.IPrefComptaCollaboratifService), "ChargerListePreferenceCompta", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { __idCategorie } );
}
				catch (global::System.Exception _ex)
				{
					if (OnExceptionCall(_ex, __iteration) == true) { ++__iteration; goto RETRY; } else throw;
				}
			}
			finally
			{
				// As in the other methods, AfterCall runs once here, after any retries, with the
				// C# method name.
				AfterCall("ChargerListePreferenceCompta");
			}
		}
	}
}
