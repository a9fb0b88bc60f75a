/*
 * Loads the TVA lines of a COFTW file into the EchangeCOFTWTVA table in one pass through
 * InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisListeLigneCOFTW. Each line index the helper
 * reports as failing becomes a single-line position in EntrepotDonnees.ListePositionElements.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Information complémentaire pour la liste de lignes de TVA
    /// </summary>
    public class ExtracteurFichierFormatCOFTWTVA : ExtracteurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur normal
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="definition">Définition de l'extracteur</param>
        /// <param name="entrepotDonnees">Entrepot des données</param>
        public ExtracteurFichierFormatCOFTWTVA(FournisseurSupportFichierDonneesEchangePrest source,
                                                            DefinitionFormatCOFTWEchangePrest definition,
                                                            EntrepotDonneesEchangePrest entrepotDonnees)
                                                            : base(source, definition, entrepotDonnees)
        {
        }

        #endregion Constructeurs

        #region Contractualisation de l'Accesseur de Donnée

        /// <summary>
        /// Contractualisaton de l'extraction
        /// </summary>
        /// <param name="container">conteneur de l'entité</param>
        /// <returns>résultat de la Business rule</returns>
        protected override BusinessResult Extraire(IDataTransferContainer container)
        {
            BusinessResult resultat = new BusinessResult();
            // Only LigneTVA lines are taken. A null or empty list skips the container and returns
            // the new BusinessResult with nothing merged into it.
            List<LigneFichierCOFTW> listeLigne = DonnerListeLigneAExtraire(TypeLigneCOFTW.LigneTVA);
            if (listeLigne != null &&
                listeLigne.HasElement())
            {
                EchangeCOFTWTVA proprieteEntite = new EchangeCOFTWTVA();
                
                // All lines are handed over in one call, and failures come back as line indexes in
                // Value rather than as separate results.
                var resultatLigneCourante = InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisListeLigneCOFTW(container, proprieteEntite.NomTable, listeLigne, TypeLigneCOFTW.LigneTVA);
                // The result is merged first, so every message from the helper is returned to the
                // caller even when positions are also recorded.
                resultat.Merge(resultatLigneCourante);
                // Positions are added only when the call failed and Value holds at least one
                // index.
                if (!resultatLigneCourante.IsSuccess &&
                    !EnumerableHelper.IsNullOrEmpty(resultatLigneCourante.Value))
                {
                    PositionElementDansFichierCOFTW positionElement;
                    foreach (int indexLigneEnErreur in resultatLigneCourante.Value)
                    {
                        // Start and end share the same index, so each element covers one line:
                        // index 7 gives the element 7..7.
                        positionElement = new PositionElementDansFichierCOFTW() { IndexDebut = indexLigneEnErreur, IndexFin = indexLigneEnErreur };
                        EntrepotDonnees.ListePositionElements.Add(positionElement);
                    }
                }
            }
            return resultat;
        }

        #endregion Contractualisation de l'Accesseur de Donnée
    }
}
