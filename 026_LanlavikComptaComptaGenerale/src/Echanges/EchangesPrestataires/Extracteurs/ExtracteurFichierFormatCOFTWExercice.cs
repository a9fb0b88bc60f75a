/*
 * Reads the E20 lines of a COFTW provider file into the exercise table of the transfer container.
 * Extraire hands the lines to InterpreteurFormatCOFTWHelper, which returns a list of ints along
 * with its result. When filling fails, each of those ints is stored as a position in the data
 * store, and the definition is flagged as having a blocking critical error.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;
using static Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes.CstEchangePrest;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// liste LigneE20
    /// </summary>
    public class ExtracteurFichierFormatCOFTWExercice : ExtracteurFichierFormatCOFTWEchangePrest
    {
        public ExtracteurFichierFormatCOFTWExercice(FournisseurSupportFichierDonneesEchangePrest source, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(source, definition, entrepotDonnees)
        {
        }

        protected override BusinessResult Extraire(IDataTransferContainer container)
        {
            BusinessResult result = new BusinessResult();
            IEnumerable<LigneFichierCOFTW> listeLigne = DonnerListeLigneAExtraire(TypeLigneCOFTW.LigneE20);
            // With no E20 lines, the method returns an empty result and the container stays as it
            // was.
            if (!listeLigne.IsNullOrEmpty())
            {
                EchangeExercice echangeExercice = new EchangeExercice();
                BusinessResult<List<int>> resultTraitement = InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisListeLigneCOFTW(container, echangeExercice.NomTable, listeLigne, TypeLigneCOFTW.LigneE20);
                result.Merge(resultTraitement);
                // Positions are recorded only when the fill failed and reported at least one
                // index. A failure without indexes is only merged into the result.
                if (!resultTraitement.IsSuccess && !resultTraitement.Value.IsNullOrEmpty())
                {
                    Definition.ErreurCritiqueBloquantTraitement = true;
                    PositionElementDansFichierCOFTW positionElement;
                    foreach (int index in resultTraitement.Value)
                    {
                        // Each index becomes a one-element span whose start and end are equal.
                        positionElement = new PositionElementDansFichierCOFTW() { IndexDebut = index, IndexFin = index };
                        this.EntrepotDonnees.ListePositionElements.Add(positionElement);
                    }
                }
            }
            return result;
        }
    }
}
