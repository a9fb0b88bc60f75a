/*
 * Bridges IParametresServiceV1 and IParametresServiceV1Dynamic_ForWCF in both directions for the
 * same ten parameter operations. ParametresServiceV1Dynamic_ForWCF_Adapter is built from an
 * endpoint configuration name and a WCF configuration file; it presents IParametresServiceV1 and
 * forwards to its ForWCF InnerInterface. ParametresServiceV1_Adapter, a StandardServiceStubBase,
 * presents the ForWCF interface and forwards to an IParametresServiceV1. Each forwarding method
 * calls BeforeCall, retries the inner call while OnExceptionCall accepts the failure count, and
 * calls AfterCall in a finally block. It returns the stored result only after all of that. Warning
 * 1591 stays off until the restore at the end.
 */
#pragma warning disable 1591
namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	
	
	/// <summary>
	///ParametresService ‚Äë Service Web de param√®tres internes
	///</summary>
	public class ParametresServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParametresServiceV1Dynamic_ForWCF>, IParametresServiceV1 {
		
		/// <summary>
		/// All four values go unchanged to ServiceProxyBase. This adapter declares no fields, so
		/// everything it forwards through comes from the base.
		/// </summary>
		public ParametresServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		/// <summary>
		///LireParametresClassifications
		///\~english
		///Get parameters relating to classifications for applications
		///\~french
		///Renvoi les param√®tres des classifications pour les applications
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<ParametresClassificationsV1> LireParametresClassifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// BeforeCall precedes the try, so AfterCall runs only for calls whose BeforeCall
			// returned normally.
			this.BeforeCall("LireParametresClassifications");
			// flag counts the failed attempts within this one call, starting from 0, and it is the
			// value OnExceptionCall receives.
			int flag = 0;
			// retour is assigned only on a successful attempt. The code still compiles because the
			// loop can be left only by the break after that assignment or by a throw.
			Lanlavik.Data.SimpleBusinessResultV2<ParametresClassificationsV1> retour;
			try {
				while (true) {
					try {
						// The same context reference is passed on every attempt.
						retour = this.InnerInterface.LireParametresClassifications(context);
						break;
					}
					catch (System.Exception exception) {
						// Example: if the first two attempts throw and OnExceptionCall answers
						// true for flag 0 and flag 1, flag reaches 2 and the third attempt's
						// result is kept.
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							// A bare throw leaves with the original exception and stack trace;
							// retour stays unassigned and is never read.
							throw;
						}
					}
				}
			}
			finally {
				// Runs before the return below, so by the time the caller gets retour, the
				// AfterCall hook has already finished.
				this.AfterCall("LireParametresClassifications");
			}
			// Reached only after a break, so retour holds the result of the attempt that
			// succeeded.
			return retour;
		}
		
		/// <summary>
		///LireParametresNotifications
		///\~english
		///Get parameters relating to notifications for applications
		///\~french
		///Renvoi les param√®tres des notifications pour les applications
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV1> LireParametresNotifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// Forwards like LireParametresClassifications, but for ParametresNotificationV1. The
			// inner call is by C# method, while the strings given to BeforeCall and AfterCall must
			// be kept in step by hand.
			this.BeforeCall("LireParametresNotifications");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV1> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.LireParametresNotifications(context);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireParametresNotifications");
			}
			return retour;
		}
		
		/// <summary>
		///LireParametresNotificationsV2
		///\~english
		///Get parameters relating to notifications for applications
		///\~french
		///Renvoi les param√®tres des notifications pour les applications
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV2> LireParametresNotificationsV2(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// Separate from LireParametresNotifications only by the inner method it calls and its
			// ParametresNotificationV2 result.
			this.BeforeCall("LireParametresNotificationsV2");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV2> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.LireParametresNotificationsV2(context);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireParametresNotificationsV2");
			}
			return retour;
		}
		
		/// <summary>
		/// LireListeGroupes
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<GroupeV1>> LireListeGroupes(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			// The IEnumerable<GroupeV1> inside the result is handed back as received; the adapter
			// does not enumerate it.
			this.BeforeCall("LireListeGroupes");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<GroupeV1>> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.LireListeGroupes(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeGroupes");
			}
			return retour;
		}
		
		/// <summary>
		/// LireListeSecteurs ‚Äê r√©cup√©rer les param√®tres de secteur
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<SecteurV1>> LireListeSecteurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			// Same forwarding as LireListeGroupes, with SecteurV1 items.
			this.BeforeCall("LireListeSecteurs");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<SecteurV1>> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.LireListeSecteurs(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeSecteurs");
			}
			return retour;
		}
		
		/// <summary>
		/// DoitMoulinerGI ‚Äê V√©rifie si l'application GI doit se moulinner ou si elle doit uniquement afficher la page d'attente de rafra√Æchissement
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> DoitMoulinerGI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, System.Version giVersion) {
			// Both contexte and giVersion are forwarded in the same order on every attempt, and a
			// null giVersion is passed on as it is.
			this.BeforeCall("DoitMoulinerGI");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<bool> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.DoitMoulinerGI(contexte, giVersion);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("DoitMoulinerGI");
			}
			return retour;
		}
		
		/// <summary>
		/// LirePreferencesGenerales : r√©cup√©rer les param√®tres des pr√©f√©rences g√©n√©rales
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<PreferencesGeneralesV1> LirePreferencesGenerales(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			// A single-argument read whose PreferencesGeneralesV1 result passes through untouched.
			this.BeforeCall("LirePreferencesGenerales");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<PreferencesGeneralesV1> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.LirePreferencesGenerales(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LirePreferencesGenerales");
			}
			return retour;
		}
		
		/// <summary>
		/// LireServeurIntegration
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<string> LireServeurIntegration(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			// Forwards a read whose payload is a string; the adapter adds no handling of its own
			// for a null or empty value.
			this.BeforeCall("LireServeurIntegration");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<string> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.LireServeurIntegration(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireServeurIntegration");
			}
			return retour;
		}
		
		/// <summary>
		/// LirePreferencesSynchronisationBase : r√©cup√©rer les param√®tres de pr√©f√©rences de synchronisation des bases
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<PreferencesV1> LirePreferencesSynchronisationBase(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			// Reads the PreferencesV1 that the method below accepts in return.
			this.BeforeCall("LirePreferencesSynchronisationBase");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<PreferencesV1> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.LirePreferencesSynchronisationBase(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LirePreferencesSynchronisationBase");
			}
			return retour;
		}
		
		/// <summary>
		/// EnregistrerPreferencesSynchronisationBase : enregistrer les param√®tres de pr√©f√©rences de synchronisation des bases
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerPreferencesSynchronisationBase(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, PreferencesV1 preferencesV1) {
			// A retry calls the inner Enregistrer method again with the same contexte and
			// preferencesV1 references, so the write is repeated each time OnExceptionCall answers
			// true.
			this.BeforeCall("EnregistrerPreferencesSynchronisationBase");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2 retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.EnregistrerPreferencesSynchronisationBase(contexte, preferencesV1);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerPreferencesSynchronisationBase");
			}
			return retour;
		}
	}
	
	/// <summary>
	/// Declares no constructor, so only the default one exists. The IParametresServiceV1 it
	/// forwards to is the InnerInterface of StandardServiceStubBase.
	/// </summary>
	public class ParametresServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParametresServiceV1>, IParametresServiceV1Dynamic_ForWCF {
		
		/// <summary>
		///LireParametresClassifications
		///\~english
		///Get parameters relating to classifications for applications
		///\~french
		///Renvoi les param√®tres des classifications pour les applications
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<ParametresClassificationsV1> LireParametresClassifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// Mirrors the adapter above, with the roles of the two interfaces swapped; the hook
			// names are the plain operation names in both classes.
			this.BeforeCall("LireParametresClassifications");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<ParametresClassificationsV1> retour;
			try {
				while (true) {
					try {
						// A call through the ForWCF interface lands here and goes straight to the
						// IParametresServiceV1 implementation.
						retour = this.InnerInterface.LireParametresClassifications(context);
						break;
					}
					catch (System.Exception exception) {
						// Each true answer adds one to flag, so the next OnExceptionCall sees how
						// many attempts have already failed.
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				// Runs after success and after a rethrow alike, once per call.
				this.AfterCall("LireParametresClassifications");
			}
			return retour;
		}
		
		/// <summary>
		///LireParametresNotifications
		///\~english
		///Get parameters relating to notifications for applications
		///\~french
		///Renvoi les param√®tres des notifications pour les applications
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV1> LireParametresNotifications(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			this.BeforeCall("LireParametresNotifications");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV1> retour;
			try {
				while (true) {
					try {
						// Forwards the notifications read unchanged; only the result type differs
						// from the classifications read.
						retour = this.InnerInterface.LireParametresNotifications(context);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireParametresNotifications");
			}
			return retour;
		}
		
		/// <summary>
		///LireParametresNotificationsV2
		///\~english
		///Get parameters relating to notifications for applications
		///\~french
		///Renvoi les param√®tres des notifications pour les applications
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV2> LireParametresNotificationsV2(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			this.BeforeCall("LireParametresNotificationsV2");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<ParametresNotificationV2> retour;
			try {
				while (true) {
					try {
						// Calls the V2 inner method, which is distinct from
						// LireParametresNotifications despite taking the same context.
						retour = this.InnerInterface.LireParametresNotificationsV2(context);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireParametresNotificationsV2");
			}
			return retour;
		}
		
		/// <summary>
		/// LireListeGroupes
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<GroupeV1>> LireListeGroupes(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			this.BeforeCall("LireListeGroupes");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<GroupeV1>> retour;
			try {
				while (true) {
					try {
						// The sequence of groups is passed back without being read here.
						retour = this.InnerInterface.LireListeGroupes(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeGroupes");
			}
			return retour;
		}
		
		/// <summary>
		/// LireListeSecteurs ‚Äê r√©cup√©rer les param√®tres de secteur
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<SecteurV1>> LireListeSecteurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			this.BeforeCall("LireListeSecteurs");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IEnumerable<SecteurV1>> retour;
			try {
				while (true) {
					try {
						// Passes back the sector sequence without reading it, as the groups read
						// does.
						retour = this.InnerInterface.LireListeSecteurs(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireListeSecteurs");
			}
			return retour;
		}
		
		/// <summary>
		/// DoitMoulinerGI ‚Äê V√©rifie si l'application GI doit se moulinner ou si elle doit uniquement afficher la page d'attente de rafra√Æchissement
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<bool> DoitMoulinerGI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, System.Version giVersion) {
			this.BeforeCall("DoitMoulinerGI");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<bool> retour;
			try {
				while (true) {
					try {
						// Argument order matches the interface signature: context first, then
						// version.
						retour = this.InnerInterface.DoitMoulinerGI(contexte, giVersion);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("DoitMoulinerGI");
			}
			return retour;
		}
		
		/// <summary>
		/// LirePreferencesGenerales : r√©cup√©rer les param√®tres des pr√©f√©rences g√©n√©rales
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<PreferencesGeneralesV1> LirePreferencesGenerales(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			this.BeforeCall("LirePreferencesGenerales");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<PreferencesGeneralesV1> retour;
			try {
				while (true) {
					try {
						// Plain forwarding of the general-preferences read.
						retour = this.InnerInterface.LirePreferencesGenerales(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LirePreferencesGenerales");
			}
			return retour;
		}
		
		/// <summary>
		/// LireServeurIntegration
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<string> LireServeurIntegration(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			this.BeforeCall("LireServeurIntegration");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<string> retour;
			try {
				while (true) {
					try {
						// The string result travels back inside SimpleBusinessResultV2<string>
						// without being inspected.
						retour = this.InnerInterface.LireServeurIntegration(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LireServeurIntegration");
			}
			return retour;
		}
		
		/// <summary>
		/// LirePreferencesSynchronisationBase : r√©cup√©rer les param√®tres de pr√©f√©rences de synchronisation des bases
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<PreferencesV1> LirePreferencesSynchronisationBase(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte) {
			this.BeforeCall("LirePreferencesSynchronisationBase");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<PreferencesV1> retour;
			try {
				while (true) {
					try {
						// Returns the PreferencesV1 read that pairs with the write below.
						retour = this.InnerInterface.LirePreferencesSynchronisationBase(contexte);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("LirePreferencesSynchronisationBase");
			}
			return retour;
		}
		
		/// <summary>
		/// EnregistrerPreferencesSynchronisationBase : enregistrer les param√®tres de pr√©f√©rences de synchronisation des bases
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerPreferencesSynchronisationBase(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, PreferencesV1 preferencesV1) {
			this.BeforeCall("EnregistrerPreferencesSynchronisationBase");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2 retour;
			try {
				while (true) {
					try {
						// The write is forwarded with the caller's own references. A retry sends
						// the same preferences again.
						retour = this.InnerInterface.EnregistrerPreferencesSynchronisationBase(contexte, preferencesV1);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("EnregistrerPreferencesSynchronisationBase");
			}
			// Reached only after a successful attempt's break, so callers never see an unassigned
			// result.
			return retour;
		}
	}
}
#pragma warning restore 1591
