using System;
using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "IMesEditionsService")]
	[StandardFaults()]
	public interface IMesEditionsServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charger les personnalisations des états pour un dossier donné.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier concerné. Si NULL, le dossier construit à partir du dossier courant est utilisé.
		/// Il s'agit du dossier actuel dont l'identifiant a pu être bricolé. Les dossiers comptables ne possèdent pas de vrai ID.</param>
		/// <param name="cible">Type ciblé par la personnalisation.</param>
		/// <param name="estDossierEtalon">Indique si le dossier est etalon pour identifier le bon ID</param>
		/// <returns>La liste des personnalisations de type et de domaine donnés.</returns>
		[OperationContract]
		BusinessResult<MesEditionsPersonnalisation> ChargerPersonnalisationDossier(Guid dossierId, TypePersonnalisation cible, bool estDossierEtalon);

		/// <summary>
		/// Indique si la cible du paramétrage est personnalisable.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="cible">Cible de la personnalisation</param>
		/// <returns>True si la cible est éligible à la personnalisation.</returns>
		[OperationContract]
		BusinessResult<bool> EstPersonnalise(Guid dossierId, TypePersonnalisation cible);

		/// <summary>
		/// Indique si la cible du paramétrage est personnalisable.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="cible">Cible de la personnalisation</param>
		/// <param name="domaineId">Identifiant du domaine de l'édition.</param>
		/// <returns>True si la cible est éligible à la personnalisation.</returns>
		[OperationContract]
		BusinessResult<bool> EstPersonnaliseAvecDomaine(Guid dossierId, TypePersonnalisation cible, int domaineId);

		/// <summary>
		/// Personnaliser le paramétrage comptable du dossier donné.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier ciblé par la personnalisation.</param>
		/// <param name="cible">Type ciblé par la personnalisation. Un paramétrage peut être complet ou uniquement réservé aux éditions. Des domaines peuvent être renseignés pour restreindre encore la personnalisation.</param>
		/// <param name="reprendreEtalon">Si vrai, le paramétrage du dossier étalon est utilisé pour initialiser le paramétrage du nouveau dossier. Sinon, le paramétrage du dossier "réceptionné" par le cabinet ou un distributeur pour la nouvelle déclaration est utilisé.</param>
		/// <returns>Résultat métier</returns>
		[OperationContract]
		BusinessResult CreerPersonnalisation(Guid dossierId, TypePersonnalisation cible, bool reprendreEtalon);

		/// <summary>
		/// Supprimer une personnalisation pour le dossier spécifié.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="cible">Cible de la personnalisation</param>
		/// <returns>Résultat métier</returns>
		[OperationContract]
		BusinessResult SupprimerPersonnalisation(Guid dossierId, TypePersonnalisation cible);

		/// <summary>
		/// Dupliquer des personnalisations d'un  dossier vers un autre.
		/// </summary>
		/// <param name="dossierSourceId">Identifiant du dossier personnalisé à cloner</param>
		/// <param name="sourceDomaineId">Identifiant du domaine restreint à cloner. 0 pour exporter toutes les personnalisations du dossier source.</param>
		/// <param name="dossierCourantId">Identifiant du dossier qui sera modifié lors de l'import des personnalisations</param>
		/// <param name="dossierSourceEstEtalon">Indique si le dossier base est un dossier étalon</param>
		/// <param name="dossierCourantEstEtalon">Indique si le dossier courant est un dossier étalon</param>
		/// <param name="cible">Type de la cible</param>
		/// <returns>Résultat métier</returns>
		[OperationContract]
		BusinessResult CopierPersonnalisationDossier(Guid dossierSourceId, int sourceDomaineId, bool dossierSourceEstEtalon, Guid dossierCourantId, bool dossierCourantEstEtalon, TypePersonnalisation cible);

		/// <summary>
		/// Duppliquer le paramétrage comptable pour le nouveau service client
		/// </summary>
		/// <param name="dossierId">l'id du dossier sur lequel dupliquer le pramètrage</param>
		[OperationContract]
		BusinessResult DupliquerParametrageComptable(Guid dossierId);

		/// <summary>
		/// Met à jour le paramétrage EA
		/// </summary>
		/// <param name="personnalisation">personnalisation mise à jour</param>
		/// <param name="personnaliserCible">indique que l'ilôt cible n'est pas encore personnalisé. Il faut le personnaliser, sinon l'ordre n'est pas sauvegardé.</param>
		[OperationContract]
		BusinessResult MettreAJourPersonnalisation(MesEditionsPersonnalisation personnalisation, bool personnaliserCible);
	}
}
