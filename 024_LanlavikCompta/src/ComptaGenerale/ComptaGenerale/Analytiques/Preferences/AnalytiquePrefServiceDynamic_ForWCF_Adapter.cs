using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
	/// <summary>
	/// Service de gestion des préférences des Analytiques
	/// </summary>
	public class AnalytiquePrefServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IAnalytiquePrefServiceDynamic_ForWCF>, IAnalytiquePrefService
	{
		#region Constructors

		/// <summary>
		/// The endpoint name, configuration file, client context and service provider all go
		/// straight to ServiceProxyBase; the adapter keeps no state of its own.
		/// </summary>
		public AnalytiquePrefServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

        #endregion

		#region IAnalytiquePrefService Implementation

		#region CO_PrefAnalytique version MasterService (IdMasque non fournis)

		/// <summary>
		/// Charge les seules valeurs des préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis. retourne un agrégat si un ou plusieurs besoins son trouvés
		/// </summary>
		/// <returns>l'entite préférence est l'agrégat des valeurs des besoins de préférence du context RepertoireDossier et du context RepertoirePropriete. Si pas de besoin ciblé trouvé retourne null. Si aucune valeur trouvée retourne un objet vide</returns>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			// BeforeCall runs outside the try, so AfterCall runs only once BeforeCall has
			// completed. From then on AfterCall runs exactly once per method call, however many
			// attempts were made and whether the call returned or threw.
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				// Counts the failed attempts of this method call only; it starts again at 0 on
				// every call.
				int i = 0;
				// This loop has no limit of its own. It ends only when the remote call returns or
				// OnExceptionCall returns false, so the retry bound lives entirely in that
				// handler.
				while (true)
				{
					// Every failure is passed to OnExceptionCall with the number of earlier failed
					// attempts, which is 0 on the first failure. If it returns true, the same call
					// is retried with the same arguments. If it returns false, "throw;" rethrows
					// the exception with its original stack trace.
					try { return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("ChargerAggregatPreferenceValeur"); }
		}

		#endregion

		#region CO_PrefAnalytique version Compta (IdMasque fourni)

		/// <summary>
		/// Charge les seules valeurs des préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis. retourne un agrégat si un ou plusieurs besoins son trouvés
		/// </summary>
		/// <param name="idMasque">Masque du modéle d'écriture (IdModeleSaisie pour la compta) </param>
		/// <returns>l'entite préférence est l'agrégat des valeurs des besoins de préférence du context RepertoireDossier et du context RepertoirePropriete. Si pas de besoin ciblé trouvé retourne null. Si aucune valeur trouvée retourne un objet vide</returns>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
		{
			// This overload logs under the same operation name as the one without idMasque, so
			// BeforeCall and AfterCall records do not tell the two apart.
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					// idMasque is passed through as given, null included.
					try { return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("ChargerAggregatPreferenceValeur"); }
		}

		#endregion

		#region CO_PrefAnalytique

		#region CO_PrefAnalytique version MasterService (IdMasque non fourni)

		/// <summary>
		/// Charge la synthese des préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis
		/// </summary>
		/// <returns>l'entite préférence est le résultat global. Si pas de besoin ciblé trouvé retourne null. Si aucune valeur trouvée retourne un objet vide</returns>
		public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Guid idConcept)
		{
			// Every operation in this adapter follows the same order: BeforeCall, then the retry
			// loop, then AfterCall in the finally.
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try { return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}

		#endregion

		#region CO_PrefAnalytique version Compta (IdMasque fourni)

		/// <summary>
		/// Charge la synthese des préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis
		/// </summary>
		/// <param name="idMasque">Masque du modéle d'écriture (IdModeleSaisie pour la compta) </param>
		/// <returns>l'entite préférence est le résultat global. Si pas de besoin ciblé trouvé retourne null. Si aucune valeur trouvée retourne un objet vide</returns>
		public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try { return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}

		#endregion

		#region CO_PrefAnalytique version MasterService (IdMasque non fourni) avec contexte

		/// <summary>
		/// Charge la synthese des préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis
		/// </summary>
		/// <returns>l'entite préférence est le résultat global. Si pas de besoin ciblé trouvé retourne null. Si aucune valeur trouvée retourne un objet vide</returns>
		public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try { return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}

		#endregion

		#region CO_PrefAnalytique version Compta (IdMasque fourni) avec contexte

		/// <summary>
		/// Charge la synthese des préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis
		/// </summary>
		/// <param name="idMasque">Masque du modéle d'écriture (IdModeleSaisie pour la compta) </param>
		/// <returns>l'entite préférence est le résultat global. Si pas de besoin ciblé trouvé retourne null. Si aucune valeur trouvée retourne un objet vide</returns>
		public virtual BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					try { return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}

		#endregion

		#endregion

		#region CO_PrefAnalytique version MasterService (IdMasque non fourni)

		/// <summary>
		/// Enregistre les préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis
		/// </summary>
		/// <param name="entite">l'entite préférence contenant les valeurs par context ( la clef du dictionnaire ) et les besoins alimentés</param>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefAnalytique entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					// A retry sends the same entite again in a new request, with the same contexte
					// and idConcept.
					try { return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("EnregistrerPreferenceValeur"); }
		}

        #endregion

        #region CO_PrefAnalytique version Compta (IdMasque fourni)

        /// <summary>
        /// Enregistre les préférences de masterservice du compte de l'agence d'appel concernés par les besoins de préférences de données fournis
        /// </summary>
        /// <param name="idMasque">Masque du modéle d'écriture (IdModeleSaisie pour la compta) </param>
        /// <param name="entite">l'entite préférence contenant les valeurs par context ( la clef du dictionnaire ) et les besoins alimentés</param>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefAnalytique entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int i = 0;
				while (true)
				{
					// A retry sends the same entite and idMasque again in a new request.
					try { return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("EnregistrerPreferenceValeur"); }
		}

		#endregion

		#region IPreferenceComptaService<TypePrefAnalytique> Members

		/// <summary>
		/// Charge la Liste des préférences de compta
		/// </summary>
		/// <param name="idCategorie">null pour charger toutes les préférences</param>
		/// <returns>liste des références de code Prefs</returns>
		public virtual BusinessResult<List<PreferenceCompta<TypePrefAnalytique>>> ChargerListePreferenceCompta(Guid idCategorie)
		{
			this.BeforeCall("ChargerListePreferenceCompta");
			try
			{
				int i = 0;
				while (true)
				{
					// idCategorie is forwarded unchanged; the retry rules are the same as for the
					// other operations.
					try { return this.InnerInterface.ChargerListePreferenceCompta(idCategorie); } catch (Exception ex) { if (this.OnExceptionCall(ex, i)) i++; else throw; }
				}
			}
			finally { this.AfterCall("ChargerListePreferenceCompta"); }
		}

		#endregion

		#endregion
	}
}
