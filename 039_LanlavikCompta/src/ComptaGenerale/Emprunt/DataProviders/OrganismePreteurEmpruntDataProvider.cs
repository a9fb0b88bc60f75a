using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Accesseur à la table des organismes préteurs sur un dossier
    /// </summary>
    public class OrganismePreteurEmpruntDataProvider : OrganismePreteurDataProviderCommon<OrganismePreteurEmpruntDataProvider>
    {
        /// <summary>
        /// Renvoi toutes les entités triées
        /// </summary>
        /// <param name="businessResult">retour de l'appel de chargerListe (succès ou non)</param>
        /// <returns>le résultat de ce chargementetval</returns>
        protected override IEnumerable<OrganismePreteurPourListe> LoadValues(out BusinessResult businessResult)
        {
            // Lenders are loaded for the current file's id with the file origin, so lenders of
            // other origins are not included. Any violation from the call is handed back through
            // businessResult.
            return ServiceProviderHelper<IOrganismePreteurService>.Instance.ChargerListe(EntreeComptaUIContext.DefaultContext.DossierId, EnumOrganismePreteurOrigine.Dossier, out businessResult);
        }
    }
}
