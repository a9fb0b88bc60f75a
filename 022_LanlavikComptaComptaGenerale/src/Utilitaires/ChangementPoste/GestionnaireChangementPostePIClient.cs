using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
	/// <summary>
	/// Gestionnaire du code tempo pour le changement de poste lié à la plateforme d'intermédiation
	/// </summary>
	public class GestionnaireChangementPostePIClient : IGestionnaireChangementPostePI
	{
		#region Méthodes publiques
		/// <summary>
		/// Activer pour le domaine courant la plateforme d''intermédiation
		/// </summary>
		/// <param name="domaineId">Le domaine à activer</param>
		public BusinessResult ActiverPI(int domaineId)
		{
			//Activer la PI du poste serveur
			return ServiceProviderHelper<IPlateformeIntermediationService>.Instance.ObtenirSecret(domaineId);
		}

		/// <summary>
		/// Activer pour le domaine courant la plateforme d''intermédiation depuis un code tempo
		/// </summary>
		/// <param name="domaineId">Le domaine à activer</param>
		/// <param name="codeTempo">Le code tempo à vérifier</param>
		public BusinessResult ActiverPIDepuisCodeTempo(int domaineId, string codeTempo)
		{
			//Activer la PI du domaine courant depuis le code tempo donné
			return ServiceProviderHelper<IGestionCodeTempoPIService>.Instance.DemanderAuthentificationPIViaCodeTempo(domaineId, codeTempo);
		}

		/// <summary>
		/// Demander un code tempo depuis le serveur avec la PI
		/// </summary>
		/// <param name="domaineId">Le domaine courant</param>
		/// <returns>code tempo généré par le serveur</returns>
		public BusinessResult<CodeTemporaire> DemanderCodeTempoPI(int domaineId)
		{
			return ServiceProviderHelper<IGestionCodeTempoPIService>.Instance.DemanderCodeTempoChangementPostePI(domaineId);
		}

		/// <summary>
		/// Désactiver la clé d''accès et le secret de la plateforme d''intermédiation
		/// </summary>
		/// <param name="domaineId">Le domaine concerné.</param>
		public BusinessResult DesactiverClePI(int domaineId)
		{
			return ServiceProviderHelper<IPlateformeIntermediationService>.Instance.DesactiverClePI(domaineId);
		}

		/// <summary>
		/// Indique si un accès externe actif existe pour le domaine.
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine.</param>
		public BusinessResult<bool> CleExisteEtActif(int domaineId)
		{
			BusinessResult<bool> ret = new BusinessResult<bool>();
			BusinessResult<AccesExterne> brExistePI = ServiceProviderHelper<IPlateformeIntermediationService>.Instance.ObtenirAccesExterneChiffrePourUnDomaine(domaineId);
			ret.Merge(brExistePI);
			// The value is false on any failure, on a missing access, or on an inactive one;
			// errors are still merged so the caller can tell these cases apart.
			ret.Value = brExistePI.IsSuccess && brExistePI.Value != null && brExistePI.Value.EstActif;
			return ret;
		}
		#endregion
	}
}
