using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
	#region Classe PlateformeIntermediationServiceDynamic_ForWCF_Adapter
	/// <summary>
	/// Classe de proxy dynamique basée sur les infrastructures dynamiques, adapter basé sur l'objet exposé PlateformeIntermediationService_Adapter.
	/// </summary>
	public partial class PlateformeIntermediationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPlateformeIntermediationServiceDynamic_ForWCF>, IPlateformeIntermediationService
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="endpointConfigurationName">Nom du endpoint.</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF.</param>
		/// <param name="context">Contexte client.</param>
		/// <param name="serviceProvider">Service provider.</param>
		public PlateformeIntermediationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#region Accès aux méthodes


		/// <summary>
		/// Méthodes à l'intérieur de la plateforme d'intermédiation
		/// </summary>
		/// <param name="accesPI">Clé à insérer</param>
		/// <returns>Résultat du service</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerClePI(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne accesPI)
		{
			
			// Client side: this adapter exposes IPlateformeIntermediationService and forwards to
			// InnerInterface. BeforeCall runs once per call, before the first attempt.
			BeforeCall("EnregistrerClePI");
			int i = 0;
			try {
				while(true) {
					try {
						// accesPI is passed unchanged to every attempt.
						return InnerInterface.EnregistrerClePI(accesPI);
					} catch (Exception ex) {
						// OnExceptionCall is given i, the number of retries so far, and is the
						// only thing besides a return that ends the loop. False rethrows the
						// original exception.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// Runs once, after success or after the final rethrow.
				AfterCall("EnregistrerClePI");
			}
			
		}

		/// <summary>
		/// Méthodes à l'intérieur de la plateforme d'intermédiation
		/// </summary>
		/// <returns>Résultat du service</returns>
		public virtual Lanlavik.Data.BusinessResult DesactiverClePI(int domaineId)
		{
			
			BeforeCall("DesactiverClePI");
			int i = 0;
			try {
				while(true) {
					try {
						// domaineId is forwarded as given.
						return InnerInterface.DesactiverClePI(domaineId);
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("DesactiverClePI");
			}
			
		}

		/// <summary>
		/// Méthodes à l'intérieur de la plateforme d'intermédiation
		/// </summary>
		/// <returns>Clé d'accès externe chiffré</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> ObtenirAccesExterneChiffre()
		{
			
			BeforeCall("ObtenirAccesExterneChiffre");
			int i = 0;
			try {
				while(true) {
					try {
						// Takes no argument. The BusinessResult wrapper comes back as the inner
						// call built it.
						return InnerInterface.ObtenirAccesExterneChiffre();
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("ObtenirAccesExterneChiffre");
			}
			
		}

		/// <summary>
		/// Méthodes à l'intérieur de la plateforme d'intermédiation
		/// </summary>
		/// <returns>Clé d'accès externe chiffré</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> ObtenirAccesExterneChiffrePourUnDomaine(int domaineId)
		{
			
			BeforeCall("ObtenirAccesExterneChiffrePourUnDomaine");
			int i = 0;
			try {
				while(true) {
					try {
						// Same retry rules, for the given domaineId.
						return InnerInterface.ObtenirAccesExterneChiffrePourUnDomaine(domaineId);
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("ObtenirAccesExterneChiffrePourUnDomaine");
			}
			
		}

		/// <summary>
		/// Méthodes à l'intérieur de la plateforme d'intermédiation
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<byte[]> ObtenirSecret(int domaineId)
		{
			
			BeforeCall("ObtenirSecret");
			int i = 0;
			try {
				while(true) {
					try {
						// The byte array is returned inside the BusinessResult as received,
						// without being read or kept here.
						return InnerInterface.ObtenirSecret(domaineId);
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("ObtenirSecret");
			}
			
		}

		/// <summary>
		/// Méthodes à l'intérieur de la plateforme d'intermédiation
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> CleExiste(int domaineId)
		{
			
			BeforeCall("CleExiste");
			int i = 0;
			try {
				while(true) {
					try {
						// The answer is a BusinessResult<bool>, so the flag travels with the
						// result rather than as a bare bool.
						return InnerInterface.CleExiste(domaineId);
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// One AfterCall for the whole call, whatever the number of attempts.
				AfterCall("CleExiste");
			}
			
		}
		#endregion
	}
	#endregion
}
