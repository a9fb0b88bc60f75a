using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Information complémentaire pour la liste de lignes de lettrages
    /// </summary>
    public class ExtracteurFichierFormatCOFTWLettrage : ExtracteurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur normal
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="definition">Définition de l'extracteur</param>
        /// <param name="entrepotDonnees">Entrepot des données</param>
        public ExtracteurFichierFormatCOFTWLettrage(FournisseurSupportFichierDonneesEchangePrest source,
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
            List<LigneFichierCOFTW> listeLigne = DonnerListeLigneAExtraire(TypeLigneCOFTW.LigneEcritureLettree);
            if (!EnumerableHelper.IsNullOrEmpty(listeLigne))
            {
                EchangeCOFTWLettrage proprieteEntite = new EchangeCOFTWLettrage();
                BusinessResult resultatLigneCourante;
                List<object> listGuidParents;
                IEnumerable<DescriptionChampCOFTW> listeDescriptionChamp = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(TypeLigneCOFTW.LigneEcritureLettree);
                // Each matched-entry line is its own element: it gets a new parent guid, and any
                // error position starts and ends on that line.
                foreach (LigneFichierCOFTW ligne in listeLigne)
                {
                    listGuidParents = new List<object>();
                    listGuidParents.Add(System.Guid.NewGuid());
                    resultatLigneCourante = InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, proprieteEntite.NomTable, ligne.Contenu, ligne.Index, ligne.Index, listeDescriptionChamp, listGuidParents);
                    resultat.Merge(resultatLigneCourante);
                    // Only failed lines are recorded; the overall result still merges every line's
                    // result.
                    if (!resultatLigneCourante.IsSuccess)
                    {
                        PositionElementDansFichierCOFTW positionElement = new PositionElementDansFichierCOFTW() { IndexDebut = ligne.Index, IndexFin = ligne.Index };
                        EntrepotDonnees.ListePositionElements.Add(positionElement);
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
            // matched movements. A null list counts as empty.
            bool estAlimente = base.EstConteneurAlimente(conteneur);
            // le test sur l'alimentation n'est pas implémenté dans la callstack FournirListeMouvementLettrePointe (car la liste des mouvements non lettrés est retournée en complément); nous le faisons donc ici
            if (!estAlimente)
            {
                estAlimente = !EnumerableHelper.IsNullOrEmpty(EntrepotDonnees.ListeMvtLettre);
            }
            return estAlimente;
        }

        #endregion Contractualisation de l'Accesseur de Donnée
    }
}
