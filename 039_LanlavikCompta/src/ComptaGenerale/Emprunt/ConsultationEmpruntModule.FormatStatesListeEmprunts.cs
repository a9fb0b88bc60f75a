/*
 * Builds the default column layout of the loan list grid and hands it to the format-state manager,
 * then sets up that tab's sorting. A module state flag, StateInitialisationGrilleListeEmprunts,
 * guards the layout work, so the layout is built at most once while that state stays active. Each
 * column entry carries a name, a default visibility, a width and a display order. The widths come
 * from three sources: fixed numbers, shared resources, and the module's own amount and rate width
 * members. Sort initialisation runs on every call, whether or not the layout was built this time.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
        /// <summary>
        /// On a first call this builds a MainFormatState holding one ExtendedDataGridFormatState,
        /// fills it with 42 columns and registers it for dataGrid. On later calls, while the state
        /// is still active, only InitialisationTriOngletListeEmprunts runs. dataGrid is
        /// dereferenced only inside the guarded branch.
        /// </summary>
        public void ChargeFormatStatesDefaultGrilleEmpruntOngletListeEmprunts(ExtendedDataGrid dataGrid)
        {
            // The state flag is the only thing that stops a repeat call from building and
            // registering a second layout for the same grid.
            if (!States.IsActive(StateInitialisationGrilleListeEmprunts))
            {
                // The state is included before any of the work below. If a later step throws, the
                // flag stays set, and later calls skip the build instead of retrying it.
                States.Include(StateInitialisationGrilleListeEmprunts);
                MainFormatState mainFormatStateGridEmprunt = new MainFormatState();
                // The list must exist before the Add near the end of this block, because the new
                // MainFormatState is given no list here.
                mainFormatStateGridEmprunt.FormatStates = new List<FormatStateElementBase>();
                ExtendedDataGridFormatState formatStateDataGrid = new ExtendedDataGridFormatState();
                // The grid's own Name is copied onto its format state, which ties this entry to
                // the control it describes.
                formatStateDataGrid.Name = dataGrid.Name;
                formatStateDataGrid.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
                // colonnes is the same list object as ColumnFormatStates. Each Add below therefore
                // fills the format state directly, with no copy step afterwards.
                List<ExtendedDataGridColumnFormatState> colonnes = formatStateDataGrid.ColumnFormatStates;
                // These widths come from the shared resources, read as whole numbers by
                // GetCommonResource and widened to double.
                double taillecolonneCompte = (double)GetCommonResource("xKeyDataGridLengthCompte");
                // The date width is shared by every date column below.
                double taillecolonneDate = (double)GetCommonResource("xKeyDataGridLengthDate");
                // Only the Simulation column uses the checkbox width.
                double taillecolonneCheckBox = (double)GetCommonResource("xKeyDataGridLengthCheckBox");
                // Order values run from 0 to 41 in the same sequence as the Add calls, so list
                // position and display order agree. A new column needs the next free Order, or the
                // existing ones must be renumbered.
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsVisaImage", IsVisible = true, Width = 29, Order = 0 });
                // Entries with IsVisible set to false are still part of the layout, with a width
                // and an order. They are only hidden by default.
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCompteComptable", IsVisible = false, Width = taillecolonneCompte, Order = 1 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCompteEmprunt", IsVisible = true, Width = taillecolonneCompte, Order = 2 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsNumeroOrdre", IsVisible = false, Width = 75, Order = 3 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsNumero", IsVisible = true, Width = 75, Order = 4 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsLibelle", IsVisible = true, Width = 130, Order = 5 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsOrganismePreteur", IsVisible = true, Width = 80, Order = 6 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsGroupe", IsVisible = false, Width = 90, Order = 7 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCompteBanque", IsVisible = false, Width = taillecolonneCompte, Order = 8 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsObjet", IsVisible = false, Width = 160, Order = 9 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsActivite", IsVisible = true, Width = 90, Order = 10 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsSimulation", IsVisible = false, Width = taillecolonneCheckBox, Order = 11 });
                // TailleColonneMontant is a module-level width used by every amount column.
                // Changing it resizes all of them together.
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalInitial", IsVisible = true, Width = TailleColonneMontant, Order = 12 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsDateRealisation", IsVisible = true, Width = taillecolonneDate, Order = 13 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsPeriodiciteCapital", IsVisible = true, Width = 75, Order = 14 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsNombrePeriode", IsVisible = true, Width = 45, Order = 15 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsNombreDureeRestante", IsVisible = false, Width = 65, Order = 16 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsDateDerniereEcheanceCapital", IsVisible = true, Width = taillecolonneDate, Order = 17 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsMontantVersementConstant", IsVisible = false, Width = TailleColonneMontant, Order = 18 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalRestantDuDebutExercice", IsVisible = true, Width = TailleColonneMontant, Order = 19 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalPrevu", IsVisible = false, Width = TailleColonneMontant, Order = 20 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsInteretsPrevu", IsVisible = false, Width = TailleColonneMontant, Order = 21 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsAssurancePrevu", IsVisible = false, Width = TailleColonneMontant, Order = 22 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsAutresFraisPrevu", IsVisible = false, Width = TailleColonneMontant, Order = 23 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsVersementPrevu", IsVisible = false, Width = TailleColonneMontant, Order = 24 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalRestantDuTheorique", IsVisible = true, Width = TailleColonneMontant, Order = 25 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalRestantDuSaisi", IsVisible = false, Width = TailleColonneMontant, Order = 26 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalReporte", IsVisible = false, Width = TailleColonneMontant, Order = 27 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalDateProchaineEcheance", IsVisible = false, Width = taillecolonneDate, Order = 28 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalARembourserMoinsUnAn", IsVisible = true, Width = TailleColonneMontant, Order = 29 });
                // Two maturity bucket columns are widened relative to the base amount width. If
                // TailleColonneMontant were 100, this column would be 110 and the next one 104.
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalARembourserEntreUnAnEtCinqAns", IsVisible = true, Width = TailleColonneMontant + 10, Order = 30 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCapitalARembourserSuperieurCinqAns", IsVisible = true, Width = TailleColonneMontant + 4, Order = 31 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsDatePremiereEcheanceCapital", IsVisible = false, Width = TailleColonneMontant, Order = 32 });
                // TailleColonneTaux sets the width of the three rate columns: interest, insurance
                // and other fees.
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsDernierTauxInteretsPeriode", IsVisible = true, Width = TailleColonneTaux, Order = 33 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsDernierTauxAssurancesPeriode", IsVisible = false, Width = TailleColonneTaux, Order = 34 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsMontantAssurance", IsVisible = false, Width = TailleColonneMontant, Order = 35 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsDernierTauxAutresFraisPeriode", IsVisible = false, Width = TailleColonneTaux, Order = 36 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsMontantAutresFrais", IsVisible = false, Width = TailleColonneMontant, Order = 37 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsModeRemboursement", IsVisible = true, Width = 75, Order = 38 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsFraisDossier", IsVisible = false, Width = TailleColonneMontant, Order = 39 });
                // The last two columns, Commentaire and PieceJointe, are 25 wide and visible by
                // default, in orders 40 and 41.
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsCommentaire", IsVisible = true, Width = 25, Order = 40 });
                colonnes.Add(new ExtendedDataGridColumnFormatState { Name = "xColumnGrilleEmpruntsOngletListeEmpruntsPieceJointe", IsVisible = true, Width = 25, Order = 41 });

                // The main format state holds exactly one element, the layout for this grid.
                mainFormatStateGridEmprunt.FormatStates.Add(formatStateDataGrid);
                // The assembled layout is handed to UIFormatStateManager as the grid's
                // format-state context. This is the only step that links the built layout to
                // dataGrid.
                UIFormatStateManager.SetFormatStateContext(dataGrid, mainFormatStateGridEmprunt);
            }
            // This call sits outside the guard, so sort initialisation happens on every call,
            // including those that skip the layout build.
            InitialisationTriOngletListeEmprunts();
        }
    }
}
