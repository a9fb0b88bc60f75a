/*
 * Forwards each business operation on class instances, tree instances and periods to an inner
 * service interface, adding call hooks and a retry loop around it. Every method has the same
 * shape. It calls BeforeCall with its own name and then calls the matching method on the base
 * stub's InnerInterface with its arguments unchanged. After an exception it asks OnExceptionCall,
 * with the attempt counter, whether to try again. Finally it calls AfterCall with the same name.
 * No method changes arguments or results, and no method keeps state between calls apart from what
 * the base stub holds.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Extends the stub base typed on IInstanceClasseMetierService and also implements the
	/// WCF-facing dynamic interface. Every method is virtual, so a subclass can override a single
	/// operation without changing the others.
	/// </summary>
	public class InstanceClasseMetierService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IInstanceClasseMetierService>, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IInstanceClasseMetierServiceDynamic_ForWCF
	{
		/// <summary>
		/// Passes the class id, the periodicity, the start and end dates, the multi-period flag,
		/// the domain and the dossier to the inner service in that order. The list of Guids comes
		/// back inside a BusinessResult exactly as the inner service returned it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeInstanceClasseMetierIdPourDates(System.Guid classeMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication periodicite, System.DateTime dateDebutPeriode, System.DateTime dateFinPeriode, bool obtenirInstanceMultiPeriode, int domaineId, System.Guid dossierId)
		{
			// This call sits outside the try, so if BeforeCall throws, no attempt is made and the
			// finally block never runs, which means AfterCall is not called for that name.
			this.BeforeCall("ObtenirListeInstanceClasseMetierIdPourDates");
			// Counts retries already granted and is passed to OnExceptionCall, so the first
			// failure is reported with 0, the second with 1, and so on.
			int numtry = 0;
			try
			{
				// The loop has no bound of its own. It ends only by returning a successful result
				// or by rethrowing when OnExceptionCall answers false.
				while (true)
				{
					try
					{
						// A successful return leaves the loop and the method at once, and the
						// finally block still runs AfterCall before the caller gets the result.
						return base.InnerInterface.ObtenirListeInstanceClasseMetierIdPourDates(classeMetierId, periodicite, dateDebutPeriode, dateFinPeriode, obtenirInstanceMultiPeriode, domaineId, dossierId);
					}
					catch (System.Exception ___ex)
					{
						// Worked trace: the first attempt fails and OnExceptionCall(ex, 0) returns
						// true, so numtry becomes 1 and the call is repeated. The second attempt
						// fails and OnExceptionCall(ex, 1) returns false, so the second exception
						// is rethrown. The caller sees only the last exception; the earlier ones
						// reach OnExceptionCall and are not kept here.
						if (this.OnExceptionCall(___ex, numtry))
						{
							// The counter is raised before the loop goes round again, so the next
							// failure is reported with one more than this one.
							numtry++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace, which throwing ___ex again would replace.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per public call, after success or after the final failure, not once
				// per attempt. The name string must stay identical to the one given to BeforeCall
				// so the two hooks refer to the same operation.
				this.AfterCall("ObtenirListeInstanceClasseMetierIdPourDates");
			}
		}
		/// <summary>
		/// Forwards the sequence of external instance ids with the domain and the dossier. The same
		/// enumerable object is handed to every attempt, so a lazily built sequence from the caller
		/// may be evaluated again on a retry if the inner service enumerates it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(System.Collections.Generic.IEnumerable<System.Guid> listeInstanceExterneId, int domaineId, System.Guid dossierId)
		{
			this.BeforeCall("ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(listeInstanceExterneId, domaineId, dossierId);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId");
			}
		}
		/// <summary>
		/// Sends added, modified and deleted instances together with added and removed relations
		/// and the context in a single inner call, and returns a BusinessResult without a payload.
		/// If a retry is granted, the whole set of changes is submitted again with the same
		/// collection objects.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeInstanceClasseMetierAPlat(System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier> listeInstancesAjoutees, System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier> listeInstancesModifiees, System.Collections.Generic.IEnumerable<System.Guid> listeInstancesSupprimeesId, System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.InstanceRelationClasseMetier> listeRelationAjoute, System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.InstanceRelationClasseMetier> listeRelationIdSupprime, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("EnregistrerListeInstanceClasseMetierAPlat");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerListeInstanceClasseMetierAPlat(listeInstancesAjoutees, listeInstancesModifiees, listeInstancesSupprimeesId, listeRelationAjoute, listeRelationIdSupprime, contexte);
					}
					catch (System.Exception ___ex)
					{
						// For this write operation, a true answer from OnExceptionCall means every
						// addition, change and deletion passed in is sent again. What the inner
						// service had already applied before the exception is decided outside this
						// method.
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("EnregistrerListeInstanceClasseMetierAPlat");
			}
		}
		/// <summary>
		/// Forwards data to add keyed by Guid, n-tuple relations, new instances, new instance
		/// relations and the context. The dictionary and lists are passed by reference, so changes
		/// the inner service makes to them are visible to the caller.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult EnregistrementSuiteChargement(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee>> listeDonneeAAjouter, System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.InstanceRelationNuple> listeRelationNupleAAjouter, System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier> listeInstanceAjoutees, System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.InstanceRelationClasseMetier> listeInstanceRelationAjoutee, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("EnregistrementSuiteChargement");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrementSuiteChargement(listeDonneeAAjouter, listeRelationNupleAAjouter, listeInstanceAjoutees, listeInstanceRelationAjoutee, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("EnregistrementSuiteChargement");
			}
		}
		/// <summary>
		/// The nested result, a map from Guid to a list of pairs of Guid and a list of reference
		/// values, is returned as built by the inner service. Nothing is flattened or copied here.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Guid, System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.DonneeValoriseeEtalon>>>>> ObtenirListeValeurEtInstanceNupleEtalon(System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierEtalonId, System.Collections.Generic.List<System.Guid> listeDossierEtalonId, int domaineId)
		{
			this.BeforeCall("ObtenirListeValeurEtInstanceNupleEtalon");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeValeurEtInstanceNupleEtalon(listeClasseMetierEtalonId, listeDossierEtalonId, domaineId);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirListeValeurEtInstanceNupleEtalon");
			}
		}
		/// <summary>
		/// Unlike most methods in this class, this one takes dossierId before domaineId. It
		/// forwards them in that same order, so callers and overrides must not swap them by habit.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeValeurOuNupleEtalon(System.Guid instanceClasseMetierPeriodeInstanceId, System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee> listeDonneeModifiee, System.Collections.Generic.IEnumerable<global::Lanlavik.Compta.Common.ApplicationParametree.InstanceRelationNuple> listeInstanceRelationNupleModifiee, System.Guid dossierId, int domaineId)
		{
			this.BeforeCall("EnregistrerListeValeurOuNupleEtalon");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerListeValeurOuNupleEtalon(instanceClasseMetierPeriodeInstanceId, listeDonneeModifiee, listeInstanceRelationNupleModifiee, dossierId, domaineId);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("EnregistrerListeValeurOuNupleEtalon");
			}
		}
		/// <summary>
		/// The nullable period instance id goes to the inner service as is, including null. No
		/// check or default is applied here.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ModifierPeriodeInstanceIdListeInstanceClasseMetier(System.Collections.Generic.IEnumerable<System.Guid> listeInstanceClasseMetierPeriodeInstanceId, System.Guid? periodeInstanceId, int domaineId, System.Guid dossierId)
		{
			this.BeforeCall("ModifierPeriodeInstanceIdListeInstanceClasseMetier");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ModifierPeriodeInstanceIdListeInstanceClasseMetier(listeInstanceClasseMetierPeriodeInstanceId, periodeInstanceId, domaineId, dossierId);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ModifierPeriodeInstanceIdListeInstanceClasseMetier");
			}
		}
		/// <summary>
		/// Read counterpart of AjouterAutoInstanciationArbreId below. Both take the tree instance
		/// id, the domain and the dossier in the same order.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeAutoInstanciationArbreId(System.Guid instanceArbreId, int domaineId, System.Guid dossierId)
		{
			this.BeforeCall("ObtenirListeAutoInstanciationArbreId");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeAutoInstanciationArbreId(instanceArbreId, domaineId, dossierId);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirListeAutoInstanciationArbreId");
			}
		}
		/// <summary>
		/// Forwards the tree instance id and the sequence of ids to add, then returns the inner
		/// service's BusinessResult unchanged.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult AjouterAutoInstanciationArbreId(System.Guid instanceArbreId, System.Collections.Generic.IEnumerable<System.Guid> listeAutoInstanciationId, int domaineId, System.Guid dossierId)
		{
			this.BeforeCall("AjouterAutoInstanciationArbreId");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.AjouterAutoInstanciationArbreId(instanceArbreId, listeAutoInstanciationId, domaineId, dossierId);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("AjouterAutoInstanciationArbreId");
			}
		}
		/// <summary>
		/// Only the tree id and the context are passed. Any lookup or creation is done entirely by
		/// the inner service, and retries repeat the same call.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.ApplicationParametree.InstanceArbre> ObtenirOuAjouterInstanceArbre(System.Guid arbreId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirOuAjouterInstanceArbre");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirOuAjouterInstanceArbre(arbreId, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirOuAjouterInstanceArbre");
			}
		}
		/// <summary>
		/// Forwards the instance id and the context and returns the single instance the inner
		/// service produces, without reading any values from it here.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier> ObtenirInstanceClasseMetierAvecValeurPourInstanceClasseMetierId(System.Guid instanceClasseMetierId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirInstanceClasseMetierAvecValeurPourInstanceClasseMetierId");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirInstanceClasseMetierAvecValeurPourInstanceClasseMetierId(instanceClasseMetierId, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirInstanceClasseMetierAvecValeurPourInstanceClasseMetierId");
			}
		}
		/// <summary>
		/// Forwards the date type and the context and returns one PeriodePourUtilisation exactly as
		/// the inner service returned it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.ApplicationParametree.PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstancePourTypeDateApplication(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication typeDateAppli, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirOuAjouterPeriodeInstancePourTypeDateApplication");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirOuAjouterPeriodeInstancePourTypeDateApplication(typeDateAppli, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirOuAjouterPeriodeInstancePourTypeDateApplication");
			}
		}
		/// <summary>
		/// Same wrapping as the method above, but the period is identified by an exercise id rather
		/// than a date type.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.ApplicationParametree.PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstanceExercice(System.Guid exerciceId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirOuAjouterPeriodeInstanceExercice");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirOuAjouterPeriodeInstanceExercice(exerciceId, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirOuAjouterPeriodeInstanceExercice");
			}
		}
		/// <summary>
		/// This is the only method here that takes a string and returns an enum inside its
		/// BusinessResult. A null or empty menu identifier is forwarded without checking, and the
		/// boolean test-version flag is passed through unchanged.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> ObtenirPeriodiciteProcessusPourIdentifiantMenu(string identifiantMenu, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool utiliserVersionTest)
		{
			this.BeforeCall("ObtenirPeriodiciteProcessusPourIdentifiantMenu");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirPeriodiciteProcessusPourIdentifiantMenu(identifiantMenu, listePerimetreId, perimetreVersionId, utiliserVersionTest);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirPeriodiciteProcessusPourIdentifiantMenu");
			}
		}
		/// <summary>
		/// The integer limit is forwarded without range checks. The result maps each Guid to a list
		/// of periods as the inner service built it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.PeriodePourUtilisation>>> ObtenirListePeriodeMillesimePourClasseId(System.Collections.Generic.IEnumerable<System.Guid> listeClasseId, int millesimeLimite, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListePeriodeMillesimePourClasseId");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListePeriodeMillesimePourClasseId(listeClasseId, millesimeLimite, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirListePeriodeMillesimePourClasseId");
			}
		}
		/// <summary>
		/// This method takes a concrete List rather than an IEnumerable, and the result is a
		/// Guid-to-Guid map.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> ObtenirListePeriodeExercice(System.Collections.Generic.List<System.Guid> listeExerciceId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListePeriodeExercice");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListePeriodeExercice(listeExerciceId, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirListePeriodeExercice");
			}
		}
		/// <summary>
		/// Same shape as ObtenirListePeriodeMillesimePourClasseId, except that the limit is a
		/// DateTime, which is forwarded with whatever Kind the caller gave it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.PeriodePourUtilisation>>> ObtenirListePeriodeIntervallePourClasseId(System.Collections.Generic.IEnumerable<System.Guid> listeClasseId, System.DateTime dateLimite, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListePeriodeIntervallePourClasseId");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListePeriodeIntervallePourClasseId(listeClasseId, dateLimite, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirListePeriodeIntervallePourClasseId");
			}
		}
		/// <summary>
		/// Both a nullable period instance id and a date type are forwarded. Choosing between them
		/// is left to the inner service; this method does not look at either value.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.ApplicationParametree.PeriodePourUtilisation> ObtenirPeriode(System.Guid? periodeInstanceId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication typeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirPeriode");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirPeriode(periodeInstanceId, typeDateApplication, contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirPeriode");
			}
		}
		/// <summary>
		/// Takes the nullable period id, then dossierId before domaineId, and forwards them in that
		/// order. The result maps a Guid to a list of Guids.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(System.Guid? periodeId, System.Guid dossierId, int domaineId)
		{
			this.BeforeCall("ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(periodeId, dossierId, domaineId);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				this.AfterCall("ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId");
			}
		}
		/// <summary>
		/// Takes only the context and returns the periods grouped by EnumTypeDateApplication in a
		/// dictionary.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication, System.Collections.Generic.List<global::Lanlavik.Compta.Common.ApplicationParametree.PeriodePourUtilisation>>> ObtenirListePeriode(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListePeriode");
			int numtry = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListePeriode(contexte);
					}
					catch (System.Exception ___ex)
					{
						if (this.OnExceptionCall(___ex, numtry))
						{
							numtry++;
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
				// As in every method above, this hook runs once per public call, whether the
				// operation succeeded or its exception is passing back to the caller.
				this.AfterCall("ObtenirListePeriode");
			}
		}
	}
}
