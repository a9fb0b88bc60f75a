using System;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	/// <summary>
	/// Each public method wraps one operation of IExerciceService in the same shape: BeforeCall, a
	/// retry loop around CallMethod, then AfterCall in a finally. The methods are virtual so a
	/// subclass can replace a single operation. DebuggerStepThrough makes the debugger step over
	/// these bodies rather than into them. For binary serialization of this type to succeed,
	/// SingleChannelProxyBase must also be marked serializable.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.ServiceModel.Designer", "1.2.1.0"),
    global::System.Diagnostics.DebuggerStepThroughAttribute(),
    global::System.SerializableAttribute()]
	public class IExerciceService_Proxy
		: SingleChannelProxyBase, IExerciceService
	{
		/// <summary>
		/// The proxy has no state of its own. caller, serviceProvider and clientContext go straight
		/// to SingleChannelProxyBase, which makes the channel calls and the retry decisions.
		/// </summary>
		public IExerciceService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
             :
				base(caller, serviceProvider, clientContext)
		{
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerListeExercice"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <returns>Retourne la liste des exercices existants </returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> ChargerListeExercice(global::System.Guid dossierId)
		{
			// BeforeCall is outside the try, so if it throws, AfterCall is not run. Once
			// BeforeCall has returned, AfterCall runs exactly once for this public call, after the
			// last attempt, whether that attempt returned or threw. Retries do not call BeforeCall
			// or AfterCall again.
			BeforeCall("ChargerListeExercice");
			try
			{
				// retryCount counts retries, not attempts. It is 0 while the first attempt runs
				// and is only raised after OnExceptionCall allows another try.
				int retryCount = 0;
				// The loop ends only through the return on success or through the rethrow. There
				// is no other exit.
				while (true)
				{
					try
					{
						// The parameter is built inside the inner try, so each attempt wraps the
						// value again. Any exception raised while building it is handed to
						// OnExceptionCall like a call failure.
						// SingleChannelCallParameterModifier.None is used for every parameter in
						// this class, so no value comes back through a parameter; results only
						// arrive in the returned BusinessResult.
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						// The string given to CallMethod is "ChargerListeExercice1", not the
						// method name. The two ChargerListeExercice overloads are told apart on
						// the channel only by this suffix, while BeforeCall and AfterCall get the
						// plain name for both. Keep "1" paired with this one-Guid array. The cast
						// also sits inside the try, so a reply that is not this BusinessResult
						// type raises InvalidCastException, which reaches OnExceptionCall like any
						// other failure and may be retried.
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>>)(CallMethod(typeof(IExerciceService), "ChargerListeExercice1", new SingleChannelCallParameter[] {dossierIdParameter})));
					}
					catch (Exception ex)
					{
						// OnExceptionCall receives the exception and the number of retries made so
						// far, and decides. True loops back for a fresh attempt; false rethrows.
						// The loop has no limit of its own, so any cap on attempts has to come
						// from the base class through retryCount. Example: three failures then a
						// success means OnExceptionCall sees 0, 1 and 2, and the fourth attempt
						// returns.
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace, unlike throw ex. The caller sees the last failure, not the
							// earlier ones that were retried.
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerListeExerciceOuvert"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <returns>Retourne la liste des exercices ouverts du dossier</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> ChargerListeExerciceOuvert(global::System.Guid dossierId)
		{
			// This follows the same retry pattern as ChargerListeExercice. Here the wire name
			// equals the method name, with no suffix.
			BeforeCall("ChargerListeExerciceOuvert");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>>)(CallMethod(typeof(IExerciceService), "ChargerListeExerciceOuvert", new SingleChannelCallParameter[] {dossierIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeExerciceOuvert");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerListeExercice"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="domaineId">Domaine courant</param>
		/// <returns>Retourne la liste des exercices existants </returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> ChargerListeExercice(global::System.Guid dossierId, int domaineId)
		{
			// This label is the same as in the one-parameter overload. Only the CallMethod string
			// below differs between the two.
			BeforeCall("ChargerListeExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter domaineIdParameter = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						// "ChargerListeExercice2" is the wire name for the (dossierId, domaineId)
						// overload. The suffix is the only thing that separates it from the
						// one-parameter call above, since both share the label
						// "ChargerListeExercice" in BeforeCall and AfterCall. Keep this suffix,
						// the two-element array and its order together.
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>>)(CallMethod(typeof(IExerciceService), "ChargerListeExercice2", new SingleChannelCallParameter[] {dossierIdParameter, domaineIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerExerciceParCode"
		/// </summary>
		/// <param name="domaineId">Domaine de l'utilisateur courant</param>
		/// <param name="dossierId">Dossier choisi</param>
		/// <param name="codeExercice">Code exercice interne</param>
		/// <returns>Retourne l'exercice correspondant. Null s'il n'existe pas</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ChargerExerciceParCode(int domaineId, global::System.Guid dossierId, int codeExercice)
		{
			// All three values are value types, so nothing can be null here. A codeExercice with
			// no match is reported through the BusinessResult, not by an exception from this
			// proxy.
			BeforeCall("ChargerExerciceParCode");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter domaineIdParameter = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeExerciceParameter = new SingleChannelCallParameter(codeExercice, typeof(int), SingleChannelCallParameterModifier.None);
						// domaineId comes first here, unlike the two-argument ChargerListeExercice
						// where dossierId leads. The array follows this method's own signature,
						// and the channel gets the values in that order.
						return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "ChargerExerciceParCode", new SingleChannelCallParameter[] {domaineIdParameter, dossierIdParameter, codeExerciceParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerExerciceParCode");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerIntervalleDateExoOuvertParDossier"
		/// </summary>
		/// <param name="listeDossierId">liste des dossiers</param>
		/// <returns>Retourne un dictionnaire dont la clé est le dossier et la valeur est un intervalle de dates</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Lanlavik.Compta.Common.IntervalleDate>> ChargerIntervalleDateExoOuvertParDossier(global::System.Collections.Generic.List<System.Guid> listeDossierId)
		{
			// listeDossierId is passed as is; a null or empty list reaches the service unchanged.
			// The same list reference is wrapped again on each attempt.
			BeforeCall("ChargerIntervalleDateExoOuvertParDossier");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter listeDossierIdParameter = new SingleChannelCallParameter(listeDossierId, typeof(global::System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Lanlavik.Compta.Common.IntervalleDate>>)(CallMethod(typeof(IExerciceService), "ChargerIntervalleDateExoOuvertParDossier", new SingleChannelCallParameter[] {listeDossierIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerIntervalleDateExoOuvertParDossier");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerConsultationExercices"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="donnerInfosNbMvtEcr">indique s'il faut établir l'etat des exercices à zéro EcritureRef</param>
		/// <param name="donnerInfosVisa">pas utilisé, on informe là pour la future utilisation de visa mvtEcr comptable</param>
		/// <returns>Retourne la liste des exercices existants </returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercice>> ChargerConsultationExercices(global::System.Guid dossierId, bool donnerInfosNbMvtEcr, bool donnerInfosVisa)
		{
			// Both flags are always sent, including donnerInfosVisa, so callers must give it a
			// value even though the service does not act on it.
			BeforeCall("ChargerConsultationExercices");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The local names infosNbMvtEcrParameter and infosVisaMvtEcrParameter
						// differ from the arguments. Only the position in the array counts:
						// dossierId, then donnerInfosNbMvtEcr, then donnerInfosVisa.
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosNbMvtEcrParameter = new SingleChannelCallParameter(donnerInfosNbMvtEcr, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosVisaMvtEcrParameter = new SingleChannelCallParameter(donnerInfosVisa, typeof(bool), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercice>>)(CallMethod(typeof(IExerciceService), "ChargerConsultationExercices", new SingleChannelCallParameter[] {dossierIdParameter, infosNbMvtEcrParameter, infosVisaMvtEcrParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerConsultationExercices");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExercicesCorrespondantAuxPeriodesBalanceBase"
		/// </summary>
		/// <remarks>
		/// Pour rappel la PeriodeBalanceBase est composée ainsi:
		/// DonneeInitiale : exercice référence de la balance
		/// AnneeConcernee : exercice référence de la balance
		/// Troncature : ThaliesTruncValue de la balance
		/// ValeurReference : ThaliesValeurRef de la balance
		/// Type : TypePeriodeBalance de la balance
		/// PeriodeBalanceBase : PiucalBase de la balance
		/// PeriodeBalanceBaseEnlevee : détail de la période de balance base dont l'exercice référence a été enlevé
		/// </remarks>
		/// <param name="dossierId">dossier concerné par la balance</param>
		/// <param name="periodesbase">Périodes des balances base</param>
		/// <returns>une liste d'exercice correspondant</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> DonnerExercicesCorrespondantAuxPeriodesBalanceBase(global::System.Guid dossierId, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.PeriodeBalanceBase> periodesbase)
		{
			// periodesbase is sent as given, null or empty included. The same list reference is
			// wrapped again on each attempt.
			BeforeCall("DonnerExercicesCorrespondantAuxPeriodesBalanceBase");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter periodesbaseParameter = new SingleChannelCallParameter(periodesbase, typeof(global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.PeriodeBalanceBase>), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>>)(CallMethod(typeof(IExerciceService), "DonnerExercicesCorrespondantAuxPeriodesBalanceBase", new SingleChannelCallParameter[] {dossierIdParameter, periodesbaseParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExercicesCorrespondantAuxPeriodesBalanceBase");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExercicesCorrespondantAuxGuidsExercices"
		/// </summary>
		/// <param name="dossierId">dossier concerné </param>
		/// <param name="exercicesId">Guid exercices provenant de périodes concernées</param>
		/// <returns>une liste d'exercice correspondant</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> DonnerExercicesCorrespondantAuxGuidsExercices(global::System.Guid dossierId, global::System.Collections.Generic.List<System.Guid> exercicesId)
		{
			// exercicesId is sent as given; duplicates and Guid.Empty are not filtered here.
			BeforeCall("DonnerExercicesCorrespondantAuxGuidsExercices");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exercicesIdParameter = new SingleChannelCallParameter(exercicesId, typeof(global::System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>>)(CallMethod(typeof(IExerciceService), "DonnerExercicesCorrespondantAuxGuidsExercices", new SingleChannelCallParameter[] {dossierIdParameter, exercicesIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExercicesCorrespondantAuxGuidsExercices");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExerciceEntre2Dates"
		/// </summary>
		/// <remarks>
		/// Retourne tous les exercices associés au dossier dont l'intevalle de dates est en dehors
		/// de la période de balance
		/// </remarks>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="dateDebut">date de début de la balance</param>
		/// <param name="dateFin">date de fin de la balance</param>
		/// <returns>liste des exercices correspondant</returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> DonnerExerciceEntre2Dates(global::System.Guid dossierId, global::System.DateTime dateDebut, global::System.DateTime dateFin)
		{
			// Both dates are sent as they are, with no order check between dateDebut and dateFin
			// in this proxy.
			BeforeCall("DonnerExerciceEntre2Dates");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateDebutParameter = new SingleChannelCallParameter(dateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateFinParameter = new SingleChannelCallParameter(dateFin, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>>)(CallMethod(typeof(IExerciceService), "DonnerExerciceEntre2Dates", new SingleChannelCallParameter[] {dossierIdParameter, dateDebutParameter, dateFinParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExerciceEntre2Dates");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExerciceIdDepuisDate"
		/// </summary>
		/// <param name="dossierId">Dossier concerné</param>
		/// <param name="dateExo">Date de recherche</param>
		/// <returns>Retourne le Guid de l'identifiant de l'exercice</returns>
		public virtual global::Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> DonnerExerciceIdDepuisDate(global::System.Guid dossierId, global::System.DateTime dateExo)
		{
			// The result is a Guid?. A null value inside a successful BusinessResult is a separate
			// case from a failed call.
			BeforeCall("DonnerExerciceIdDepuisDate");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateExoParameter = new SingleChannelCallParameter(dateExo, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>>)(CallMethod(typeof(IExerciceService), "DonnerExerciceIdDepuisDate", new SingleChannelCallParameter[] {dossierIdParameter, dateExoParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExerciceIdDepuisDate");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerDernierExerciceOuvert"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <returns>Renvoie le dernier exercice ouvert</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerDernierExerciceOuvert(global::System.Guid dossierId)
		{
			// Only dossierId is sent. Which year counts as the last open one is decided by the
			// service.
			BeforeCall("DonnerDernierExerciceOuvert");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerDernierExerciceOuvert", new SingleChannelCallParameter[] {dossierIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerDernierExerciceOuvert");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerDernierExerciceClos"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <returns>Renvoie le dernier exercice Clos</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerDernierExerciceClos(global::System.Guid dossierId)
		{
			// Same shape as DonnerDernierExerciceOuvert; only the operation name differs.
			BeforeCall("DonnerDernierExerciceClos");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerDernierExerciceClos", new SingleChannelCallParameter[] {dossierIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerDernierExerciceClos");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerPremierExerciceOuvert"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <returns>Renvoie le premier exercice ouvert</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerPremierExerciceOuvert(global::System.Guid dossierId)
		{
			// Same shape as DonnerDernierExerciceOuvert; only the operation name differs.
			BeforeCall("DonnerPremierExerciceOuvert");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerPremierExerciceOuvert", new SingleChannelCallParameter[] {dossierIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerPremierExerciceOuvert");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExerciceParId"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceId">Exercice</param>
		/// <returns>Retourne l'exercice correspond à l'id</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExerciceParId(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// Both ids are Guids and are sent in signature order: dossierId first, then
			// exerciceId.
			BeforeCall("DonnerExerciceParId");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerExerciceParId", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExerciceParId");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExerciceParIdExcept"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceId">Exercice a exclure</param>
		/// <returns>Retourne l'exercice correspondant, sauf l'exercice spécifié</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExerciceParIdExcept(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// exerciceId here names the year to leave out, not the one to return. It is sent in
			// the same position as in DonnerExerciceParId.
			BeforeCall("DonnerExerciceParIdExcept");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerExerciceParIdExcept", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExerciceParIdExcept");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExerciceParCode"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="codeExercice">Code de l'exercice</param>
		/// <returns>Retourne l'exercice correspondant au code de l'exercice spécifié</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExerciceParCode(global::System.Guid dossierId, int codeExercice)
		{
			// This overload has no domaineId, unlike ChargerExerciceParCode. The two are separate
			// operations on the service.
			BeforeCall("DonnerExerciceParCode");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeExerciceParameter = new SingleChannelCallParameter(codeExercice, typeof(int), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerExerciceParCode", new SingleChannelCallParameter[] {dossierIdParameter, codeExerciceParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExerciceParCode");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExerciceParCodeExcept"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="codeExercice">codeExercice exercice a exclure</param>
		/// <returns>Retourne l'exercice correspondant, sauf l'exercice spécifié</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExerciceParCodeExcept(global::System.Guid dossierId, int codeExercice)
		{
			// codeExercice names the year to exclude. It is sent in the same position as in
			// DonnerExerciceParCode.
			BeforeCall("DonnerExerciceParCodeExcept");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeExerciceParameter = new SingleChannelCallParameter(codeExercice, typeof(int), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerExerciceParCodeExcept", new SingleChannelCallParameter[] {dossierIdParameter, codeExerciceParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExerciceParCodeExcept");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerExerciceSuivantActif"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceId">Exercice avant</param>
		/// <returns>Retourne l'exercice suivant actif =&gt; existant</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ChargerExerciceSuivantActif(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// exerciceId is the year before the one wanted. It is sent second, after dossierId.
			BeforeCall("ChargerExerciceSuivantActif");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "ChargerExerciceSuivantActif", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerExerciceSuivantActif");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ObtenirDateDebutLaPlusProcheDepuisDate"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="dateDemandee">dateDemandee</param>
		/// <returns>Retourne la date associée à l'exercice suivant la date demandée. Retourne null si erreur ou pas d'exercice trouvé</returns>
		public virtual global::Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ObtenirDateDebutLaPlusProcheDepuisDate(global::System.Guid dossierId, global::System.DateTime dateDemandee)
		{
			// The result is a DateTime?. Both "no year found" and the service's own errors may
			// come back as null inside the BusinessResult, so check IsOk apart from the value.
			BeforeCall("ObtenirDateDebutLaPlusProcheDepuisDate");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateDemandeeParameter = new SingleChannelCallParameter(dateDemandee, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)(CallMethod(typeof(IExerciceService), "ObtenirDateDebutLaPlusProcheDepuisDate", new SingleChannelCallParameter[] {dossierIdParameter, dateDemandeeParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ObtenirDateDebutLaPlusProcheDepuisDate");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ObtenirDateFinLaPlusProcheDepuisDate"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="dateDemandee">dateDemandee</param>
		/// <returns>Retourne la date de fin associée à l'exercice précédant la date demandée. Retourne null si erreur ou pas d'exercice trouvé</returns>
		public virtual global::Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ObtenirDateFinLaPlusProcheDepuisDate(global::System.Guid dossierId, global::System.DateTime dateDemandee)
		{
			// This mirrors ObtenirDateDebutLaPlusProcheDepuisDate with the same two parameters;
			// only the operation name differs.
			BeforeCall("ObtenirDateFinLaPlusProcheDepuisDate");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateDemandeeParameter = new SingleChannelCallParameter(dateDemandee, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)(CallMethod(typeof(IExerciceService), "ObtenirDateFinLaPlusProcheDepuisDate", new SingleChannelCallParameter[] {dossierIdParameter, dateDemandeeParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ObtenirDateFinLaPlusProcheDepuisDate");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "CreerExercice"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceNId">optionnel : Id de l'exercice dont on cherche à créer le suivant</param>
		/// <param name="dateDebut">Date début de l'exercice</param>
		/// <param name="dateFin">Date fin de l'exercice</param>
		/// <param name="reportValeurs">Type de report de valeur à réaliser entre N et N + 1  : reportBilan ou reportComplet</param>
		/// <param name="codeAlpha">Code alpha de l'exercice.</param>
		/// <returns>Retourne l'exerice créé</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> CreerExercice(global::System.Guid dossierId, System.Nullable<System.Guid> exerciceNId, global::System.DateTime dateDebut, global::System.DateTime dateFin, string codeAlpha, global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeReportValeur reportValeurs)
		{
			// Each retry resends the same dossier, dates, code and report type. This proxy does
			// not compare dateDebut and dateFin; EstPossibleCreerExercice is the separate call
			// that checks a start date.
			BeforeCall("CreerExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						// exerciceNId is a Guid? and may be null when no year N is given. Boxing a
						// null Guid? gives a null reference, so the typeof(Nullable<Guid>)
						// argument is what still tells the channel the declared type.
						// CreerExerciceAnterieur takes a plain Guid instead, so there an id is
						// always sent, Guid.Empty included.
						SingleChannelCallParameter exerciceNIdParameter = new SingleChannelCallParameter(exerciceNId, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateDebutParameter = new SingleChannelCallParameter(dateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateFinParameter = new SingleChannelCallParameter(dateFin, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeAlphaParameter = new SingleChannelCallParameter(codeAlpha, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter reportValeursParameter = new SingleChannelCallParameter(reportValeurs, typeof(global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeReportValeur), SingleChannelCallParameterModifier.None);
						// The array follows the method signature, which puts codeAlpha before
						// reportValeurs. That is not the order of the param tags above. If the
						// signature changes, this array must change with it.
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "CreerExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceNIdParameter, dateDebutParameter, dateFinParameter, codeAlphaParameter, reportValeursParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("CreerExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "CreerExerciceAnterieur"
		/// </summary>
		/// <remarks>
		/// Report des valeurs de N1 vers N non supporté car si ce type de report à été réalisé, alors
		/// c'est qu'il manque des exercices sur le dossier et que N1 n'existe donc pas.
		/// </remarks>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceNId">optionnel : Id de l'exercice dont on cherche à créer le précédent</param>
		/// <param name="dateDebut">Date début de l'exercice</param>
		/// <param name="dateFin">Date fin de l'exercice</param>
		/// <param name="codeAlpha">Code alpha de l'exercice.</param>
		/// <returns>Retourne l'exerice créé</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> CreerExerciceAnterieur(global::System.Guid dossierId, global::System.Guid exerciceNId, global::System.DateTime dateDebut, global::System.DateTime dateFin, string codeAlpha)
		{
			// exerciceNId is a plain Guid here, so an id is always sent. No report type is passed,
			// unlike CreerExercice.
			BeforeCall("CreerExerciceAnterieur");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						// The declared type is typeof(Guid), not Nullable<Guid>, and must match
						// the signature if it changes.
						SingleChannelCallParameter exerciceNIdParameter = new SingleChannelCallParameter(exerciceNId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateDebutParameter = new SingleChannelCallParameter(dateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateFinParameter = new SingleChannelCallParameter(dateFin, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeAlphaParameter = new SingleChannelCallParameter(codeAlpha, typeof(string), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "CreerExerciceAnterieur", new SingleChannelCallParameter[] {dossierIdParameter, exerciceNIdParameter, dateDebutParameter, dateFinParameter, codeAlphaParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("CreerExerciceAnterieur");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "CreerExerciceAnterieurClosArchive"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="dateDebut">Date début de l'exercice</param>
		/// <param name="dateFin">Date fin de l'exercice</param>
		/// <param name="codeAlpha">Code alpha de l'exercice.</param>
		/// <param name="codeInterne">Code interne de l'exercice.</param>
		/// <returns>Retourne l'exercice créé</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> CreerExerciceAnterieurClosArchive(global::System.Guid dossierId, global::System.DateTime dateDebut, global::System.DateTime dateFin, string codeAlpha, int codeInterne)
		{
			// codeInterne is supplied by the caller for this operation, while CreerExercice and
			// CreerExerciceAnterieur take none. The array order is dossierId, dateDebut, dateFin,
			// codeAlpha, codeInterne.
			BeforeCall("CreerExerciceAnterieurClosArchive");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateDebutParameter = new SingleChannelCallParameter(dateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateFinParameter = new SingleChannelCallParameter(dateFin, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeAlphaParameter = new SingleChannelCallParameter(codeAlpha, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeInterneParameter = new SingleChannelCallParameter(codeInterne, typeof(int), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "CreerExerciceAnterieurClosArchive", new SingleChannelCallParameter[] {dossierIdParameter, dateDebutParameter, dateFinParameter, codeAlphaParameter, codeInterneParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("CreerExerciceAnterieurClosArchive");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "EstPossibleCreerExercice"
		/// </summary>
		/// <param name="dossierId">Dossier concerné</param>
		/// <param name="dateDebut">date de début du nouvel exercice</param>
		/// <returns>Résultat de la vérification du chevauchement des dates + Résultat de la validation des identifiants d'exercices</returns>
		public virtual global::Lanlavik.Data.BusinessResult EstPossibleCreerExercice(global::System.Guid dossierId, global::System.DateTime dateDebut)
		{
			// The result is a non-generic BusinessResult, so the verdict is carried only by its
			// success state and messages.
			BeforeCall("EstPossibleCreerExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateDebutParameter = new SingleChannelCallParameter(dateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "EstPossibleCreerExercice", new SingleChannelCallParameter[] {dossierIdParameter, dateDebutParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EstPossibleCreerExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ModifierExerciceParDefaut"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceId">Id de l'exercice modifié</param>
		/// <returns>Retourne un result : Isok + message d'erreur</returns>
		public virtual global::Lanlavik.Data.BusinessResult ModifierExerciceParDefaut(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// This sends only the two ids; any default-year choice is stored by the service.
			BeforeCall("ModifierExerciceParDefaut");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "ModifierExerciceParDefaut", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ModifierExerciceParDefaut");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "MettreAJourEtatExercice"
		/// </summary>
		/// <param name="dossierId">Dossier concerné</param>
		/// <param name="etatExercice">Nouvel etat</param>
		/// <param name="exerciceId">Exercice concerné</param>
		/// <returns></returns>
		public virtual global::Lanlavik.Data.BusinessResult MettreAJourEtatExercice(global::System.Guid dossierId, global::System.Guid exerciceId, global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice etatExercice)
		{
			BeforeCall("MettreAJourEtatExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						// etatExercice goes last, after exerciceId, as in the signature. The param
						// tags list it in the middle.
						SingleChannelCallParameter etatExerciceParameter = new SingleChannelCallParameter(etatExercice, typeof(global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "MettreAJourEtatExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter, etatExerciceParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourEtatExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "MettreAJourEtatExerciceImmos"
		/// </summary>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="exerciceId">exercice concerné</param>
		/// <param name="etatImmos">Nouvel etat immos</param>
		/// <returns></returns>
		public virtual global::Lanlavik.Data.BusinessResult MettreAJourEtatExerciceImmos(global::System.Guid dossierId, global::System.Guid exerciceId, global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice etatImmos)
		{
			BeforeCall("MettreAJourEtatExerciceImmos");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						// etatImmos is typed as EtatExercice, the same enum as the general state.
						// Only the operation name "MettreAJourEtatExerciceImmos" tells the service
						// which state to change.
						SingleChannelCallParameter etatImmosParameter = new SingleChannelCallParameter(etatImmos, typeof(global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "MettreAJourEtatExerciceImmos", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter, etatImmosParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourEtatExerciceImmos");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "MettreAJourEtatExerciceStocks"
		/// </summary>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="exerciceId">exercice concerné</param>
		/// <param name="etatStocks">Nouvel Etat Stock</param>
		public virtual global::Lanlavik.Data.BusinessResult MettreAJourEtatExerciceStocks(global::System.Guid dossierId, global::System.Guid exerciceId, global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice etatStocks)
		{
			BeforeCall("MettreAJourEtatExerciceStocks");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						// Same enum as in MettreAJourEtatExercice. The operation name alone
						// selects the stock state.
						SingleChannelCallParameter etatStocksParameter = new SingleChannelCallParameter(etatStocks, typeof(global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "MettreAJourEtatExerciceStocks", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter, etatStocksParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourEtatExerciceStocks");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ReporterValeurN1"
		/// </summary>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="exerciceNId">exercice concerné</param>
		/// <param name="reportValeurs">type : reportBilan ou reportComplet</param>
		/// <returns>Result, pas d'exception soulevée ou de résultat retourné ok==true</returns>
		public virtual global::Lanlavik.Data.BusinessResult ReporterValeurN1(global::System.Guid dossierId, global::System.Guid exerciceNId, global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeReportValeur reportValeurs)
		{
			// reportValeurs uses the same TypeReportValeur enum as CreerExercice. Each retry sends
			// the same values again.
			BeforeCall("ReporterValeurN1");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceNIdParameter = new SingleChannelCallParameter(exerciceNId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter reportValeursParameter = new SingleChannelCallParameter(reportValeurs, typeof(global::Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeReportValeur), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "ReporterValeurN1", new SingleChannelCallParameter[] {dossierIdParameter, exerciceNIdParameter, reportValeursParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ReporterValeurN1");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ReporterValeurInfosJuridiquesNVersNPlus1"
		/// </summary>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="exerciceNId">exercice concerné</param>
		/// <param name="modeReport">mode report</param>
		/// <returns>Result, pas d'exception soulevée ou de résultat retourné ok==true</returns>
		public virtual global::Lanlavik.Data.BusinessResult ReporterValeurInfosJuridiquesNVersNPlus1(global::System.Guid dossierId, global::System.Guid exerciceNId, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise.ModeReportInfosJuridiques modeReport)
		{
			// modeReport is of type ModeReportInfosJuridiques, from a different namespace than the
			// other enums of this class. It is sent third.
			BeforeCall("ReporterValeurInfosJuridiquesNVersNPlus1");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceNIdParameter = new SingleChannelCallParameter(exerciceNId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter modeReportParameter = new SingleChannelCallParameter(modeReport, typeof(global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise.ModeReportInfosJuridiques), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "ReporterValeurInfosJuridiquesNVersNPlus1", new SingleChannelCallParameter[] {dossierIdParameter, exerciceNIdParameter, modeReportParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ReporterValeurInfosJuridiquesNVersNPlus1");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "EstPossibleModifierDatesExercice"
		/// </summary>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="exerciceModifieId">Id de l'exercice modifié</param>
		/// <returns>Résultat de la vérification du chevauchement des dates</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeInterdictionModifDateExo> EstPossibleModifierDatesExercice(global::System.Guid dossierId, global::System.Guid exerciceModifieId)
		{
			// The result carries a TypeInterdictionModifDateExo value rather than a bool, so
			// callers read the reason from the value.
			BeforeCall("EstPossibleModifierDatesExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceModifieIdParameter = new SingleChannelCallParameter(exerciceModifieId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeInterdictionModifDateExo>)(CallMethod(typeof(IExerciceService), "EstPossibleModifierDatesExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceModifieIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EstPossibleModifierDatesExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "EstPossibleModifierExercice"
		/// </summary>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="exerciceModifieId">Id de l'exercice modifié</param>
		/// <param name="nouvelleDateDebut">nouvelleDateDebut</param>
		/// <param name="nouvelleDateFin">nouvelleDateFin</param>
		/// <param name="nouveauCodeAlpha">nouveauCodeAlpha</param>
		/// <returns>Résultat de la vérification du chevauchement des dates + Résultat de la validation des identifiants d'exercices</returns>
		public virtual global::Lanlavik.Data.BusinessResult<bool> EstPossibleModifierExercice(global::System.Guid dossierId, global::System.Guid exerciceModifieId, global::System.DateTime nouvelleDateDebut, global::System.DateTime nouvelleDateFin, string nouveauCodeAlpha)
		{
			// This takes the same five values, in the same order, as ModifierExercice, so a check
			// and the change that follows can be fed the same arguments.
			BeforeCall("EstPossibleModifierExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceModifieIdParameter = new SingleChannelCallParameter(exerciceModifieId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nouvelleDateDebutParameter = new SingleChannelCallParameter(nouvelleDateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nouvelleDateFinParameter = new SingleChannelCallParameter(nouvelleDateFin, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						// nouveauCodeAlpha may be null; it is wrapped with typeof(string) and sent
						// as is.
						SingleChannelCallParameter nouveauCodeAlphaParameter = new SingleChannelCallParameter(nouveauCodeAlpha, typeof(string), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<bool>)(CallMethod(typeof(IExerciceService), "EstPossibleModifierExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceModifieIdParameter, nouvelleDateDebutParameter, nouvelleDateFinParameter, nouveauCodeAlphaParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EstPossibleModifierExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ModifierExercice"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceModifieId">Id de l'exercice modifié</param>
		/// <param name="nouvelleDateDebut">Nouvelle date debut</param>
		/// <param name="nouvelleDateFin">Nouvelle date fin</param>
		/// <param name="nouveauCodeAlpha">Nouveau code alpha</param>
		/// <returns>Retourne un result : True + message d'erreur</returns>
		public virtual global::Lanlavik.Data.BusinessResult ModifierExercice(global::System.Guid dossierId, global::System.Guid exerciceModifieId, global::System.DateTime nouvelleDateDebut, global::System.DateTime nouvelleDateFin, string nouveauCodeAlpha)
		{
			// The array order is the same as in EstPossibleModifierExercice. Each retry sends the
			// same new dates and code again.
			BeforeCall("ModifierExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceModifieIdParameter = new SingleChannelCallParameter(exerciceModifieId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nouvelleDateDebutParameter = new SingleChannelCallParameter(nouvelleDateDebut, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nouvelleDateFinParameter = new SingleChannelCallParameter(nouvelleDateFin, typeof(global::System.DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nouveauCodeAlphaParameter = new SingleChannelCallParameter(nouveauCodeAlpha, typeof(string), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "ModifierExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceModifieIdParameter, nouvelleDateDebutParameter, nouvelleDateFinParameter, nouveauCodeAlphaParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ModifierExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "EstPossibleSupprimerDernierExercice"
		/// </summary>
		/// <param name="dossierId">dossier concerné</param>
		/// <param name="exerciceSupprimeId">Id de l'exercice à supprimer</param>
		public virtual global::Lanlavik.Data.BusinessResult EstPossibleSupprimerDernierExercice(global::System.Guid dossierId, global::System.Guid exerciceSupprimeId)
		{
			// Only the two ids are sent; no deletion happens in this call.
			BeforeCall("EstPossibleSupprimerDernierExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceSupprimeIdParameter = new SingleChannelCallParameter(exerciceSupprimeId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "EstPossibleSupprimerDernierExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceSupprimeIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EstPossibleSupprimerDernierExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExercicePrecedent"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceId">Exercice</param>
		/// <returns>Retourne l'exercice précédant</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExercicePrecedent(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// Same shape as DonnerExerciceSuivant; only the operation name differs.
			BeforeCall("DonnerExercicePrecedent");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerExercicePrecedent", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExercicePrecedent");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerExerciceSuivant"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="exerciceId">Exercice</param>
		/// <returns>Retourne l'exercice suivant</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExerciceSuivant(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// Same shape as DonnerExercicePrecedent; only the operation name differs.
			BeforeCall("DonnerExerciceSuivant");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "DonnerExerciceSuivant", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerExerciceSuivant");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "HarmoniserListeExercicesGI"
		/// </summary>
		/// <param name="codeDossier">code du Dossier</param>
		/// <returns>Retourne un result ok = true si ça c'est bien passé message sinon</returns>
		public virtual global::Lanlavik.Data.BusinessResult HarmoniserListeExercicesGI(string codeDossier)
		{
			// This takes the dossier code as a string, not the dossier Guid used elsewhere. A null
			// or empty code is sent unchanged.
			BeforeCall("HarmoniserListeExercicesGI");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter codeDossierParameter = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "HarmoniserListeExercicesGI", new SingleChannelCallParameter[] {codeDossierParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("HarmoniserListeExercicesGI");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "EstANouveauxGeneresSurExercice"
		/// </summary>
		/// <remarks>A noter qu'un inventaire d'ouverture n'est pas considéré comme étant un possible nouveau généré sur l'exercice.</remarks>
		/// <param name="dossierId">Id du dossier sur lequel effectuer la recherche</param>
		/// <param name="exerciceId">Id de l'exercice sur lequel effectuer la recherche</param>
		/// <returns>Retourne un boolean indiquant si le dossier a des nouveaux sur l'exercice recherché</returns>
		public virtual global::Lanlavik.Data.BusinessResult<bool> EstANouveauxGeneresSurExercice(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// The answer is in the bool of the BusinessResult. A failed call is a separate case
			// from a false value.
			BeforeCall("EstANouveauxGeneresSurExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<bool>)(CallMethod(typeof(IExerciceService), "EstANouveauxGeneresSurExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EstANouveauxGeneresSurExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "DonnerCodeExerciceBasculeGestionTiers"
		/// </summary>
		/// <param name="codeDossier">code du Dossier</param>
		/// <returns>Retourne le code de l'exercice de bascule de gestion des tiers ou null si non definie.</returns>
		public virtual global::Lanlavik.Data.BusinessResult<System.Nullable<int>> DonnerCodeExerciceBasculeGestionTiers(string codeDossier)
		{
			// This is keyed by dossier code as a string, like HarmoniserListeExercicesGI. A null
			// int in a successful result is its own case.
			BeforeCall("DonnerCodeExerciceBasculeGestionTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter codeDossierParameter = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<System.Nullable<int>>)(CallMethod(typeof(IExerciceService), "DonnerCodeExerciceBasculeGestionTiers", new SingleChannelCallParameter[] {codeDossierParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DonnerCodeExerciceBasculeGestionTiers");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "AjouterRapportTraitement"
		/// </summary>
		/// <param name="rapportTraitement">Rapport de la suppression de comptes</param>
		/// <returns>Retourne un résultat indiquant si l'ajout du rapport s'est bien passé.</returns>
		public virtual global::Lanlavik.Data.BusinessResult AjouterRapportTraitement(global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
		{
			// The whole TreatmentReport object is sent, not an id. The same reference is wrapped
			// again on each attempt.
			BeforeCall("AjouterRapportTraitement");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter rapportTraitementParameter = new SingleChannelCallParameter(rapportTraitement, typeof(global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "AjouterRapportTraitement", new SingleChannelCallParameter[] {rapportTraitementParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("AjouterRapportTraitement");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerExerciceParDefaut"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <returns>Retourne l'exercice par défaut de l'utilisateur s'il existe, sinon le premier exercice par'rapport a AAAAMMJJ du dossier.</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ChargerExerciceParDefaut(global::System.Guid dossierId)
		{
			// Only dossierId is sent; the user is not passed here.
			BeforeCall("ChargerExerciceParDefaut");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "ChargerExerciceParDefaut", new SingleChannelCallParameter[] {dossierIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerExerciceParDefaut");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "SupprimerExerciceGI"
		/// </summary>
		/// <param name="dossier">Dossier à mettre à jour</param>
		/// <param name="exerciceSupprime">Exercice à supprimer</param>
		/// <returns>message d'erreur normalement ou traitement OK</returns>
		public virtual global::Lanlavik.Data.BusinessResult SupprimerExerciceGI(global::Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceSupprime)
		{
			// Whole Dossier and Exercice objects are sent rather than ids. Each attempt wraps the
			// same two references again, and null is not checked here.
			BeforeCall("SupprimerExerciceGI");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierParameter = new SingleChannelCallParameter(dossier, typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceSupprimeParameter = new SingleChannelCallParameter(exerciceSupprime, typeof(global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "SupprimerExerciceGI", new SingleChannelCallParameter[] {dossierParameter, exerciceSupprimeParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerExerciceGI");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "SupprimerExerciceClos"
		/// </summary>
		/// <remarks>
		/// Cas d'erreurs non bloquant pour le traitement :
		/// Supprime la TLC tiers / numcpt sur l'exo supprimé.
		/// Supprime les échéances de type Proforma et Faux Avoir si elles ne sont pas soldées.
		/// Supprime les échéances de type Facture si demandé.
		/// Supprime la compta analytique.
		/// Supprime le scénario de consolidation si la société tête de groupe est supprimée.
		///  Risque de bloquage du traitement :
		/// Supprime les données initiales des immobilisations
		/// Supprime les données initiales des stocks.
		/// Supprime les codes analytique associés aux exercices.
		/// </remarks>
		/// <param name="dossierId">Dossier contenant l'exercice à supprimer.</param>
		/// <param name="rapportId">Rapport de la suppression.</param>
		/// <param name="exerciceId">Exercice à supprimer.</param>
		/// <param name="autonome">Est-ce un traitement en solo ?</param>
		/// <param name="listeIdEcheanceAExclure">Liste des échéances à exlure de la suppression</param>
		/// <returns>Retourne un BusinessResult en sucès ou non avec un message dans le contexte en cas d'erreur bloquante pour le traitement.</returns>
		public virtual global::Lanlavik.Data.BusinessResult SupprimerExerciceClos(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid rapportId, global::System.Collections.Generic.List<System.Guid> listeIdEcheanceAExclure, bool autonome)
		{
			// Every retry sends the same five values again, with the same rapportId. Whether a
			// repeated attempt is acceptable is left entirely to OnExceptionCall.
			BeforeCall("SupprimerExerciceClos");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter rapportIdParameter = new SingleChannelCallParameter(rapportId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeIdEcheanceAExclureParameter = new SingleChannelCallParameter(listeIdEcheanceAExclure, typeof(global::System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter autonomeParameter = new SingleChannelCallParameter(autonome, typeof(bool), SingleChannelCallParameterModifier.None);
						// The array follows the signature order: dossierId, exerciceId, rapportId,
						// listeIdEcheanceAExclure, autonome. That puts exerciceId before
						// rapportId, unlike the param tags. listeIdEcheanceAExclure goes out as
						// given, whether null or empty; nothing here checks it.
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "SupprimerExerciceClos", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter, rapportIdParameter, listeIdEcheanceAExclureParameter, autonomeParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerExerciceClos");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerConsultationExerciceCollaboratif"
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <returns>Retourne la liste des exercices existants </returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExerciceCollaboratif>> ChargerConsultationExerciceCollaboratif(global::System.Guid dossierId)
		{
			// Same shape as ChargerListeExercice, but the reply holds
			// ConsultationExerciceCollaboratif items.
			BeforeCall("ChargerConsultationExerciceCollaboratif");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExerciceCollaboratif>>)(CallMethod(typeof(IExerciceService), "ChargerConsultationExerciceCollaboratif", new SingleChannelCallParameter[] {dossierIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerConsultationExerciceCollaboratif");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerExercice"
		/// </summary>
		/// <param name="dossierId">Dossier concerné</param>
		/// <param name="exerciceId">Exercice à récupérer</param>
		/// <returns>Retourne l'exercice</returns>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ChargerExercice(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// This takes the same two Guids, in the same order, as DonnerExerciceParId, but it is
			// a separate operation on the service.
			BeforeCall("ChargerExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>)(CallMethod(typeof(IExerciceService), "ChargerExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerExercice");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ChargerListeExerciceSupprimable"
		/// </summary>
		/// <param name="filtre">filtre servant à limiter le résultat</param>
		/// <returns>Retourne la liste des exercices presents sur des dossiers existants </returns>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceSupprimableDossier>> ChargerListeExerciceSupprimable(global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExerciceSupprimable filtre)
		{
			// filtre is sent as given, null included. The reply lists ExerciceSupprimableDossier
			// items.
			BeforeCall("ChargerListeExerciceSupprimable");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter filtreParameter = new SingleChannelCallParameter(filtre, typeof(global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExerciceSupprimable), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceSupprimableDossier>>)(CallMethod(typeof(IExerciceService), "ChargerListeExerciceSupprimable", new SingleChannelCallParameter[] {filtreParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeExerciceSupprimable");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "ModifierEtatExerciceVersSupprime"
		/// </summary>
		/// <param name="dossierId">Dossier concerné</param>
		/// <param name="exerciceId">Exercice à marqué comme supprimé</param>
		/// <param name="rapportId">Id du rapport associé à la suppression de comptes</param>
		/// <returns>Retourne un BusinessResult avec comme message une création de rapport ou faisant part d'une erreur survenu dans la méthode après avoir eu le contexte utilsateur.</returns>
		public virtual global::Lanlavik.Data.BusinessResult ModifierEtatExerciceVersSupprime(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid rapportId)
		{
			// rapportId is sent third, after exerciceId. Each retry sends the same report id.
			BeforeCall("ModifierEtatExerciceVersSupprime");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter rapportIdParameter = new SingleChannelCallParameter(rapportId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "ModifierEtatExerciceVersSupprime", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter, rapportIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ModifierEtatExerciceVersSupprime");
			}
		}
		
		/// <summary>
		/// Appel à la méthode "MettreAJourDictionnaireApresCreationExercice"
		/// </summary>
		/// <param name="dossierId">Dossier concerné</param>
		/// <param name="exerciceId">Id de l'exercice pour le paramétrage par défaut du dictionnaire</param>
		/// <returns>Retourne un résultat indiquant si la méthode a été concluante</returns>
		public virtual global::Lanlavik.Data.BusinessResult MettreAJourDictionnaireApresCreationExercice(global::System.Guid dossierId, global::System.Guid exerciceId)
		{
			// The two ids are sent in signature order. Success or failure comes back only through
			// the BusinessResult.
			BeforeCall("MettreAJourDictionnaireApresCreationExercice");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(global::System.Guid), SingleChannelCallParameterModifier.None);
						return ((global::Lanlavik.Data.BusinessResult)(CallMethod(typeof(IExerciceService), "MettreAJourDictionnaireApresCreationExercice", new SingleChannelCallParameter[] {dossierIdParameter, exerciceIdParameter})));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourDictionnaireApresCreationExercice");
			}
		}
	}
}
