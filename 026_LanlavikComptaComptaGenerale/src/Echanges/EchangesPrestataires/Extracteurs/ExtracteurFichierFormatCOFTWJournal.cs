using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Permet de gérer l'extraction de fichier dont la définition est de type journal
    /// </summary>
    public class ExtracteurFichierFormatCOFTWJournal : ExtracteurFichierFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="source">Le supporteur du fichier</param>
        /// <param name="definition">Le format du fichier</param>
        /// <param name="entrepotDonnees">L'entrepôt de données</param>
        public ExtracteurFichierFormatCOFTWJournal(FournisseurSupportFichierDonneesEchangePrest source, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) :
            base(source, definition, entrepotDonnees)
        {
        }

        /// <summary>
        /// Methode d'extraction des lignes de type enregistrement
        /// </summary>
        /// <returns>Le résultat d'extraction</returns>
        protected override BusinessResult Extraire(IDataTransferContainer container)
        {
            var result = new BusinessResult();

            var ligneJournal = this.DonnerListeLigneAExtraire(TypeLigneCOFTW.Journal);
            // With no journal lines, the container is left untouched and the result comes back
            // with nothing merged into it.
            if (ligneJournal != null && ligneJournal.HasElement())
            {
                var echange = new EchangeCOFTWJournal();

                // Remplir le container pour le journal
                var resultRemplirConteneurJournal = InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisListeLigneCOFTW(container, echange.NomTable, ligneJournal, TypeLigneCOFTW.Journal);
                // The fill result is merged before positions are recorded, so its messages reach
                // the caller whether or not any index was returned.
                result.Merge(resultRemplirConteneurJournal);

                // Failed line indexes are recorded only when the fill reports failure and returns
                // at least one index, so a successful fill never adds positions.
                if (!resultRemplirConteneurJournal.IsSuccess && resultRemplirConteneurJournal.Value != null && resultRemplirConteneurJournal.Value.HasElement())
                {
                    foreach (int indexLigne in resultRemplirConteneurJournal.Value)
                    {
                        PositionElementDansFichierCOFTW positionElement = new PositionElementDansFichierCOFTW();
                        // Each failing line is stored as a one-line range, so start and end take
                        // the same index, for example 12 to 12.
                        positionElement.IndexDebut = indexLigne;
                        positionElement.IndexFin = indexLigne;

                        EntrepotDonnees.ListePositionElements.Add(positionElement);
                    }
                }
            }

            return result;
        }
    }
}
