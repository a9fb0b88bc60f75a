/*
 * Supplies the CFGIP establishment and folder records for folder initialisation.
 */
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    public interface IFournisseurInitialisationDossierCfgip
    {
        Etablissement FournirEtablissement();
        Dossier FournirDossierCfgip();
    }
}
