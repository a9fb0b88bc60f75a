/*
 * Sends each operation of IHarmonisationDossierService to a remote service through the
 * single-channel call machinery inherited from SingleChannelProxyBase, which the constructor
 * receives as a caller, a service provider and a client context. Every method follows the same
 * sequence: BeforeCall, then a loop of CallMethod attempts, then AfterCall in a finally block. On
 * failure, OnExceptionCall decides whether to retry, and a per-call counter tracks the retries.
 * Each argument is wrapped in a SingleChannelCallParameter with its declared type, in signature
 * order, and the untyped result is cast back to the interface's return type. The only state kept
 * between calls is whatever the base class holds.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// Classe Proxy ServiceContract
	/// </summary>
	public class IHarmonisationDossierService_Proxy: Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService 
	{
	   #region Constructeurs itg

		/// <summary>
		/// Crée une nouvelle instance de la classe Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService_Proxy.
		/// </summary>
		public IHarmonisationDossierService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			:base(caller, serviceProvider, clientContext)
		{
		}
		#endregion

		/// <summary>
		/// Méthode EstScenarioJoueSurDossier
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstScenarioJoueSurDossier(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode)
		{
			// The same literal operation name is used here, in CallMethod and in AfterCall. These
			// strings are not derived from the method, so renaming the method means editing all
			// three. BeforeCall sits outside the try, so if it throws, AfterCall is never reached
			// for this call.
			base.BeforeCall("EstScenarioJoueSurDossier");
			// Counts the failed attempts that OnExceptionCall has already accepted for retry. It
			// is local to this call, so concurrent or later calls each start again from zero, and
			// the first failure is reported with 0.
			int nbTrys = 0;
			// A single try/finally covers every attempt, so the after-hook fires once per public
			// call rather than once per retry.
			try
			{
				// This loop has no exit condition of its own. It ends only when CallMethod returns
				// or an exception is rethrown, so the number of attempts is bounded only by what
				// OnExceptionCall decides.
				while(true)
				{
					// The inner try is scoped to a single attempt, so a caught failure can loop
					// back for a retry without leaving the outer finally.
					try
					{
						// CallMethod receives the contract interface type, the operation name, and
						// one parameter per argument, in the same order as the signature. Each
						// parameter carries its declared type explicitly, so a null scenarioCode
						// still travels as a string. If the returned object cannot be cast to
						// BusinessResult<bool>, the InvalidCastException is raised inside this try
						// and goes through OnExceptionCall like any remote failure. A null return
						// passes the cast.
						return (Lanlavik.Data.BusinessResult<bool>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "EstScenarioJoueSurDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// For example, if OnExceptionCall answers true, true, then false,
						// CallMethod runs three times, OnExceptionCall sees the counts 0, 1 and 2,
						// and the third exception propagates. The bare throw keeps that
						// exception's original stack trace.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Runs exactly once, whether the call returned a result or the last exception
				// escaped, and after every retry has finished.
				base.AfterCall("EstScenarioJoueSurDossier");
			}
		}

		/// <summary>
		/// Méthode PreparerHarmonisationDossier
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult PreparerHarmonisationDossier(System.Guid dossierId, bool verifierEcrituresValidees, bool verifierVisas)
		{
			// Uses the same hook, retry and finally sequence as EstScenarioJoueSurDossier, keyed
			// by this operation's own name.
			base.BeforeCall("PreparerHarmonisationDossier");
			// A fresh counter for this call; retries of other operations do not affect it.
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Both flags are sent as bool parameters after dossierId, in signature
						// order. The result is the non-generic BusinessResult, so the cast expects
						// no payload type.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "PreparerHarmonisationDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(verifierEcrituresValidees, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(verifierVisas, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// True means another attempt is made with the counter one higher; false
						// rethrows the current exception unchanged.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Reached on both the return path and the rethrow path.
				base.AfterCall("PreparerHarmonisationDossier");
			}
		}

		/// <summary>
		/// Méthode PreparerDemandeAutorisationGC
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.CodeValeurTauxTVA>> PreparerDemandeAutorisationGC(System.Guid dossierId, System.Collections.Generic.List<CorrespondanceTVA> listeCorrespondanceTva)
		{
			// Like the others, BeforeCall runs before any attempt and is not retried itself.
			base.BeforeCall("PreparerDemandeAutorisationGC");
			// Only exceptions that OnExceptionCall accepts increase this count; a successful first
			// attempt leaves it at 0.
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// The list is passed as a single parameter whose declared type is
						// List<CorrespondanceTVA>. The same list object is handed to CallMethod on
						// every retry. The result is cast to a BusinessResult wrapping a list of
						// CodeValeurTauxTVA, so any other runtime type is handled as a failed
						// attempt.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.CodeValeurTauxTVA>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "PreparerDemandeAutorisationGC", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCorrespondanceTva, typeof(System.Collections.Generic.List<CorrespondanceTVA>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// Makes the same retry-or-rethrow decision as the other operations, with
						// nbTrys reporting how many retries came before.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Closes the bracket opened by BeforeCall for this operation name.
				base.AfterCall("PreparerDemandeAutorisationGC");
			}
		}

		/// <summary>
		/// Méthode PreparerHarmonisationComptesGC
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult PreparerHarmonisationComptesGC(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesGc)
		{
			// Marks the start of the operation; if this throws, no attempt is made and no
			// after-hook runs.
			base.BeforeCall("PreparerHarmonisationComptesGC");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// dossierId and the string list are sent in signature order, with the list
						// declared as List<string>, so even a null list keeps its type. No payload
						// is expected back beyond the non-generic result.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "PreparerHarmonisationComptesGC", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(listeComptesGc, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// With a counter of 0 on the first failure, an OnExceptionCall that allows
						// n retries produces at most n + 1 attempts.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Runs once per call, after the last attempt.
				base.AfterCall("PreparerHarmonisationComptesGC");
			}
		}

		/// <summary>
		/// Méthode HarmoniserActivites
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceActivites>> HarmoniserActivites(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
		{
			// This and the next three Harmoniser operations share one argument shape: the four
			// scenario identifiers used by EstScenarioJoueSurDossier, in the same order, followed
			// by rapportTraitementId.
			base.BeforeCall("HarmoniserActivites");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Six parameters are sent in signature order, with rapportTraitementId
						// last. The result is cast to a BusinessResult holding a
						// ResultatHarmonisation of CorrespondanceActivites.
						return (Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceActivites>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "HarmoniserActivites", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// A false answer rethrows from inside the loop; the outer finally still
						// runs before the exception reaches the caller.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Matches the BeforeCall name for HarmoniserActivites.
				base.AfterCall("HarmoniserActivites");
			}
		}

		/// <summary>
		/// Méthode HarmoniserQuantites
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceQuantites>> HarmoniserQuantites(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
		{
			// Opens the hook bracket for HarmoniserQuantites.
			base.BeforeCall("HarmoniserQuantites");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Argument order is identical to HarmoniserActivites; only the operation
						// name and the result type argument CorrespondanceQuantites differ.
						return (Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceQuantites>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "HarmoniserQuantites", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// Retries repeat the exact same parameter list, since the parameter
						// objects are rebuilt from the same local arguments on each pass.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Runs once for HarmoniserQuantites, however many attempts were made.
				base.AfterCall("HarmoniserQuantites");
			}
		}

		/// <summary>
		/// Méthode HarmoniserComptes
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceComptes>> HarmoniserComptes(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
		{
			// Opens the hook bracket for HarmoniserComptes.
			base.BeforeCall("HarmoniserComptes");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Same six-argument layout; the result is expected as a
						// ResultatHarmonisation of CorrespondanceComptes, the element type that
						// HarmoniserComptesBalanceSituation takes back as its list argument.
						return (Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceComptes>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "HarmoniserComptes", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// A success on a retried attempt returns normally, so the caller never
						// sees the exceptions that came before it.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Closes the bracket for HarmoniserComptes.
				base.AfterCall("HarmoniserComptes");
			}
		}

		/// <summary>
		/// Méthode HarmoniserJournaux
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceJournaux>> HarmoniserJournaux(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
		{
			// Opens the hook bracket for HarmoniserJournaux.
			base.BeforeCall("HarmoniserJournaux");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Same six-argument layout, cast to a ResultatHarmonisation of
						// CorrespondanceJournaux.
						return (Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceJournaux>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "HarmoniserJournaux", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// nbTrys increases only after OnExceptionCall returns true, so it never
						// counts the successful attempt.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Closes the bracket for HarmoniserJournaux.
				base.AfterCall("HarmoniserJournaux");
			}
		}

		/// <summary>
		/// Méthode HarmoniserTVA
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceTVA>> HarmoniserTVA(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
		{
			// Opens the hook bracket for HarmoniserTVA.
			base.BeforeCall("HarmoniserTVA");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Same six-argument layout, cast to a ResultatHarmonisation of
						// CorrespondanceTVA, the same element type that
						// PreparerDemandeAutorisationGC accepts as its list argument.
						return (Lanlavik.Data.BusinessResult<ResultatHarmonisation<CorrespondanceTVA>>)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "HarmoniserTVA", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// Makes the same retry decision as every other operation in this proxy.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Closes the bracket for HarmoniserTVA.
				base.AfterCall("HarmoniserTVA");
			}
		}

		/// <summary>
		/// Méthode HarmoniserComptesBalanceSituation
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult HarmoniserComptesBalanceSituation(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId, System.Collections.Generic.List<CorrespondanceComptes> listeCorrespondanceNonTraitee)
		{
			// Opens the hook bracket for HarmoniserComptesBalanceSituation.
			base.BeforeCall("HarmoniserComptesBalanceSituation");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Seven parameters are sent: the six used by HarmoniserComptes, then the
						// list of CorrespondanceComptes, declared with its generic list type. Only
						// a non-generic BusinessResult comes back.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "HarmoniserComptesBalanceSituation", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCorrespondanceNonTraitee, typeof(System.Collections.Generic.List<CorrespondanceComptes>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// The list argument is not rebuilt between attempts, so each retry sends
						// the same list instance.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Closes the bracket for HarmoniserComptesBalanceSituation.
				base.AfterCall("HarmoniserComptesBalanceSituation");
			}
		}

		/// <summary>
		/// Méthode HarmoniserActivitesBalanceSituation
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult HarmoniserActivitesBalanceSituation(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId, System.Collections.Generic.List<CorrespondanceActivites> listeCorrespondanceNonTraitee)
		{
			// Opens the hook bracket for HarmoniserActivitesBalanceSituation.
			base.BeforeCall("HarmoniserActivitesBalanceSituation");
			int nbTrys = 0;
			try
			{
				while(true)
				{
					try
					{
						// Mirrors HarmoniserComptesBalanceSituation with a list of
						// CorrespondanceActivites, the element type returned inside
						// HarmoniserActivites' result.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService), "HarmoniserActivitesBalanceSituation", new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDomaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioDossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioPerimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(scenarioCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None), new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCorrespondanceNonTraitee, typeof(System.Collections.Generic.List<CorrespondanceActivites>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None));
					}
					catch (System.Exception ex)
					{
						// A rethrow here leaves through the outer finally, like every other
						// failure path in this proxy.
						if (this.OnExceptionCall(ex, nbTrys))
							 nbTrys ++;
						else
							 throw;
					}
				}
				
			}
			finally
			{
				// Closes the bracket for HarmoniserActivitesBalanceSituation, once per call.
				base.AfterCall("HarmoniserActivitesBalanceSituation");
			}
		}
	}
}
