/*
 * Supplies the display rights for group, sector, site and the provider part, and the labels for
 * group, sector and site, each wrapped in a BusinessResult.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    public interface IChoixEntrepriseUIRules
    {
        BusinessResult<RightType> DonnerDroitAffichageGroupe();
        BusinessResult<RightType> DonnerDroitAffichageSecteur();
        BusinessResult<RightType> DonnerDroitAffichageSite();
        BusinessResult<RightType> DonnerDroitPartiePrestataire();
        BusinessResult<string> DonnerLibelleGroupe();
        BusinessResult<string> DonnerLibelleSecteur();
        BusinessResult<string> DonnerLibelleSite();
    }
}
