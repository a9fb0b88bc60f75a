/*
 * Provides the localized message shown when user information is missing. The text comes from the
 * application resource table, and the property is virtual so a subclass can return other text.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Entities.Plateforme;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>Ressources pour le PlateformeInfosEntrepriseView</summary>
    /// @ingroup Ressource
    public class PlateformeInfosEntrepriseRessources : IPlateformeInfosEntrepriseRessources
    {
        /// <summary>Message "Infos utilisateur non renseignée"</summary>
        public virtual string InfoUtilisateurNonRenseigneeMessage 
        { 
            get 
            {
                // The string is fetched on every read rather than cached.
                return ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InfoUtilisateurNonRenseignee");
            }
        }
    }
}
