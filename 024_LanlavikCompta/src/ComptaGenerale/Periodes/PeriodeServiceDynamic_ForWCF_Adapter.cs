using System;
using System.Collections.Generic;
using System.Security.AccessControl;

using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
	/// <summary>
	/// Exposes the WCF contract IPeriodeServiceDynamic_ForWCF as IPeriodeService. Each method
	/// passes its arguments unchanged and in the same order to InnerInterface. The only things
	/// added are the BeforeCall/AfterCall hooks and a retry loop. The class declares no fields, so
	/// everything it holds lives in ServiceProxyBase.
	/// </summary>
	public class PeriodeServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPeriodeServiceDynamic_ForWCF>, IPeriodeService, Lanlavik.ServiceModel.IServiceBase
	{

		#region Constructeur
		/// <summary>
		/// Constructeur du proxy WCF.
		/// </summary>
		public PeriodeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider):base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#endregion

		#region Public methods implementations


		/// <summary>
		/// Cette méthode retourne vrai si une année comporte des visas BELLATRO RéVisé depuis une date
		/// Elle sert à vérifier si la repart de solde d'ouverture est encore réalisable
		/// </summary>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <param name="datePeriode">date a vérifier</param>
		/// <returns>
		/// Retourne vrai si la période comporte au moins une situation validée avec journal de valid
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// Cette méthode fait partie de la gestion des visas BELLATRO RéVisé
		/// L'année doit être validée depuis la date afin de pourvoir faire la gestion des soldes d'ouverture
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteVisaIsareviseDepuisDate(System.Guid dossierId, System.DateTime datePeriode)
		{	
			// Each method passes its own name as a literal to both hooks. When renaming a method,
			// change both literals so the pair still matches.
			BeforeCall("ExisteVisaIsareviseDepuisDate");
			int retryNumber = 0;
			try
			{
				// This loop has no bound of its own. It ends only on a successful return or when
				// OnExceptionCall returns false, so the whole retry limit is decided there.
				// Nothing here waits between attempts.
				while (true)
				{
					try
					{
						return this.InnerInterface.ExisteVisaIsareviseDepuisDate(dossierId, datePeriode);
					}
					catch (Exception ex)
					{
						// retryNumber counts failures already retried, so the first failure is
						// passed 0. Example: if OnExceptionCall answers true, true, false, the
						// inner call runs three times and the handler sees 0, 1 and 2. The third
						// exception then reaches the caller. BeforeCall and AfterCall still run
						// only once each.
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace, whereas throw ex would reset the trace to this line.
							throw;						}
					}
				}
			}
			finally
			{
				// Runs once per call, not once per attempt, after success or after the final
				// rethrow. BeforeCall sits outside the try, so if BeforeCall itself throws,
				// AfterCall is not run.
				AfterCall("ExisteVisaIsareviseDepuisDate");			}
		}
		/// <summary>
		/// Cette méthode retourne vrai si une année comporte des visas BELLATRO RéVisé depuis un id de période
		/// </summary>
		/// <param name="dossierId">identifiant du dossier</param>
		/// <param name="periodeId">période a vérifier</param>
		/// <returns>
		/// Retourne vrai si la période comporte au moins une situation validée avec journal de valid
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// Cette méthode fait partie de la gestion des visas BELLATRO RéVisé
		/// L'année doit être validée depuis la date afin de pourvoir faire la gestion des soldes d'ouverture
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteVisaIsareviseDepuisId(System.Guid dossierId, System.Guid periodeId)
		{	
			BeforeCall("ExisteVisaIsareviseDepuisId");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// dossierId and periodeId are both Guid, and their order must match the
						// inner signature.
						return this.InnerInterface.ExisteVisaIsareviseDepuisId(dossierId, periodeId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ExisteVisaIsareviseDepuisId");			}
		}
		/// <summary>
		/// Cette méthode retourne vrai si la situation associée à une période est close
		/// </summary>
		/// <param name="dossierId">L'id du dossier concerné par la situation</param>
		/// <param name="periodeId">l'id de la période à charger</param>
		/// <returns>
		/// Renvoit vrai si la situation est close
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<bool> EstSituationCloseDepuisId(System.Guid dossierId, System.Guid periodeId)
		{	
			BeforeCall("EstSituationCloseDepuisId");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// Both arguments are Guid; the dossier comes first and the période second.
						return this.InnerInterface.EstSituationCloseDepuisId(dossierId, periodeId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("EstSituationCloseDepuisId");			}
		}
		/// <summary>
		/// Cette méthode retourne vrai si la situation associée à une période est close à partir de sa date de fin
		/// </summary>
		/// <param name="dossierId">L'id du dossier concerné par la situation</param>
		/// <param name="dateFinPeriode">la date de fin de la période</param>
		/// <returns>
		/// Renvoit vrai si la situation est close
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<bool> EstSituationCloseDepuisDate(System.Guid dossierId, System.DateTime dateFinPeriode)
		{	
			// The same hooks and retry loop apply, and dateFinPeriode is forwarded as given.
			BeforeCall("EstSituationCloseDepuisDate");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.EstSituationCloseDepuisDate(dossierId, dateFinPeriode);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("EstSituationCloseDepuisDate");			}
		}
		/// <summary>
		/// Cette méthode retourne vrai si une Période a déjà été créée sur un libellé & code identique dans le dossier
		/// </summary>
		/// <param name="dossierId">Le dossier sur lequel il faut rechercher la période</param>
		/// <param name="startDate">La date de début de la période concerné</param>
		/// <param name="endDate">La date de fin de la période concerné</param>
		/// <returns>
		/// Renvoit vrai si la Période existe
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="normal">
		/// <item><description>Exception levée par la couche d'accès aux données</description></item>
		/// <item><description>Exceptions renvoyées par les bases de données</description></item>
		/// </list>
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<bool> ExistePeriode(System.Guid dossierId, System.DateTime startDate, System.DateTime endDate)
		{	
			BeforeCall("ExistePeriode");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// startDate and endDate are both DateTime, so passing them in reverse
						// would compile silently. Keep start first.
						return this.InnerInterface.ExistePeriode(dossierId, startDate, endDate);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ExistePeriode");			}
		}
		/// <summary>
		/// Cette méthode retourne l'objet métier Periode chargé avec de toutes ses données
		/// </summary>
		/// <param name="dossierId">L'id du dossier concerné par la période</param>
		/// <param name="periodeId">l'id de la période à charger</param>
		/// <returns>
		/// Renvoit la période chargée si son Id existe
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="bullet">
		/// <item><description> Exception levée par la couche d'accès aux données </description></item>
		/// <item><description> Exceptions renvoyées par les bases de données </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<Periode> ChargerPeriodeParId(System.Guid dossierId, System.Guid periodeId)
		{	
			BeforeCall("ChargerPeriodeParId");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// Both arguments are Guid; the dossier comes first and the période second.
						return this.InnerInterface.ChargerPeriodeParId(dossierId, periodeId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerPeriodeParId");			}
		}
		/// <summary>
		/// Cette méthode retourne l'objet métier période associé exercice chargé avec de toutes ses données
		/// </summary>
		/// <param name="dossierId">L'id du dossier concerné par la période</param>
		/// <param name="exerciceId">l'id de l'exercice a charger</param>
		/// <returns>
		/// Renvoit la période chargée si son Id existe sinon null
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<Periode> ChargerPeriodePourExercice(System.Guid dossierId, System.Guid exerciceId)
		{	
			BeforeCall("ChargerPeriodePourExercice");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// The inner result is returned as is. Whatever the service sends for an
						// exercice without a période reaches the caller, with no null check here.
						return this.InnerInterface.ChargerPeriodePourExercice(dossierId, exerciceId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerPeriodePourExercice");			}
		}
		/// <summary>
		/// Cette méthode retourne une liste d'objets métiers Periode associés au dossier chargés avec de toutes ses données ou une liste vide si pas de periode
		/// </summary>
		/// <param name="dossierId">Le dossier concerné par la période</param>
		/// <param name="niveauContenuPeriode">le niveau de contenu des périodes à charger</param>
		/// <returns>
		/// Renvoit la liste de période chargées initialisées dans le type de situation du dossier
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// les élements de la liste sont triés dans l'ordre des dates de debut
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Periode>> ChargerListePeriodeDossier(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.NiveauContenuPeriode niveauContenuPeriode)
		{	
			BeforeCall("ChargerListePeriodeDossier");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// niveauContenuPeriode is forwarded unchanged. Any ordering of the
						// returned list comes from the inner service, because this adapter does
						// not sort or copy it.
						return this.InnerInterface.ChargerListePeriodeDossier(dossierId, niveauContenuPeriode);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListePeriodeDossier");			}
		}

		/// <summary>
		/// Forwards the comment for période periodId of dossier dossierId, with the same hooks and
		/// retry loop as the other methods. A retry resends the same text.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerCommentairePeriode(System.Guid dossierId, System.Guid periodId, string commentaire)
		{	
			BeforeCall("EnregistrerCommentairePeriode");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.EnregistrerCommentairePeriode(dossierId, periodId, commentaire);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerCommentairePeriode");			}
		}
		/// <summary>
		/// Enregistrer le commenatire d'une période + le visa associé
		/// </summary>
		/// <param name="visa">Visa associé a la période concernée</param>
		/// <param name="commentaire">Commentaire de la période</param>
		/// <returns>
		/// BusinessResult contenant les IssuesResult potentiels issus de l'enregistrement du bilan et des comptes de résultats
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult EnregistrerVisaEtCommentairePeriode(PerioVisa visa, string commentaire)
		{	
			BeforeCall("EnregistrerVisaEtCommentairePeriode");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry resends both the visa and the comment together. The two are
						// never sent separately from this method.
						return this.InnerInterface.EnregistrerVisaEtCommentairePeriode(visa, commentaire);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerVisaEtCommentairePeriode");			}
		}
		/// <summary>
		/// Sauvegarder un objet métier Periode en base / Modifier la Date et le libellé d'une période
		/// </summary>
		/// <param name="periode">Objet métier Periode à sauvegarder</param>
		/// <returns>
		/// BusinessResult contenant les IssuesResult potentiels issus de l'enregistrement du bilan et des comptes de résultats
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="normal">
		/// <item><description> Exception levée par la couche d'accès aux données </description></item>
		/// <item><description> Exceptions renvoyées par les bases de données </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPeriode(Periode periode)
		{	
			BeforeCall("EnregistrerPeriode");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry sends the same periode instance again. Nothing here checks
						// whether the failed attempt had already been stored by the service before
						// the exception came back.
						return this.InnerInterface.EnregistrerPeriode(periode);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPeriode");			}
		}
		/// <summary>
		/// Sauvegarder un objet métier Periode en base de type situation bilan et résultat/ Modifier la Date et le libellé d'une période (Peut aussi enregistrer un RF)
		/// </summary>
		/// <param name="periode">Objet métier Periode à sauvegarder</param>
		/// <param name="recalcul">Informe le service si on doit recalculer ou non l'état (Optimisation risquée)</param>
		/// <returns>
		/// BusinessResult contenant les IssuesResult potentiels issus de l'enregistrement du bilan et des comptes de résultats
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="normal">
		/// <item><description> Exception levée par la couche d'accès aux données </description></item>
		/// <item><description> Exceptions renvoyées par les bases de données </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult EnregistrerSituation(Periode periode, bool recalcul)
		{	
			BeforeCall("EnregistrerSituation");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// On every attempt both periode and recalcul are resent as first given. A
						// retry never changes the recalcul choice.
						return this.InnerInterface.EnregistrerSituation(periode, recalcul);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerSituation");			}
		}
		/// <summary>
		/// Suppression d'un situation de mois non nécessaire, c'est à dire non embarquée dans une situation plus grande qui se fait sur une année
		/// </summary>
		/// <param name="periodeId">id de la période a supprimer</param>
		/// <param name="exerciceId">id de l'exercice courant</param>
		/// <param name="dossierId">id du dossier de travail</param>
		/// <returns>
		/// bool: true = promotion effectué normalement / false = pas de promotion possible car pas de situation supérieure du type période
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="normal">
		/// <item><description> Exception levée lorsque la promotion ne peut pas se faire</description></item>
		/// <item><description>Exception levée par la couche d'accès aux données </description></item>
		/// <item><description> Exceptions renvoyées par les bases de données </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<bool> SupprimerPeriodeSituation(System.Guid dossierId, System.Guid periodeId, System.Guid exerciceId)
		{	
			BeforeCall("SupprimerPeriodeSituation");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// dossierId, periodeId and exerciceId are all Guid, so swapping two of
						// them would still compile. The inner call takes them in the signature
						// order, which differs from the order of the param tags. A retry repeats
						// the deletion request with the same three ids.
						return this.InnerInterface.SupprimerPeriodeSituation(dossierId, periodeId, exerciceId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerPeriodeSituation");			}
		}
		/// <summary>
		/// Controle si il existe des écritures à now sur n-1
		/// </summary>
		/// <param name="dossierId">id du dossier de travail</param>
		/// <param name="exerciceId">id de l'exercice courant</param>
		/// <param name="dtFin">date de fin de l'exercice </param>
		/// <returns>
		/// IssuesResult contenant les comptes avec des écritures à now sur n-1
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="normal">
		/// <item><description> Exception levée lorsque la promotion ne peut pas se faire</description></item>
		/// <item><description>Exception levée par la couche d'accès aux données </description></item>
		/// <item><description> Exceptions renvoyées par les bases de données </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<bool> ControlerEcritureANouveauxNMoins1(System.Guid dossierId, System.Guid exerciceId, System.DateTime dtFin)
		{	
			BeforeCall("ControlerEcritureANouveauxNMoins1");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// dtFin is forwarded without any adjustment to the date or its time part.
						return this.InnerInterface.ControlerEcritureANouveauxNMoins1(dossierId, exerciceId, dtFin);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ControlerEcritureANouveauxNMoins1");			}
		}
		/// <summary>
		/// Charger la situation d'harmonisation pour un exercice donnée
		/// </summary>
		/// <param name="dossierId">Id du dossier de travail</param>
		/// <param name="exerciceId">Id de l'exercice courant</param>
		/// <returns>
		/// Retourne la situation d'harmonisation
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="bullet">
		/// <item><description>La situation d'harmonisation  n'existe pas pour cet exercice</description></item>
		/// <item><description> Exception levée par la couche d'accès aux données </description></item>
		/// <item><description> Exceptions renvoyées par les bases de données </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="System.Exception">
		/// Exceptions renvoyées par les bases de données
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<Periode> ChargerSituationHarmonisation(System.Guid dossierId, System.Guid exerciceId)
		{	
			BeforeCall("ChargerSituationHarmonisation");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// An exception thrown because no harmonisation situation exists also goes
						// through OnExceptionCall. That handler alone decides whether such a
						// failure is retried or rethrown.
						return this.InnerInterface.ChargerSituationHarmonisation(dossierId, exerciceId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerSituationHarmonisation");			}
		}
		/// <summary>
		/// Récupère la liste des état enregistrés
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine de la liste a récupérer</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <returns>
		/// Retourne la liste d'état enregistré
		/// </returns>
		/// <exception cref="Lanlavik.Compta.ComptaGenerale.ExceptionClassesBase.CEGIPException">
		/// <list type="bullet">
		/// <item><description>Echec de la récupération de la liste</description></item>
		/// </list>
		/// </exception>
		/// <remarks>
		/// Cette méthode fait partie des services à contexte dynamique
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeSituationsBalAna(int domaineId, System.Guid dossierId)
		{	
			BeforeCall("ChargerListeSituationsBalAna");
			int retryNumber = 0;
			try
			{
				while (true)
				{
					try
					{
						// domaineId is an int and dossierId a Guid, so the compiler would catch a
						// swap here. The domain value is passed through without any range check.
						return this.InnerInterface.ChargerListeSituationsBalAna(domaineId, dossierId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber))
						{
							retryNumber++;						}
						else
						{
							throw;						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeSituationsBalAna");			}
		}

		#endregion

	}
}
