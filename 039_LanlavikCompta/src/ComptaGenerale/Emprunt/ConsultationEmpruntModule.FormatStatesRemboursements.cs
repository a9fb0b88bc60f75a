/*
 * Builds the default column layout of the loan repayments grid and attaches it to that grid, on
 * the first call only. A flag in States marks the first call, and it is set before any work is
 * done. The first call creates 35 column entries with orders 0 to 34 and puts them in a grid
 * format state named after the grid. That state goes into a main format state, which
 * UIFormatStateManager.SetFormatStateContext then binds to the grid. The first call then runs the
 * grouping-by-radical setup. Sorting for the repayments tab is set up on every call, whether or
 * not the layout was built this time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    ///  Classe pour la partie comptabilité
    /// </summary>
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmprunt.EntitiesVisuel.ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
            /// <summary>
			/// Créer les états de l'écran de consultation des emprunts concernant l'onglet des remboursements, à partir des états techniques aux libellés des colonnes à modifier
			/// </summary>
			/// <param name="dataGrid">Grille des remboursements d'emprunt</param>
            public void ChargeFormatStatesDefaultGrilleEmpruntsOngletRemboursements(ExtendedDataGrid dataGrid)
            {
                // The layout is built only while the
                // StateInitialisationGrilleListeEmpruntsRemboursements flag is inactive, so the
                // default columns are set up once. After that, this method only re-runs the
                // sorting setup at the end. For example, a first call builds all 35 entries, binds
                // them to the grid and sets up grouping. A second call skips that whole block and
                // only calls InitialisationTriOngletRemboursements.
                if (!States.IsActive(StateInitialisationGrilleListeEmpruntsRemboursements))
			    {
                    // The flag is included first, before any layout object is created. Any later
                    // call to this method, including one made while this block is still running,
                    // sees the flag as active and skips the block. Moving this line to the end
                    // would let such a call start a second, separate format state for the same
                    // grid.
                    States.Include(StateInitialisationGrilleListeEmpruntsRemboursements);
                    // Définir le format de l'écran en cours
                    MainFormatState grilleMainFormatState = new MainFormatState
                    {
                        FormatStates = new List<FormatStateElementBase>() 
                    };
                    
                    // Format de la grille
                    ExtendedDataGridFormatState extendedDataGridFormatState = new ExtendedDataGridFormatState
                    {
                        Name = dataGrid.Name,
                        ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>()
                    };
                    // This local is the same List instance that extendedDataGridFormatState holds,
                    // since List is a reference type. Every Add below therefore fills the grid
                    // format state directly, and nothing needs copying back. Each entry's Name
                    // must match the name of a column defined in the grid, or that entry applies
                    // to no column. The Order values run from 0 to 34 with no gaps and follow the
                    // order the entries are added, so a new column added in the middle means
                    // renumbering every entry after it. Nine entries are visible: orders 1, 3, 4,
                    // 10, 18, 20, 21, 27 and 29. The other 26 start hidden. Widths come from three
                    // sources: the shared resource widths read below, the module's
                    // TailleColonneMontant for amount columns, and fixed literals such as 75, 200,
                    // 90, 160, 45 and 25.
                    List<ExtendedDataGridColumnFormatState> columnFormatStates = extendedDataGridFormatState.ColumnFormatStates;
                    
                    double widthCompte = Convert.ToDouble(GetCommonResource("xKeyDataGridLengthCompte"));
                    // The date width is shared by five columns: realisation date, remaining
                    // duration, last due date, next due date and first due date (orders 12, 15,
                    // 16, 31 and 32). It goes through the same object-to-double conversion as the
                    // account width, including the 0.0 result when the resource is null.
                    double widthDate = Convert.ToDouble(GetCommonResource("xKeyDataGridLengthDate"));
                    // The checkbox width is used by two columns only: the simulation column (order
                    // 9, hidden) and the all-repaid schedule column (order 29, visible).
                    double widthCheckBox = Convert.ToDouble(GetCommonResource("xKeyDataGridLengthCheckBox"));
                    
                    // Rajouter ou changer le libellé des colonnes souhaitées                    
                    // Compte de capital : "xColumnGrilleEmpruntsOngletRemboursementsCompteCapital"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCompteCapital",
					    IsVisible = false,
					    Width = widthCompte,
					    Order = 0
				    });
                    // Compte d'emprunt : "xColumnGrilleEmpruntsOngletRemboursementsCompteEmprunt"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCompteEmprunt",
					    IsVisible = true,
					    Width = widthCompte,
					    Order = 1
				    });
				    // Numéro d'ordre : "xColumnGrilleEmpruntsOngletRemboursementsNumeroOrdre"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsNumeroOrdre",
					    IsVisible = false,
					    Width = 75.0,
					    Order = 2
				    });
				    // Numéro : "xColumnGrilleEmpruntsOngletRemboursementsNumero"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsNumero",
					    IsVisible = true,
					    Width = 75.0,
					    Order = 3
				    });
				    // Désignation : "xColumnGrilleEmpruntsOngletRemboursementsDesignation"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsDesignation",
					    IsVisible = true,
					    Width = 200.0,
					    Order = 4
				    });
				    // Organisme prêteur : "xColumnGrilleEmpruntsOngletRemboursementsOrganismePreteur"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsOrganismePreteur",
					    IsVisible = false,
					    Width = 200.0,
					    Order = 5
				    });
				    // Groupe : "xColumnGrilleEmpruntsOngletRemboursementsGroupe"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsGroupe",
					    IsVisible = false,
					    Width = 90.0,
					    Order = 6
				    });
				    // Compte banque : "xColumnGrilleEmpruntsOngletRemboursementsCompteBanque"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCompteBanque",
					    IsVisible = false,
					    Width = widthCompte,
					    Order = 7
				    });
				    // Objet : "xColumnGrilleEmpruntsOngletRemboursementsObjet"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsObjet",
					    IsVisible = false,
					    Width = 160.0,
					    Order = 8
				    });
				    // Simulation : "xColumnGrilleEmpruntsOngletRemboursementsSimulation"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsSimulation",
					    IsVisible = false,
					    Width = widthCheckBox,
					    Order = 9
				    });
				    // Mode de remboursement : "xColumnGrilleEmpruntsOngletRemboursementsModeRemboursement"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsModeRemboursement",
					    IsVisible = true,
					    Width= 75.0,
					    Order = 10
				    });
					// Montant Emprunté : "xColumnGrilleEmpruntsOngletRemboursementsMontantEmprunte"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsMontantEmprunte",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 11
					});
					// Date de réalisation : "xColumnGrilleEmpruntsOngletRemboursementsDateRealisation"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsDateRealisation",
					    IsVisible = false,
					    Width= widthDate,
					    Order = 12
				    });
				    // Périodicité : "xColumnGrilleEmpruntsOngletRemboursementsPeriodiciteCapital"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsPeriodiciteCapital",
					    IsVisible = false,
					    Width = 75.0,
					    Order = 13
				    });
				    // Nombre de période : "xColumnGrilleEmpruntsOngletRemboursementsNombrePeriode"
                    columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsNombrePeriode",
					    IsVisible = false,
					    Width = 45.0,
					    Order = 14
				    });
				    // Durée restante : "xColumnGrilleEmpruntsOngletRemboursementsDureeRestante"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsDureeRestante",
					    IsVisible = false,
					    Width= widthDate,
					    Order = 15
				    });
					// Date dernière échéance : "xColumnGrilleEmpruntsOngletRemboursementsDateDerniereEcheanceCapital"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsDateDerniereEcheanceCapital",
					    IsVisible = false,
					    Width= widthDate,
					    Order = 16
				    });
					// Montant du versement constant : "xColumnGrilleEmpruntsOngletRemboursementsMontantVersementConstant"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsMontantVersementConstant",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 17
					});
					// Solde Cpt attente : "xColumnGrilleEmpruntsOngletRemboursementsSoldeCompteAttente"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsSoldeCompteAttente",
					    IsVisible = true,
					    Width= TailleColonneMontant,
					    Order = 18
				    });
				    // Capital restant dû début exercice : "xColumnGrilleEmpruntsOngletRemboursementsCapitalRestantDuDebutExercice"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCapitalRestantDuDebutExercice",
					    IsVisible = false,
					    Width= TailleColonneMontant,
					    Order = 19
				    });
				    // Cumul comptabilité : "xColumnGrilleEmpruntsOngletRemboursementsCumulComptabilite"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCumulComptabilite",
					    IsVisible = true,
					    Width = 100.0,
					    Order = 20
				    });
				    // Capital prévu : "xColumnGrilleEmpruntsOngletRemboursementsCapitalPrevu"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCapitalPrevu",
					    IsVisible = true,
					    Width= TailleColonneMontant,
					    Order = 21
				    });
					// Intérêt prévu : "xColumnGrilleEmpruntsOngletRemboursementsInteretsPrevu"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsInteretsPrevu",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 22
					});
					// Assurances prévu : "xColumnGrilleEmpruntsOngletRemboursementsAssurancesPrevu"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsAssurancesPrevu",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 23
					});
					// Autres Frais prévu : "xColumnGrilleEmpruntsOngletRemboursementsAutresFraisPrevu"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsAutresFraisPrevu",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 24
					});
					// Versement prévu : "xColumnGrilleEmpruntsOngletRemboursementsVersementPrevu"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsVersementPrevu",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 25
					});
					// Capital restant dû théorique : "xColumnGrilleEmpruntsOngletRemboursementsCapitalRestantDuTheorique"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsCapitalRestantDuTheorique",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 26
					});
					// Cumul emprunts/comptabilité : "xColumnGrilleEmpruntsOngletRemboursementsCumulEmpruntsCumulEcart"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsCumulEmpruntsCumulEcart",
						IsVisible = true,
						Width = TailleColonneMontant,
						Order = 27
					});
					// Capital restant dû saisi : "xColumnGrilleEmpruntsOngletRemboursementsCapitalRestantDuSaisi"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState {
						Name = "xColumnGrilleEmpruntsOngletRemboursementsCapitalRestantDuSaisi",
						IsVisible = false,
						Width = TailleColonneMontant,
						Order = 28
					});
				    // Echéancier toutes remboursées : "xColumnGrilleEmpruntsOngletRemboursementsEchToutesRemboursees"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsEchToutesRemboursees",
					    IsVisible = true,
					    Width= widthCheckBox,
					    Order = 29
				    });
                    // Capital reporté : "xColumnGrilleEmpruntsOngletRemboursementsCapitalReporte"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCapitalReporte",
					    IsVisible = false,
					    Width= TailleColonneMontant,
					    Order = 30
				    });
					// Date prochaine échéance : "xColumnGrilleEmpruntsOngletRemboursementsCapitalDateProchaineEcheance"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCapitalDateProchaineEcheance",
					    IsVisible = false,
					    Width= widthDate,
					    Order = 31
				    });
					// Date première échéance : "xColumnGrilleEmpruntsOngletRemboursementsDatePremiereEcheanceCapital"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsDatePremiereEcheanceCapital",
					    IsVisible = false,
					    Width= widthDate,
					    Order = 32
				    });
                    // Commentaire : "xColumnGrilleEmpruntsOngletRemboursementsCommentaire"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsCommentaire",
					    IsVisible = false,
					    Width= 25.0,
					    Order = 33
				    });
                    // Piece jointe : "xColumnGrilleEmpruntsOngletRemboursementsPieceJointe"
					columnFormatStates.Add(new ExtendedDataGridColumnFormatState
				    {
					    Name = "xColumnGrilleEmpruntsOngletRemboursementsPieceJointe",
					    IsVisible = false,
					    Width= 25.0,
					    Order = 34
				    });

                    // The grid format state is the only element placed in the main format state's
                    // FormatStates list. The main state therefore describes this one grid and
                    // nothing else on the screen. It is added once every column entry is in place,
                    // just before the context is set on the grid in the next step. This order
                    // means the manager receives the complete set of 35 columns when
                    // SetFormatStateContext runs.
                    grilleMainFormatState.FormatStates.Add(extendedDataGridFormatState);
                    
                    // Attribuer le format pour l'écran en cours
                    UIFormatStateManager.SetFormatStateContext(dataGrid, grilleMainFormatState);
                        
                    // Initialiser tout ce qui concerne le regroupement par radical
                    InitialisationRegroupementParRadical();                        
			    }
			
			    // This call is outside the flag test, so it runs on every call to the method. The
			    // sort order of the repayments tab is therefore set up again even when the column
			    // layout, the format context and the grouping setup already exist from an earlier
			    // call. It also runs after the layout has been attached on the first call, so the
			    // sorting setup happens once the columns already have their default state.
			    InitialisationTriOngletRemboursements();
            }
    }
}
