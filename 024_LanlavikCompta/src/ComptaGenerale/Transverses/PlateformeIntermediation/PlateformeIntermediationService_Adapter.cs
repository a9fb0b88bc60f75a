using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
	/// <summary>
	/// Stub de classe d'interception de la classe Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation.PlateformeIntermediationService
	/// à placer dans le namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation.
	/// </summary>
	public partial class PlateformeIntermediationService_Adapter : StandardServiceStubBase<IPlateformeIntermediationService>, IPlateformeIntermediationServiceDynamic_ForWCF
	{
		#region Classe d'interception step-in


		/// <summary>
		/// Méthodes à l'intérieur de la plateforme d'intermédiation
		/// </summary>
		/// <param name="accesPI">Clé à insérer</param>
		/// <returns>Résultat du service</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerClePI(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne accesPI)
		{
			
			// Server side: this stub implements IPlateformeIntermediationServiceDynamic_ForWCF and
			// forwards to an IPlateformeIntermediationService. BeforeCall runs once per incoming
			// call.
			BeforeCall("EnregistrerClePI");
			// i starts at 0 for each call, so retry counts are never shared between calls.
			int i = 0;
			try {
				while(true) {
					try {
						return InnerInterface.EnregistrerClePI(accesPI);
					} catch (Exception ex) {
						// A true answer from OnExceptionCall repeats the call with i raised by
						// one, and false rethrows unchanged. For example, if three attempts fail
						// and it answers true to 0 and 1 and false to 2, the third exception is
						// rethrown.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// Paired with BeforeCall, once per call.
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
						// The secret bytes are handed on as received, and nothing here stores
						// them.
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
						// Same retry rules as the other methods.
						return InnerInterface.CleExiste(domaineId);
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// AfterCall also runs when the final exception is rethrown.
				AfterCall("CleExiste");
			}
			
		}
		#endregion
	}
}
