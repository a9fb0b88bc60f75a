/*
 * Builds the default layout for the analytic balance consultation screen, and reads a decimal
 * count from a quantity format string. The layout is a three-level tree built fresh on each call.
 * A root MainFormatState, keyed by IdForm, holds one ContentControlFormatState. That container
 * holds one ExtendedDataGridFormatState, whose column list carries each column's position, width,
 * visibility and sort. The two methods share no state and can be called in any order, and each
 * returns a new value.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    using Lanlavik.Data.FormatState;
    using System;
    using Lanlavik.Compta.Common;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Représente les règles de tri de la consultation balance analytique
    /// </summary>
    public static class ConsultationBalanceAnaUIRules
    {
        /// <summary>
        /// Valorise le default format state
        /// </summary>
        /// <returns>valorisation du default format state</returns>
        public static MainFormatState DonnerFormatStateParDefaut()
        {
            // Root of the tree. Its FormatStates list is created here because the grid zone is
            // added to it at the end of the method, and that Add would fail on a null list.
            MainFormatState defaultFormatState = new MainFormatState
            {
                IdForm = "ConsultationBalanceAna",
                FormatStates = new System.Collections.Generic.List<FormatStateElementBase>()
            };

            #region Zone grille
            // Container level between the root and the grid, identified by Name. Its child list is
            // initialised here so the grid state can be added to it once all columns are in place.
            ContentControlFormatState defaultGridFormatState = new ContentControlFormatState()
            {
                Name = "xGrilleBalanceUIControl",
                ChildrenFormatState = new System.Collections.Generic.List<FormatStateElementBase>()
            };

            // Holds the column states of the data grid. It is attached to the container only after
            // every column below has been added.
            ExtendedDataGridFormatState extendedGridFormatState = new ExtendedDataGridFormatState()
            {
                Name = "xConsultationBalanceAnaDataGrid"
            };

            extendedGridFormatState.ColumnFormatStates = new System.Collections.Generic.List<ExtendedDataGridColumnFormatState>();
            // A local alias of the list just assigned to the grid state, so every following Add
            // fills the grid's own column list.
            System.Collections.Generic.List<ExtendedDataGridColumnFormatState> extendedGridColumnFormatState = extendedGridFormatState.ColumnFormatStates;

            // Compte and activité are the only columns given a sort: SortOrder 0 then 1, both
            // ascending, so rows sort by compte first and by activité within the same compte.
            // Order values run from 0 to 20 without gaps and give the display position of each of
            // the 21 columns.
            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneCompte",
                Order = 0,
                SortDirection = ListSortDirection.Ascending,
                SortOrder = 0,
                Width = ComptaResources.DataGridWidthCompte,
                IsVisible = true
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneActivite",
                Order = 1,
                SortDirection = ListSortDirection.Ascending,
                SortOrder = 1,
                Width = ComptaResources.DataGridWidthCompte,
                IsVisible = true
            });

            // Only the libellé and the two flag columns at the end use fixed pixel widths. The
            // other columns take their widths from ComptaResources, either the compte width or the
            // montant width.
            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneLibelle",
                Order = 2,
                Width = 250,
                IsVisible = true
            });

            // Activité origine and the four movement and balance debit/credit columns start
            // hidden. Solde is the only amount column shown by default.
            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneActiviteOrigine",
                Order = 3,
                Width = ComptaResources.DataGridWidthCompte,
                IsVisible = false
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneMvtsDebit",
                Order = 4,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = false
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneMvtsCredit",
                Order = 5,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = false
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneSoldeDebit",
                Order = 6,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = false
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneSoldeCredit",
                Order = 7,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = false
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneSolde",
                Order = 8,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });
            
            #region Zone Montant 1

            // The quantity columns come in groups. General quantities 1 and 2 each have a
            // quantity, a unit and an average price column, and analytic quantities 1 and 2 each
            // have a quantity and an average price column. All of them start visible.
            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneQuantite1",
                Order = 9,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneUniteQuantite1",
                Order = 10,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonnePrixMoyenQuantite1",
                Order = 11,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });
            #endregion

            #region Zone Montant 2

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneQuantite2",
                Order = 12,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneUniteQuantite2",
                Order = 13,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonnePrixMoyenQuantite2",
                Order = 14,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });
            #endregion

            #region Zone Montant 1 analytique

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneAnaQuantite1",
                Order = 15,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonnePrixMoyenAnaQuantite1",
                Order = 16,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });
            #endregion

            #region Zone Montant 2 analytique

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneAnaQuantite2",
                Order = 17,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonnePrixMoyenAnaQuantite2",
                Order = 18,
                Width = ComptaResources.DataGridWidthMontant,
                IsVisible = true
            });
            #endregion

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneEstStructure",
                Order = 19,
                Width = 40,
                IsVisible = true
            });            

            extendedGridColumnFormatState.Add(new ExtendedDataGridColumnFormatState()
            {
                Name = "xColonneDirecte",
                Order = 20,
                Width = 45,
                IsVisible = true
            });

            // Attaches the filled grid state to the container. Without this Add and the one below,
            // the returned tree would hold no columns.
            defaultGridFormatState.ChildrenFormatState.Add(extendedGridFormatState);

            #endregion

            defaultFormatState.FormatStates.Add(defaultGridFormatState);

            return defaultFormatState;
        }

        /// <summary>
        /// Donner le nombre de décimale pour le format des montants
        /// </summary>
        /// <param name="formatQuantite">format quantité de caractère</param>
        /// <returns>nombre de décimale d'après la chaine de caractère passé en paramètre </returns>
        public static int? DonnerNombreDecimaleFormatQuantite(string formatQuantite)
        {
            // Null is the result whenever no decimal count can be read from a non-null format.
            int? nbDecimalesDuMontant = null;
            if (formatQuantite != null)
            {
                // Both '.' and ',' are accepted as the separator, so "12.3" and "12,3" are handled
                // alike.
                var splittedFormatQuantite = formatQuantite.Split(new char[] { '.', ',' });
                // Only a single separator qualifies. "12" yields one part and "1.2.3" yields
                // three, so both leave the result null. An empty string also splits into one part.
                if (splittedFormatQuantite.Length == 2)
                {
                    // The text after the separator is parsed as an integer rather than counted as
                    // characters, so "12,3" gives 3. A non-numeric part such as "0.##" makes
                    // int.Parse throw a FormatException. The invariant culture keeps the parse
                    // independent of the user's locale.
                    nbDecimalesDuMontant = int.Parse(splittedFormatQuantite[1],CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // Only a null format falls back to the default quantity decimal count. A non-null
                // format that cannot be read returns null instead.
                nbDecimalesDuMontant = DecimalExtensions.NBDECIMALESDEFAUTQUANTITE;
            }
            // Callers get a nullable value and have to handle null for formats with no usable
            // decimal part.
            return nbDecimalesDuMontant;
        }
        
    }
    
}
