/*
 * Reads the analytic activity lines of a COFTW file and loads them into the
 * EchangeCOFTWAnaActivite table of the container through one helper call. Extraire gets the lines
 * from the base class and passes them all to
 * InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisListeLigneCOFTW. It merges the helper's
 * result, then turns each line index the helper reports as failing into a one-line position in
 * EntrepotDonnees.ListePositionElements.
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
    /// Information complémentaire pour le détail de l'analytique d'un compte
    /// </summary>
    public class ExtracteurFichierFormatCOFTWAnalytique : ExtracteurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur normal
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="definition">Définition de l'extracteur</param>
        /// <param name="entrepotDonnees">Entrepot des données</param>
        public ExtracteurFichierFormatCOFTWAnalytique(FournisseurSupportFichierDonneesEchangePrest source,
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
            // Only LigneActiviteAnalytique lines are requested, and the same type is passed to the
            // helper so it applies that line layout.
            List<LigneFichierCOFTW> listeLigne = DonnerListeLigneAExtraire(TypeLigneCOFTW.LigneActiviteAnalytique);
            // With a null or empty list, nothing is written to the container and the new
            // BusinessResult is returned with nothing merged into it.
            if (listeLigne != null &&
                listeLigne.HasElement())
            {
                EchangeCOFTWAnaActivite proprieteEntite = new EchangeCOFTWAnaActivite();
                var resultatLigneCourante = InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisListeLigneCOFTW(container, proprieteEntite.NomTable, listeLigne, TypeLigneCOFTW.LigneActiviteAnalytique);
                // The result is merged before the error check, so the helper's messages reach the
                // caller whether or not positions are recorded.
                resultat.Merge(resultatLigneCourante);
                // Value is read as the indexes of the failing lines. Positions are added only when
                // the call failed and that list has entries.
                if (!resultatLigneCourante.IsSuccess &&
                    !EnumerableHelper.IsNullOrEmpty(resultatLigneCourante.Value))
                {
                    PositionElementDansFichierCOFTW positionElement;
                    foreach (int indexLigneEnErreur in resultatLigneCourante.Value)
                    {
                        // Each failing line becomes its own element: Value {4, 9} adds the two
                        // positions 4..4 and 9..9.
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
