namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences 
{
	using System;
	using System.ServiceModel;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	/// <summary>
	/// Adapter that forwards each preference call to InnerInterface, bracketed by the base class
	/// hooks and retried while OnExceptionCall allows. InnerInterface is cast to
	/// IPreferenceValeurService&lt;CO_PrefEdi&gt; or IPreferenceComptaService&lt;TypePrefEdi&gt;
	/// depending on the member, so the same inner object must implement both interfaces.
	/// </summary>
	public class PrefEdiService_Adapter : StandardServiceStubBase<IPrefEdiService>, IPrefEdiServiceDynamic_ForWCF
	{

		
		#region IPrefEdiServiceDynamic Members

		/// <summary>
		/// Retourne un aggrégat d'entités "CO_PrefEdi" permettant de reconstituer une instance de l'objet "CO_PrefEdi" dont les attributs n'hérités d'AUCUNE entité sont connus, au moins partiellement, en respectant la hiérarchie de contexte spécifié.
		/// </summary> 
		/// <param name="contexte">Le contexte au sein duquel chercher les preferences</param> 
		/// <param name="idConcept">L'identifiant auquel sont liés les préférences à charger</param> 
		/// <returns>Un aggregat des entités différentes mais liées représentant l'objet métier de la préférence <b>CO_PrefEdi</b></returns> 
		public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			// BeforeCall runs before the outer try, so if it throws, AfterCall is not run and the
			// hooks stay paired. The name is the same string for every overload, so the hooks
			// cannot tell the two ChargerAggregatPreferenceValeur overloads apart.
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				// The counter is local to this call, so every new call starts again from 0 and
				// earlier calls have no effect on the retry decision.
				int attempts = 0;
				while (true)
				{
					try
					{
						// The cast is inside the inner try, so an InvalidCastException from an
						// inner object lacking the interface also goes to OnExceptionCall and may
						// be retried like a call failure.
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept);
					}
					catch (Exception ex)
					{
						// OnExceptionCall receives the number of retries already made and decides
						// alone whether to retry. It sees 0 after the first failure. If it returns
						// true, the next failure is reported with 1, so after n failed attempts it
						// last received n-1. The loop has no limit of its own, and a retry starts
						// immediately, with no wait here. When it returns false, "throw;" rethrows
						// the original exception with its stack trace.
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once per call, not once per attempt, whether the call returned or threw.
				// All retries happen between a single BeforeCall and this AfterCall.
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		/// <summary>
		/// Retourne un aggrégat d'entités "CO_PrefEdi" permettant de reconstituer une instance de l'objet "CO_PrefEdi" dont les attributs n'hérités d'AUCUNE entité sont connus, au moins partiellement, en respectant la hiérarchie de contexte spécifié.
		/// </summary> 
		/// <param name="contexte">Le contexte au sein duquel chercher les preferences</param> 
		/// <param name="idConcept">L'identifiant auquel sont liés les préférences à charger</param> 
		/// <param name="idMasque">L'identifiant du masque que les préférences ont en commun et permettant de regrouper un lot de préférences cohérentes entre elles</param> 
		/// <returns>Un aggregat des entités différentes mais liées représentant l'objet métier de la préférence <b>CO_PrefEdi</b></returns> 
		public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						// idMasque is forwarded unchanged, including when it is null. Grouping by
						// mask is left to the inner service.
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		/// <summary>
		/// Retourne l'entité découpée en fonction de sa classification afin de reconstituer la synthèse de la préférence "CO_PrefEdi" pour un concept donné en respectant la hiérarchie de contexte de la ressource connectée.
		/// </summary> 
		/// <param name="idConcept">L'identifiant auquel sont liées les préférences à charger</param> 
		/// <returns>L'instance de l'entité "CO_PrefEdi" pour le concept donné et répondant à la règle de contexte de la ressource connectée.</returns> 
		public virtual Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(System.Guid idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).ChargerSynthesePreferenceValeur(idConcept);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		/// <summary>
		/// Retourne l'entité découpée en fonction de sa classification afin de reconstituer le masque de préférences "CO_PrefEdi" pour un concept donné en respectant la hiérarchie de contexte de la ressource connectée.
		/// </summary> 
		/// <param name="idConcept">L'identifiant auquel sont liées les préférences à charger</param> 
		/// <param name="idMasque">L'identifiant du masque que les préférences ont en commun et permettant de regrouper un lot de préférences cohérentes entre elles</param> 
		/// <returns>L'instance de l'entité "CO_PrefEdi" pour le concept donné et répondant à la règle de contexte de la ressource connectée.</returns> 
		public virtual Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).ChargerSynthesePreferenceValeur(idConcept, idMasque);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		/// <summary>
		/// Retourne l'entité découpée en fonction de sa classification afin de reconstituer la synthèse de la préférence "CO_PrefEdi" pour une ressource donnée.
		/// </summary> 
		/// <param name="contexte">Le contexte (l'identifiant de la ressource ayant les droits d'accéder aux préférences) au sein duquel chercher les preferences</param> 
		/// <param name="idConcept">L'identifiant auquel sont liées les préférences à charger</param> 
		/// <returns>L'instance de l'entité "CO_PrefEdi" pour le concept donné et pour la ressource fournie en paramètre"</returns> 
		public virtual Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		/// <summary>
		/// Retourne l'entité découpée en fonction de sa classification afin de reconstituer le masque de préférences "CO_PrefEdi" pour une ressource donnée.
		/// </summary> 
		/// <param name="contexte">Le contexte (l'identifiant de la ressource ayant les droits d'accéder aux préférences) au sein duquel chercher les preferences</param> 
		/// <param name="idConcept">L'identifiant auquel sont liées les préférences à charger</param> 
		/// <param name="idMasque">L'identifiant du masque que les préférences ont en commun et permettant de regrouper un lot de préférences cohérentes entre elles</param> 
		/// <returns>L'instance de l'entité "CO_PrefEdi" pour le concept donné et pour la ressource fournie en paramètre</returns> 
		public virtual Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						// This overload differs from the one without contexte only by that
						// argument. Both report "ChargerSynthesePreferenceValeur" to the hooks.
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		/// <summary>
		/// Enregistre les préférences portées en valeur par une instance de l'objet "CO_PrefEdi" dont les attributs hérités sont renseignés, au moins partiellement, en respectant la hiérarchie de contexte spécifié.
		/// </summary> 
		/// <param name="contexte">Le contexte au sein duquel enregitrer les preferences</param> 
		/// <param name="idConcept">L'identifiant auquel sont liés les préférences à enregistrer</param> 
		/// <param name="entite">L'entité porteuse des valeurs de la préférence <b>CO_PrefEdi</b></param>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, CO_PrefEdi entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						// A retry sends the same contexte, idConcept and entite again. A save
						// whose exception is allowed through OnExceptionCall is therefore
						// submitted once more with identical values.
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, entite);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}
		/// <summary>
		/// Enregistre les préférences portées en valeur par une instance de l'objet "CO_PrefEdi" dont les attributs hérités sont renseignés, au moins partiellement, en respectant la hiérarchie de contexte spécifié.
		/// </summary> 
		/// <param name="contexte">Le contexte au sein duquel enregitrer les preferences</param> 
		/// <param name="idConcept">L'identifiant auquel sont liés les préférences à enregistrer</param> 
		/// <param name="idMasque">L'identifiant du masque que les préférences ont en commun et permettant de regrouper un lot de préférences cohérentes entre elles</param> 
		/// <param name="entite">L'entité porteuse des valeurs de la préférence <b>CO_PrefEdi</b></param>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefEdi entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						// The same resend on retry applies here, with idMasque passed along as
						// given.
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEdi>)this.InnerInterface).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}
		/// <summary>
		/// Charge les préférence applicatives du type de donnée <b>TypePrefEdi</b> appliquée à une catégorie bien défini 
		/// </summary> 
		/// <param name="idCategorie">L'identifiant unique technique de la catégorie dont son information est demandée</param> 
		/// <returns>Le résultat de l'opération de chargement des préférences de la catégorie</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypePrefEdi>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			this.BeforeCall("ChargerListePreferenceCompta");
			try
			{
				int attempts = 0;
				while (true)
				{
					try
					{
						// Unlike the other members, this one casts to
						// IPreferenceComptaService<TypePrefEdi>. Its BusinessResult carries a
						// list, and the list is returned exactly as the inner service produced it.
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypePrefEdi>)this.InnerInterface).ChargerListePreferenceCompta(idCategorie);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, attempts))
							attempts++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListePreferenceCompta");
			}
		}
		#endregion
	
	}
}
