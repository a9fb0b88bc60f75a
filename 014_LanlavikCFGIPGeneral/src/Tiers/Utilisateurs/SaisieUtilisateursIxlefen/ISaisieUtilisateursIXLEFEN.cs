using System.ServiceModel;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursIxlefen
{
    /// <summary>
    /// Contrat du module SaisieUtilisateursIxlefen
    /// </summary>
    [XmlSerializerFormat]
    public interface ISaisieUtilisateursIXLEFEN
    {
        /// <summary>
        /// Obtenir la liste des roles pour l'utilisateur, par entreprise. Si il n'est pas créé alors la liste renvoie tous les roles de toutes les entreprises
        /// </summary>
        ListView<EntrepriseEtablissementRolesVisuelView> ObtenirListeDesRolesParEntreprise();
    }
}
