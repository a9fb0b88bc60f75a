using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Information complémentaire pour la liste de lignes de pointages
    /// </summary>
    public class ExtracteurFichierFormatCOFTWPointage : ExtracteurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur normal
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="definition">Définition de l'extracteur</param>
        /// <param name="entrepotDonnees">Entrepot des données</param>
        public ExtracteurFichierFormatCOFTWPointage(FournisseurSupportFichierDonneesEchangePrest source,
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
            List<LigneFichierCOFTW> listeLigne = DonnerListeLigneAExtraire(TypeLigneCOFTW.LigneEcriturePointee);
            if (listeLigne != null &&
                listeLigne.HasElement())
            {
                EchangeCOFTWPointage proprieteEntite = new EchangeCOFTWPointage();
                List<LigneFichierCOFTW> listeLigneAExtraire = new List<LigneFichierCOFTW>();
                foreach (LigneFichierCOFTW ligne in listeLigne)
                {
                    // Only lines whose DtPointage column is non-empty after trimming are kept, so
                    // an all-blank date drops the line. Testing the raw value first means Trim is
                    // never called on a null value.
                    if (!StringHelper.IsNullOrEmpty(InterpreteurEchangesRules.DonnerValeurColonneEnChaine(ligne.Contenu, proprieteEntite.DtPointage)) &&
                        !StringHelper.IsNullOrEmpty(InterpreteurEchangesRules.DonnerValeurColonneEnChaine(ligne.Contenu, proprieteEntite.DtPointage).Trim()))
                    {
                        listeLigneAExtraire.Add(ligne);
                    }
                }
                // If every line is dropped by the date filter, nothing is filled and no error is
                // recorded.
                if (listeLigneAExtraire.HasElement())
                {
                    // Value returns the indexes of the lines that failed.
                    var resultatLigneCourante = InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisListeLigneCOFTW(container, proprieteEntite.NomTable, listeLigneAExtraire, TypeLigneCOFTW.LigneEcriturePointee, true);
                    resultat.Merge(resultatLigneCourante);
                    // A failure that returns no indexes records no position. Each returned index
                    // becomes a one-line element.
                    if (!resultatLigneCourante.IsSuccess &&
                        resultatLigneCourante.Value != null &&
                        resultatLigneCourante.Value.HasElement())
                    {
                        PositionElementDansFichierCOFTW positionElement;
                        foreach (int indexLigneEnErreur in resultatLigneCourante.Value)
                        {
                            positionElement = new PositionElementDansFichierCOFTW() { IndexDebut = indexLigneEnErreur, IndexFin = indexLigneEnErreur };
                            EntrepotDonnees.ListePositionElements.Add(positionElement);
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Indique si le conteneur doit être fourni à l'aval
        /// </summary>
        /// <param name="conteneur">le conteneur à tester</param>
        /// <returns>true si le conteneur doit être fourni à l'aval, false sinon</returns>
        protected override bool EstConteneurAlimente(IDataTransferContainer conteneur)
        {
            // The container is passed on when the base test says so or when the store holds
            // reconciled movements. A null list counts as empty.
            bool estAlimente = base.EstConteneurAlimente(conteneur);
            // le test sur l'alimentation n'est pas implémenté dans la callstack FournirListeMouvementLettrePointe (car la liste des mouvements non lettrés est retournée en complément); nous le faisons donc ici
            if (!estAlimente)
            {
                estAlimente = !EnumerableHelper.IsNullOrEmpty(EntrepotDonnees.ListeMvtPointe);
            }
            return estAlimente;
        }

        #endregion Contractualisation de l'Accesseur de Donnée
    }
}
