using System.Collections.Generic;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Construction des formats d'affichage par défaut des colonnes d'une grille.
    /// </summary>
    public static class ExtendedDataGridColumnFormatStateListHelper
    {
        /// <summary>
        /// Ajoute à la liste le format de la colonne nommée, à la position suivante, visible au démarrage selon sa visibilité.
        /// </summary>
        /// <param name="colonnes">Formats des colonnes de la grille</param>
        /// <param name="nom">Nom de la colonne dans la grille</param>
        /// <param name="visibilite">Visibilité par défaut de la colonne</param>
        /// <param name="largeur">Largeur de la colonne (0 : largeur de la grille)</param>
        /// <returns>Le format ajouté</returns>
        public static ExtendedDataGridColumnFormatState Add(this List<ExtendedDataGridColumnFormatState> colonnes, string nom, EnumVisibiliteColonne visibilite, double largeur = 0)
        {
            ExtendedDataGridColumnFormatState colonne = new ExtendedDataGridColumnFormatState
            {
                Name = nom,
                Width = largeur,
                Order = colonnes.Count,
                IsVisible = EstVisibleAuDemarrage(visibilite),
            };
            colonnes.Add(colonne);
            return colonne;
        }

        /// <summary>
        /// Indique si une colonne de cette visibilité est affichée à l'ouverture de la grille.
        /// </summary>
        /// <param name="visibilite">Visibilité par défaut de la colonne</param>
        public static bool EstVisibleAuDemarrage(EnumVisibiliteColonne visibilite)
        {
            switch (visibilite)
            {
                case EnumVisibiliteColonne.Visible:
                case EnumVisibiliteColonne.VisibleAuDemarrage:
                case EnumVisibiliteColonne.VisibleAffichageDefaut:
                case EnumVisibiliteColonne.VisibleForceVisible:
                case EnumVisibiliteColonne.Fixe:
                case EnumVisibiliteColonne.Libre:
                case EnumVisibiliteColonne.AffichableNonSelectionnable:
                case EnumVisibiliteColonne.AffichableModifiableSelectionnablePreferablementVisible:
                    return true;
                default:
                    // Colonnes de section, favorites, sélectionnables, privées, bloquées, cachées, masquées ou supprimées
                    return false;
            }
        }
    }
}
