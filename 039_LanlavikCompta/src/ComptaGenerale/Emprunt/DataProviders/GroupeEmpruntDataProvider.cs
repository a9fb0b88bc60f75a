using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Accesseur à la table des groupe sur un dossier
    /// </summary>
    public class GroupeEmpruntDataProvider : GroupeDataProviderCommon<GroupeEmpruntDataProvider>
    {
        /// <summary>
        /// Renvoi toutes les entités triées
        /// </summary>
        /// <param name="businessResult">retour de l'appel de chargerListe (succès ou non)</param>
        /// <returns>le résultat de ce chargementetval</returns>
        protected override IEnumerable<GroupePourListe> LoadValues(out BusinessResult businessResult)
        {
            // The groups are loaded for the current file's id with the file origin, so only groups
            // defined on this file are returned, not shared ones. Any violation from the call is
            // handed back to the base class through businessResult.
            return ServiceProviderHelper<IGroupeService>.Instance.ChargerListe(EntreeComptaUIContext.DefaultContext.DossierId, EnumGroupeOrigine.Dossier, out businessResult);
        }
    }
}
