using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Compta
{
	/// <summary>
	/// Permet de récupérer les méthodes qui doivent être lancées lors du click sur les menus
	/// </summary>
	public interface IFournisseurMetierComptaGeneApplication
	{
		/// <summary>
		/// Each menu action returns the result of the step that follows domain selection, so the
		/// caller can decide what to do next.
		/// </summary>
		BusinessResult<AfterDomainIsSelectedResult> TransfertDossiers();
		BusinessResult<AfterDomainIsSelectedResult> IntegrationDossier();
		BusinessResult<AfterDomainIsSelectedResult> IntegrationAuto();
		BusinessResult<AfterDomainIsSelectedResult> ReceptionDossiersWebTransfert();
		BusinessResult<AfterDomainIsSelectedResult> TransfertMaJs();
		BusinessResult<AfterDomainIsSelectedResult> PreparationDossier();
		/// <summary>
		/// Must run before the menu actions that deploy commands; the flag selects visual or
		/// non-visual mode.
		/// </summary>
		void InitialiserCommandDeploymentProvider(bool estModeVisuel);
		BusinessResult<AfterDomainIsSelectedResult> DeclencherSauvegardeAutoListeDossiers();
		/// <summary>
		/// When the flag is true, an automatic entry into a file is attempted before the choice is
		/// offered.
		/// </summary>
		BusinessResult<AfterDomainIsSelectedResult> LancerChoixDossier(bool doitTenteEntreeAutoDossier);
		/// <summary>
		/// Traitements pour une éditorisation.
		/// </summary>
		BusinessResult<bool> PiloterSortieApplication();

		/// <summary>
		/// Initialisation du domaine compta.
		/// ATTENTION : Doit être le premier appel du domaine Compta !
		/// Actuellement appelé à deux endroits :
		/// Dans Lanlavik.Compta.UISilverlight.UIge.Sociétés
		/// Suite à problème avec contexteCache dans ManagerAccesAdministrationGe appelé depuis domaine RH
		/// On n'appelle pas le domaine GE car le provider est désactivé.
		/// </summary>
		BusinessResult InitialiserDomaineCompta();

		/// <summary>
		/// Mise à jour de la liaison digital.
		/// </summary>
		BusinessResult ActualiserLiaisonMideVo();

		/// <summary>
		/// Returns a result object rather than a bare status, so first-start setup can report what
		/// was initialised.
		/// </summary>
		BusinessResult<ResultatInitialisationDonneesPremiereEntreeApplication> InitialiserDonneesPremiereEntreeApplication();
	}
}
