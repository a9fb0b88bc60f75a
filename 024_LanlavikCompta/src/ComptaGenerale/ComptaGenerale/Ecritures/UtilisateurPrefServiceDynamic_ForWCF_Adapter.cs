/*
 * Exposes the user-preference operations of IUtilisateurPrefService by forwarding each one to the
 * remote contract that the ServiceProxyBase base class holds as InnerInterface. Every method runs
 * the same sequence. It calls BeforeCall with the operation name, then loops on the inner call
 * with the arguments untouched, then calls AfterCall with the same name from a finally block. When
 * the inner call throws, the base class's OnExceptionCall uses the exception and the attempt count
 * to decide whether to retry or let the exception propagate. The adapter keeps no state of its
 * own.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// The generic argument to ServiceProxyBase sets which contract InnerInterface exposes. Each
	/// public method here maps onto one method of that contract with the same parameters and return
	/// type.
	/// </summary>
	public class UtilisateurPrefServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IUtilisateurPrefServiceDynamic_ForWCF>, IUtilisateurPrefService
	{
		/// <summary>
		/// Passes all four arguments to the base constructor unchanged and does nothing else, so
		/// endpoint, configuration file and client context are handled entirely by
		/// ServiceProxyBase.
		/// </summary>
		public UtilisateurPrefServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

		/// <summary>
		/// Loads the list of CO_PrefUtilisateur entries and returns the BusinessResult from the
		/// inner call as received, with no check made here.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerToutesPreferencesUtilisateur()
		{
			// Debut Generation
			this.BeforeCall("ChargerToutesPreferencesUtilisateur");
			// Counts failed attempts and is passed to OnExceptionCall. It reads 0 on the first
			// failure, so a call that fails twice and then succeeds shows OnExceptionCall the
			// values 0 and 1 before the third attempt returns.
			int currentTry = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> returnObject;
			// The outer try makes AfterCall run whether the loop ends by break or by a rethrown
			// exception. BeforeCall sits before this try, so an exception from BeforeCall itself
			// skips AfterCall.
			try
			{
				// The loop has no limit of its own. It ends only when the inner call returns or
				// when OnExceptionCall answers false, so any cap on retries comes from
				// OnExceptionCall.
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerToutesPreferencesUtilisateur();
						// Breaking out here is the only path to the return statement, which is why
						// returnObject needs no initial value.
						break;
					}
					catch(System.Exception exception)
					{
						// A true answer counts the failure and repeats the inner call with the
						// same arguments. A false answer uses a bare throw, which rethrows the
						// original exception with its stack trace intact.
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs after success and after a rethrow alike, with the name already given to
				// BeforeCall, so the two hooks pair up for every call that got past BeforeCall.
				this.AfterCall("ChargerToutesPreferencesUtilisateur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Same call pattern, for the list of PrefEcritureUtilisateurMigrationLive entries; only
		/// the operation name and the inner method differ.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive>> ChargerToutesPreferencesEcritureUtilisateur()
		{
			// Debut Generation
			this.BeforeCall("ChargerToutesPreferencesEcritureUtilisateur");
			int currentTry = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive>> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerToutesPreferencesEcritureUtilisateur();
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerToutesPreferencesEcritureUtilisateur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Same pattern, returning CO_PrefReleveBancaire entries. The string given to the hooks
		/// matches the method name, which is what lets the hooks tell operations apart.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire>> ChargerToutesPreferencesReleveBancaire()
		{
			// Debut Generation
			this.BeforeCall("ChargerToutesPreferencesReleveBancaire");
			int currentTry = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire>> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerToutesPreferencesReleveBancaire();
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerToutesPreferencesReleveBancaire");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Saves a CO_PrefUtilisateur for domaineId. A retry after a failure resends the same
		/// object reference and the same domain id.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferencesUtilisateur(Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur prefUtilisateur, int domaineId)
		{
			// Debut Generation
			this.BeforeCall("EnregistrerPreferencesUtilisateur");
			int currentTry = 0;
			BusinessResult returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.EnregistrerPreferencesUtilisateur(prefUtilisateur, domaineId);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferencesUtilisateur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Saves one PrefEcritureUtilisateurMigrationLive for domaineId through the same loop. The
		/// non-generic BusinessResult carries no data back.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferencesEcritureUtilisateur(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive prefEcriUtilisateur, int domaineId)
		{
			// Debut Generation
			this.BeforeCall("EnregistrerPreferencesEcritureUtilisateur");
			int currentTry = 0;
			BusinessResult returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.EnregistrerPreferencesEcritureUtilisateur(prefEcriUtilisateur, domaineId);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferencesEcritureUtilisateur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Saves a CO_PrefReleveBancaire for domaineId. As with the other save methods, a retry
		/// sends the whole save again.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferencesReleveBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire prefReleveBancaire, int domaineId)
		{
			// Debut Generation
			this.BeforeCall("EnregistrerPreferencesReleveBancaire");
			int currentTry = 0;
			BusinessResult returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.EnregistrerPreferencesReleveBancaire(prefReleveBancaire, domaineId);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferencesReleveBancaire");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Both ChargerAggregatPreferenceValeur overloads pass the same string to BeforeCall and
		/// AfterCall, so those hooks cannot tell them apart. This one calls the two-argument inner
		/// version.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
		{
			// Debut Generation
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			int currentTry = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Adds idMasque, a nullable int forwarded as is, null included. The C# compiler picks
		/// between this overload and the previous one from the arguments at the call site.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			// Debut Generation
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			int currentTry = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// First of four ChargerSynthesePreferenceValeur overloads, all reporting the same name to
		/// the hooks. This one takes only the concept Guid and returns a single CO_PrefUtilisateur.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept)
		{
			// Debut Generation
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int currentTry = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Takes the concept Guid plus the mask id. A null idMasque reaches the inner call
		/// unchanged rather than being replaced by a default here.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
		{
			// Debut Generation
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int currentTry = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Forwards the ContextePreference and the concept Guid, in that order, to the matching
		/// inner overload.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
		{
			// Debut Generation
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int currentTry = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// None of the other three overloads route through this fullest one; each forwards straight
		/// to its own inner counterpart.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			// Debut Generation
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int currentTry = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Saves entite under the given context and concept. Both EnregistrerPreferenceValeur
		/// overloads report the same name to the hooks.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur entite)
		{
			// Debut Generation
			this.BeforeCall("EnregistrerPreferenceValeur");
			int currentTry = 0;
			BusinessResult returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Places idMasque between idConcept and entite, the same order the inner call receives
		/// them in, and forwards null unchanged.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur entite)
		{
			// Debut Generation
			this.BeforeCall("EnregistrerPreferenceValeur");
			int currentTry = 0;
			BusinessResult returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
			return returnObject;
			// Fin Generation
		}

		/// <summary>
		/// Returns PreferenceCompta items built on PrefUtilisateur rather than CO_PrefUtilisateur,
		/// for the category Guid passed on unchanged.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.PrefUtilisateur>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			// Debut Generation
			this.BeforeCall("ChargerListePreferenceCompta");
			int currentTry = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.PrefUtilisateur>>> returnObject;
			try
			{
				while (true)
				{
					try
					{
						returnObject = this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
						break;
					}
					catch(System.Exception exception)
					{
						if (this.OnExceptionCall(exception, currentTry))
							currentTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				// No method shares a helper for this pattern, so any change to the hook and retry
				// sequence has to be repeated in every method of the class.
				this.AfterCall("ChargerListePreferenceCompta");
			}
			return returnObject;
			// Fin Generation
		}
	}
}
