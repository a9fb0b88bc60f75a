using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;

namespace Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses
{
    /// <summary>
    /// Fabrique IExportCarnetAdresses
    /// </summary>
    public static class FabriqueExportCarnetAdresses
    {
        /// <summary>
        /// Renvoi une nouvelle instance de la classe d'export du carnet d'adresses  adaptée au format voulu
        /// </summary>
        /// <param name="choixOptionsExport">Options de l'export du carnet d'adresses</param>
        /// <returns>Nouvelle Instance de la classe fille d'export approriée pour le type de fichier voulu</returns>
        public static IExportCarnetAdresses DonneInstanceExportCarnetAdresses(ExportCarnetAdresses choixOptionsExport)
        {
            IExportCarnetAdresses exportTiersCarnetAdresses;
            if (choixOptionsExport == null)
            {
                throw new ArgumentException("FabriqueExportCarnetAdresses : Parametre choixOptionsExport incorrect");
            }

            // CSV is the only format handled; any other type throws rather than returning null.
            if (choixOptionsExport.TypeExport == TypeExportCarnetAdresses.CSV)
            {
                exportTiersCarnetAdresses = new ExportCarnetAdressesCSV();
            }
            else
            {
                throw new InvalidOperationException("FabriqueExportCarnetAdresses : classeExport non instanciée");
            }

            return exportTiersCarnetAdresses;
        }
    }
}
