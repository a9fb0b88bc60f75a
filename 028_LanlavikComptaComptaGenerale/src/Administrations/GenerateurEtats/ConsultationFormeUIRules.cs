/*
 * Builds a new default layout description on every call for the form identified as
 * "ConsultationForme": one content control holding one data grid, with twenty column entries under
 * it. Each column entry sets a display position, a pixel width and a visibility flag, and only the
 * first two also set a sort. Nothing is cached or shared between calls, so a caller can change the
 * returned object without affecting later results. Of the twenty columns, fourteen are visible and
 * six are hidden: xUniquementAppli, xModuleFonctionnel, xCreateur, xNumeroVersion, xObsolete and
 * xPropriete.
 */
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Regle commune aux différents UIRule concernant la consultation des formes du générateur d'états.
    /// </summary>
    public static class ConsultationFormeUIRules
    {
        /// <summary>
        /// Donne la définition du format par défaut pour la vue de consultation des formes du générateur d'états.
        /// </summary>
        /// <returns>Format défini.</returns>
        public static MainFormatState DonnerFormatStateParDefaut()
        {
            // The object is created fresh inside the method, so each call returns its own separate
            // tree. The nesting goes from the whole form to the content control, then to the grid
            // inside it, then to each grid column. IdForm is the only value at the top level that
            // says which form this default belongs to. Changing it would attach the same layout to
            // a different form key.
            return new MainFormatState
            {
                IdForm = "ConsultationForme",
                FormatStates = new List<FormatStateElementBase>
                {
                    new ContentControlFormatState
                    {
                        // The Name strings at each level are the only thing that links an entry to
                        // the element it describes. They must stay exactly equal to the element
                        // names: a misspelled or outdated name leaves that entry pointing at no
                        // element. The content control's list holds a single child, the grid
                        // below.
                        Name = "xGrilleFormeUIControl",
                        ChildrenFormatState = new List<FormatStateElementBase>
                        {
                            new ExtendedDataGridFormatState
                            {
                                // The twenty column entries use Order values 0 through 19, each
                                // used once and with no gaps. A new column should take the next
                                // free value, which is 20, or the later entries must be renumbered
                                // so positions stay unique. Removing a column in the middle would
                                // leave a gap in the sequence unless the entries after it are
                                // shifted down.
                                Name = "xConsultationFormeDataGrid",
                                ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>
                                {
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        // Only this column and xTypeForme set a sort. SortOrder 0
                                        // makes the code the primary key and SortOrder 1 makes the
                                        // type the tie-breaker, both ascending, so rows sharing a
                                        // code are then ordered by type. Every other column leaves
                                        // SortDirection and SortOrder at their defaults. Widths
                                        // are fixed pixel values. Adding up the fourteen visible
                                        // columns gives
                                        // 138+115+197+110+100+275+4×45+100+100+100+115 = 1530, the
                                        // default total width before any hidden column is switched
                                        // on. The four 45-wide columns (xHautDoc, xBasDoc,
                                        // xStructure, xSommaire) are the narrowest, and xLibelle
                                        // at 275 is the widest.
                                        Name="xCodeForme",
                                        Order=0,
                                        SortDirection=ListSortDirection.Ascending,
                                        SortOrder =0,
                                        Width=138,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xTypeForme",
                                        Order=1,
                                        SortDirection=ListSortDirection.Ascending,
                                        SortOrder =1,
                                        Width=115,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xEtatCible",
                                        Order=2,
                                        Width=197,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xCategorieRevenu",
                                        Order=3,
                                        Width=110,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xPerimetre",
                                        Order=4,
                                        Width=100,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xLibelle",
                                        Order=5,
                                        Width=275,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xHautDoc",
                                        Order=6,
                                        Width=45,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xBasDoc",
                                        Order=7,
                                        Width=45,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xStructure",
                                        Order=8,
                                        Width=45,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xSommaire",
                                        Order=9,
                                        Width=45,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xImage1",
                                        Order=10,
                                        Width=100,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xImage2",
                                        Order=11,
                                        Width=100,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xUniquementAppli",
                                        Order=12,
                                        Width=100,
                                        IsVisible=false
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xModuleFonctionnel",
                                        Order=13,
                                        Width=105,
                                        IsVisible=false
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xLangue",
                                        Order=14,
                                        Width=100,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xDateDerniereModif",
                                        Order=15,
                                        Width=115,
                                        IsVisible=true
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xCreateur",
                                        Order=16,
                                        Width=100,
                                        IsVisible=false
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xNumeroVersion",
                                        Order=17,
                                        Width=100,
                                        IsVisible=false
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xObsolete",
                                        Order=18,
                                        Width=55,
                                        IsVisible=false
                                    },
                                    new ExtendedDataGridColumnFormatState
                                    {
                                        Name="xPropriete",
                                        Order=19,
                                        Width=100,
                                        IsVisible=false
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }
    }
}
