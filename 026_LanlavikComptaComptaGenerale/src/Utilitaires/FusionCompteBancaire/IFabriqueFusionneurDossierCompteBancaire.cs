using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    /// <summary>
    /// Fournit les objets chargés de fusionner les données de compte bancaire d'un dossier fourni en entrée
    /// </summary>
    public interface IFabriqueFusionneurDossierCompteBancaire
    {
        /// <summary>
        /// Fabrique tous les fusionneurs liés aux types d'information référencés dans un dossier
        /// </summary>
        /// <returns>Les fusionneurs de compte bancaire du dossier</returns>
        List<IFusionneurDossierCompteBancaire> FabriquerFusionneurDossierCompteBancaire();
    }
}
