using System.Collections.Generic;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Integrateur du type Journal pour les fichiers de format COFTW
    /// </summary>
    public class IntegrateurFichierFormatCOFTWJournal : IntegrateurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur principal
        /// </summary>
        /// <param name="destination">Destination</param>
        /// <param name="definition">définition de l'import</param>
        public IntegrateurFichierFormatCOFTWJournal(FournisseurSupportFichierDonneesEchangePrest destination,
                                                        DefinitionFormatCOFTWEchangePrest definition)
            : base(destination, definition)
        {
        }

        #endregion Constructeurs

        #region Surcharge de l'ancêtre

        /// <summary>
        /// Consstituer une liste de lignes à intégrer à partir du container
        /// </summary>
        /// <param name="container">Le container à interpréter</param>
        /// <returns>La liste de lignes correspondante</returns>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            EchangeCOFTWJournal proprieteEntite = new EchangeCOFTWJournal();
            // Each row of the journal table becomes one LigneJournal line. Unlike accounts, there
            // are no comment blocks or child lines.
            return InterpreteurFormatCOFTWHelper.CreerListeLigneCOFTW(container, proprieteEntite.NomTable, TypeLigneCOFTW.LigneJournal);
        }

        #endregion Surcharge de l'ancêtre
    }
}
