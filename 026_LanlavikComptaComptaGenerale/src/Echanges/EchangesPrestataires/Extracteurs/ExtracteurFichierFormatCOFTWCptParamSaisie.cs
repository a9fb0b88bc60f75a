/*
 * Loads the account lines of a COFTW file into the EchangeCOFTWCptParamSaisie table and records,
 * for each account, the span of file lines that belong to it. Extraire walks the lines in order.
 * Each LigneCompte opens a new element and a new container row tagged with a fresh Guid, while the
 * three analytic line types handled after it only push the element's end index forward. When the
 * next account line arrives, or the loop ends, the previous row is found again by its Guid and
 * given that end index, and the element is kept as an error if that account's result is not a
 * success.
 */
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Information complémentaire d'un compte paramétré
    /// </summary>
    public class ExtracteurFichierFormatCOFTWCptParamSaisie : ExtracteurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur normal
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="definition">Définition de l'extracteur</param>
        /// <param name="entrepotDonnees">Entrepot des données</param>
        public ExtracteurFichierFormatCOFTWCptParamSaisie(FournisseurSupportFichierDonneesEchangePrest source,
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
            List<LigneFichierCOFTW> listeLigne = DonnerListeLigneAExtraire(TypeLigneCOFTW.LigneCompte);
            System.Guid guidParent = System.Guid.NewGuid();
            if (listeLigne != null &&
                listeLigne.HasElement())
            {
                EchangeCOFTWCptParamSaisie proprieteEntite = new EchangeCOFTWCptParamSaisie();
                // The fifteen field descriptions are sorted by IndiceDeDepart, so they reach the
                // helper in their order of position in the line, whatever their order in
                // DonnerListeChampLigneCptParamSaisie.
                IEnumerable<DescriptionChampCOFTW> listeDescriptionChamp = DonnerListeChampLigneCptParamSaisie().OrderBy(description => description.IndiceDeDepart);
                // Only the first line decides the flag. It is set when that line has more than 212
                // characters and something other than white space after position 212. A
                // 212-character line, or a 230-character line padded with spaces, gives false.
                if (listeLigne.First().Contenu.Length > 212 &&
                    !string.IsNullOrWhiteSpace(listeLigne.First().Contenu.Substring(212)))
                {
                    Definition.EstAutresDonneesCptSelectionne = true;
                }
                else
                {
                    Definition.EstAutresDonneesCptSelectionne = false;
                }
                // The result and position of the account being built are assigned together on each
                // LigneCompte, so whenever positionElementCourant is non-null,
                // resultatLigneCourante is too.
                BusinessResult resultatLigneCourante = null;
                PositionElementDansFichierCOFTW positionElementCourant = null;
                // Elements in error are collected here and added to the entrepot in one batch once
                // all lines are read.
                List<PositionElementDansFichierCOFTW> listeElementEnErreur = new List<PositionElementDansFichierCOFTW>();
                foreach (LigneFichierCOFTW ligne in listeLigne)
                {
                    // The type is read back from the content. A line whose type cannot be
                    // determined, or whose type is not one handled below, is skipped without
                    // changing the current element.
                    var typeLigne = InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(ligne.Contenu);
                    if (typeLigne.HasValue)
                    {
                        switch (typeLigne.Value)
                        {
                            case TypeLigneCOFTW.LigneCompte:
                                // on termine le traitement précédent
                                if (positionElementCourant != null)
                                {
                                    IDataTransferContainerRow ligneTraite = container.Find(proprieteEntite.NomTable, guidParent);
                                    if (ligneTraite != null)
                                        ligneTraite.SetField(proprieteEntite.IndexFinEntiteMaitre.ColumnName, positionElementCourant.IndexFin);
                                    if (!resultatLigneCourante.IsSuccess)
                                    {
                                        listeElementEnErreur.Add(positionElementCourant);
                                    }
                                }
                                // nouvelle ligne, on instancie la ligne
                                positionElementCourant = new PositionElementDansFichierCOFTW();
                                resultatLigneCourante = new BusinessResult();
                                // A fresh Guid is passed as the row's extra value so that
                                // container.Find can locate this row again once its end index is
                                // known.
                                guidParent = System.Guid.NewGuid();
                                resultatLigneCourante.Merge(InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, proprieteEntite.NomTable, ligne.Contenu, ligne.Index, ligne.Index, listeDescriptionChamp, new List<object>() { guidParent }));
                                positionElementCourant.IndexDebut = ligne.Index;
                                positionElementCourant.IndexFin = ligne.Index;
                                // The account's result is merged into the overall result at once;
                                // its error position is recorded only when the element is closed.
                                resultat.Merge(resultatLigneCourante);
                                break;
                            case TypeLigneCOFTW.LigneAnalytiqueCompte:
                            case TypeLigneCOFTW.LigneActiviteAnalytiqueComptePrms:
                            case TypeLigneCOFTW.LigneLibAnalytiqueComptePrms:
                                // on met à jour la fin de l'élément
                                positionElementCourant.IndexFin = ligne.Index;
                                break;
                        }
                    }
                }
                // The last account has no following LigneCompte to close it, so the same closing
                // steps run once more after the loop. Both values stay null when no account line
                // was met.
                if (resultatLigneCourante != null &&
                    positionElementCourant != null)
                {
                    IDataTransferContainerRow ligneTraite = container.Find(proprieteEntite.NomTable, guidParent);
                    if (ligneTraite != null)
                        ligneTraite.SetField(proprieteEntite.IndexFinEntiteMaitre.ColumnName, positionElementCourant.IndexFin);
                    if (!resultatLigneCourante.IsSuccess)
                    {
                        listeElementEnErreur.Add(positionElementCourant);
                    }
                }
                if (listeElementEnErreur.HasElement())
                    EntrepotDonnees.ListePositionElements.AddRange(listeElementEnErreur);
            }
            return resultat;
        }

        #endregion Contractualisation de l'Accesseur de Donnée

        #region Méthodes utiles

        /// <summary>
        /// Donner la liste de description des champs d'une ligne
        /// </summary>
        /// <returns>Liste de description des champs</returns>
        private static IEnumerable<DescriptionChampCOFTW> DonnerListeChampLigneCptParamSaisie()
        {
            // A new entity instance supplies the column descriptions of the account line; only
            // these fields are filled from the content.
            EchangeCOFTWCptParamSaisie proprieteEntite = new EchangeCOFTWCptParamSaisie();
            return new List<DescriptionChampCOFTW>
                {
                    proprieteEntite.Compte,
                    proprieteEntite.TypeCompte,
                    proprieteEntite.CptAssocieCredit,
                    proprieteEntite.CptAssocieDebit,
                    proprieteEntite.DelaiApresDtFacture,
                    proprieteEntite.DelaiApresFinDecade,
                    proprieteEntite.EstAccesColonneTva,
                    proprieteEntite.EstArretColonneTVA,
                    proprieteEntite.LibMvt,
                    proprieteEntite.SensSaisieCpt,
                    proprieteEntite.TVADefautCode,
                    proprieteEntite.TypeDelaiRglt,
                    proprieteEntite.ModeReglement,
                    proprieteEntite.UniteDelaiApresDtFacture,
                    proprieteEntite.UniteDelaiApresFinDecade,
                };
        }

        #endregion Méthodes utiles
    }
}
