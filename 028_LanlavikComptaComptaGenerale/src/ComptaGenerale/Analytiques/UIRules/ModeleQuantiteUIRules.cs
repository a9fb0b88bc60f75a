using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    /// <summary>
    /// Classe des UIRules concernant le modèle de quantité
    /// </summary>
    public static class ModeleQuantiteUIRules
    {

        /// <summary>
        /// Trier les la liste des lignes du mdoèle de quantité
        /// </summary>
        /// <param name="listeModeleQuantiteUI">Liste des lignes du modèle quantité</param>
        public static List<ModeleQuantiteUI> TrierListeModeleQuantiteUI(List<ModeleQuantiteUI> listeModeleQuantiteUI)
        {
            // A null or empty list is returned as it is; otherwise a new list sorted by Ordre is
            // returned and the input is left unchanged.
            if (listeModeleQuantiteUI != null && listeModeleQuantiteUI.Count > 0)
            {
                return listeModeleQuantiteUI.OrderBy(a => a.Ordre).ToList();
            }
            return listeModeleQuantiteUI;
        }

        ///<summary>
        /// Calcule les totaux du modèle de quantités
        ///</summary>
        public static void CalculerTotaux(ModeleQuantiteUI modeleQuantiteUI)
        {
            // Remise à zéro du total global avant le cumul des regroupements
            LigneActiviteUI ligneTotalGlobalInitiale = modeleQuantiteUI.ListeLigne.Find(l => l.EstLigneTotalGlobal);
            if (ligneTotalGlobalInitiale != null)
            {
                foreach (ColonneQuantiteUI colonne in modeleQuantiteUI.ListeColonne.FindAll(c => c.EstQuantiteCumulable))
                {
                    CelluleValeurQuantiteUI celluleGlobale = ligneTotalGlobalInitiale.ListeCellule.Find(c => c.Ordre == colonne.Ordre);
                    if (celluleGlobale != null)
                        celluleGlobale.Valeur = 0;
                }
            }
            // Pour chaque regroupement, on calcul les données des totaux des activités
            foreach (string regroupement in ObtenirRegroupement(modeleQuantiteUI))
            {
                // Récupérer les lignes des sous-activités
                List<LigneActiviteUI> listeLigneSousActivite = modeleQuantiteUI.ListeLigne.FindAll(l => string.Equals(l.Regroupement, regroupement) && !l.EstLigneTotal && !l.EstLigneTotalGlobal );
                // Récupérer la ligne du total   
                LigneActiviteUI ligneTotal = modeleQuantiteUI.ListeLigne.Find(l => string.Equals(l.Regroupement, regroupement) && l.EstLigneTotal);
                // Récupérer la ligne du total pour le total global
                LigneActiviteUI ligneTotalGlobal = modeleQuantiteUI.ListeLigne.Find(l => l.EstLigneTotalGlobal);
                // Pour chaque colonne
                foreach (ColonneQuantiteUI colonneQuantiteUI in modeleQuantiteUI.ListeColonne)
                {
                    // Si cumulable on fait la somme
                    if (colonneQuantiteUI.EstQuantiteCumulable)
                    {
                        // Calcul sur le total spécifique au regroupement
                        if (ligneTotal != null)
                        {
                            // Every total line must have a cell for each cumulable column,
                            // otherwise celluleTotal is null and this line throws.
                            CelluleValeurQuantiteUI celluleTotal = ligneTotal.ListeCellule.Find(c => c.Ordre == colonneQuantiteUI.Ordre);
                            celluleTotal.Valeur = 0;
                            foreach (LigneActiviteUI ligne in listeLigneSousActivite)
                            {
                                CelluleValeurQuantiteUI cellule = ligne.ListeCellule.Find(c => c.Ordre == colonneQuantiteUI.Ordre);
                                // Cells computed automatically from sub-activities are left out so
                                // they are not counted twice.
                                if (cellule.EstCalculAutoSousActivite == false)
                                {
                                    if (cellule.Valeur.HasValue)
                                        celluleTotal.Valeur = (celluleTotal.Valeur.HasValue ? celluleTotal.Valeur.Value : 0) + cellule.Valeur.Value;
                                }
                            }
                        }

                        // Calcul sur le total global
                        if (ligneTotalGlobal != null)
                        {
                            // The global total is reset before the groupings are walked, and it is
                            // added to once for each grouping.
                            CelluleValeurQuantiteUI celluleTotalGlobal = ligneTotalGlobal.ListeCellule.Find(c => c.Ordre == colonneQuantiteUI.Ordre);
                            foreach (LigneActiviteUI ligne in listeLigneSousActivite)
                            {
                                // Every sub-activity line must have a cell for each column's
                                // Ordre, since the cell is dereferenced without a null check.
                                CelluleValeurQuantiteUI cellule = ligne.ListeCellule.Find(c => c.Ordre == colonneQuantiteUI.Ordre);
                                if (cellule.EstCalculAutoSousActivite == false)
                                {
                                    if (cellule.Valeur.HasValue)
                                        celluleTotalGlobal.Valeur = (celluleTotalGlobal.Valeur.HasValue ? celluleTotalGlobal.Valeur.Value : 0) + cellule.Valeur.Value;
                                }
                            }
                        }
                    }
                }
            }
        }

        ///<summary>
        /// Obtenir la liste des regroupements
        ///</summary>
        public static List<string> ObtenirRegroupement(ModeleQuantiteUI modeleQuantiteUI)
        {
            List<string> listeRegroupement = new List<string>();
            if (modeleQuantiteUI != null)
            {
                foreach(LigneActiviteUI ligne in modeleQuantiteUI.ListeLigne)
                {
                    // Groupings are listed without duplicates, in order of first appearance; a
                    // null grouping counts as a value of its own.
                    if (!listeRegroupement.Contains(ligne.Regroupement))
                        listeRegroupement.Add(ligne.Regroupement);
                }
            }
            return listeRegroupement;
        }

        ///<summary>
        /// Construire le libellé d'une colonne
        ///</summary>
        public static string ConstruireLibelleColonne(Quantite quantite, TypeExercice typeExercice)
        {
            // Example: a label "Volume" with unit "m3" becomes "Volume (m3)", followed by the
            // fiscal-year type's resource text.
            string libelleColonne = quantite.Libelle;
            if (!String.IsNullOrEmpty(quantite.UniteCode))
                libelleColonne = string.Format(CultureInfo.CurrentUICulture, "{0} ({1})", libelleColonne, quantite.UniteCode);

            libelleColonne = string.Format(CultureInfo.CurrentUICulture, "{0} {1}", libelleColonne, EnumHelper.GetResourceString(typeExercice));
            return libelleColonne;
        }


        /// <summary>
        /// Obtenir le format de saisi en fonction du format du paramètrage des quantités
        /// </summary>
        /// <param name="format">format saisie des valeurs des quantités</param>
        /// <returns>format de saisi</returns>
        public static string ObtenirFormatSaisie(string format)
        {
            String FormatSaisie = string.Empty; ;
            if (string.IsNullOrEmpty(format))
            {
                FormatSaisie = FormatsHelper.FormatTextQuantite;
            }
            else
            {                
                // The format is "integer digits.decimal digits"; for example "7.2" gives
                // "#,###,##0.00". A leading part that does not parse, or is zero, gives no integer
                // pattern.
                string[] listFormat = format.Split(new char[] { '.' });

                int nbEntier;
                if (listFormat.Length > 0)
                {
                    if (int.TryParse(listFormat[0], out nbEntier))
                    {
                        //la partie entière
                        for (int i = 0; i < nbEntier; i++)
                        {
                            // Built from the right: the first digit is a mandatory 0, and a "#,"
                            // is put in front of every third digit after it, so groups of three
                            // are separated.
                            if (i == 0)
                            {
                                FormatSaisie += "0";
                            }
                            else if ((i - 1) != 0 && (i) % 3 == 0)
                            {
                                FormatSaisie = "#," + FormatSaisie;
                            }
                            else
                            {
                                FormatSaisie = "#" + FormatSaisie;
                            }
                        }
                    }
                }

                string strDecimales = string.Empty;
                int nbDecimales;
                if (listFormat.Length > 1)
                {
                    // A decimal count that is zero or cannot be read adds no decimal point.
                    if (int.TryParse(listFormat[1], out nbDecimales) && nbDecimales > 0)
                    {
                        //la partie decimal
                        FormatSaisie = FormatSaisie + "." + strDecimales.PadRight(nbDecimales, '0');
                    }
                }
            }
            return FormatSaisie;
        }

        /// <summary>
        /// Obtenir le format d'affichage en fonction du format des quantités
        /// </summary>
        /// <param name="formatSaisie">format des quantités</param>
        /// <returns>format d'affichage</returns>
        public static string ObtenirFormatAffichage(string formatSaisie)
        {
            string formatAffichage = string.Empty;
            if (string.IsNullOrEmpty(formatSaisie))
            {
                formatAffichage = FormatsHelper.FormatTextQuantite;
            }
            else
            {
                // Only the leftmost group of the integer part is used, for example "##0" from
                // "#,##0.00". The "###" prefix gets a comma after as many characters as that
                // group's length, so display keeps thousand grouping.
                string[] listFormat = (formatSaisie.Split(new char[] { '.' })[0]).Split(new char[] { ',' });
                string strAffichageFormatSaisie = "###";
                if (listFormat.Length > 0)
                {
                    // Insert throws when the first group is longer than three characters, as with
                    // the pattern for a single digit group longer than "###".
                    strAffichageFormatSaisie = strAffichageFormatSaisie.Insert(listFormat[0].Length, ",");
                    formatAffichage = strAffichageFormatSaisie + formatSaisie;                   
                }                
            }
            return formatAffichage;
        }
    }
}
