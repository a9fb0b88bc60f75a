/*
 * Builds the default column layouts for two tabs of the balance consultation grid: one for the
 * revised balance amounts tab and one for the general balance amounts tab. Each builder returns a
 * new list of column format states, one entry per grid column, each with a visibility value and a
 * width. Both builders list the same 59 columns. They differ in which columns are Libre, Bloquee
 * or Visible and in the order of the last entries. The variations format state accessor is filled
 * lazily: the first read asks the view module to assign the default views, and that call is
 * expected to set the backing field.
 */
using System.Collections.Generic;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Plateforme.Accesseurs;
using System.Windows.Interop;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	/// <summary>
	/// Classe principale du module de la consultation de balance
	/// </summary>
	public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalance.ConsultationBalanceUIView, CriteresConsultationBalanceUI, ConsultationBalance.CriteresConsultationBalanceUIView>, Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
	{
        #region Fonctions de dimensionnement des formats d'affichage

        /// <summary>
        /// Méthode permettant de créer un format state par défaut pour l'onglet des montants Bal rev des balances
        /// </summary>
        /// <param name="tailleMontant">taille des colonnes montants</param>
        /// <param name="tailleCompte">taille des colonnes comptes</param>
        private static List<ExtendedDataGridColumnFormatState> FormatStateOngletMontantBalRev(int tailleMontant, int tailleCompte)
        {
            // A new list is built on each call, so a caller can change the returned entries
            // without touching the defaults handed out by any other call.
            List<ExtendedDataGridColumnFormatState> retour = new List<ExtendedDataGridColumnFormatState>();

            // Add with three arguments is not List<T>.Add, so it resolves to an extension method
            // from one of the imported namespaces. Each call passes the column name, its
            // visibility and its width. The visa columns use fixed widths of 25, and their paired
            // "Colla" columns use 75.
            retour.Add("xColonneVisaColla", EnumVisibiliteColonne.Libre, 25);
            retour.Add("xColonneCollaVisaColla", EnumVisibiliteColonne.Bloquee, 75);
            retour.Add("xColonneVisaClient", EnumVisibiliteColonne.Bloquee, 25);
            retour.Add("xColonneCollaVisaClient", EnumVisibiliteColonne.Bloquee, 75);
            retour.Add("xColonneVisaSuperviseur", EnumVisibiliteColonne.Bloquee, 25);
            retour.Add("xColonneCollaVisaSuperviseur", EnumVisibiliteColonne.Bloquee, 75);
            // Only the account column is Visible here. The alpha code and centralising account
            // columns share the same tailleCompte width but are Bloquee. For example, with
            // tailleCompte = 80, all three columns get a width of 80.
            retour.Add("xColonneCompte", EnumVisibiliteColonne.Visible, tailleCompte);
            retour.Add("xColonneCodeAlpha", EnumVisibiliteColonne.Bloquee, tailleCompte);
            retour.Add("xColonneCentralisateur", EnumVisibiliteColonne.Bloquee, tailleCompte);
            retour.Add("xColonneLibelle", EnumVisibiliteColonne.Libre, 200);
            // Every amount, quantity, unit, average price and variation column takes
            // tailleMontant. For example, with tailleMontant = 110, all of these columns get 110,
            // and the label column keeps its fixed 200 whatever the arguments.
            retour.Add("xColonneANDebitP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneANCreditP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneANSoldeP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneMvtsDebitP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneMvtsCreditP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulDebitP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeDebitP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeCreditP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            // In this revised balance layout, the net balance for P is Libre while its debit and
            // credit split columns are Bloquee. The general balance layout does the reverse.
            retour.Add("xColonneSoldeP", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneCumulDebitPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeDebitPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeCreditPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldePPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulDebitPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeDebitPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeCreditPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            // The two prior-period balances P-1 and P-2 are Libre here. The older P-3 to P-5
            // columns stay Bloquee.
            retour.Add("xColonneSoldePMoins1", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneSoldePMoins2", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneSoldePMoins3", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldePMoins4", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldePMoins5", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneQuantite1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneUnite1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonnePrixMoyen1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneQuantite2", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneUnite2", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonnePrixMoyen2", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPPlus1PVal", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPPlus1PPrc", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPPMoins1Val", EnumVisibiliteColonne.Bloquee, tailleMontant);
            // The percentage columns of the P/P-1 and P-1/P-2 variations are Libre, while the
            // matching value columns are Bloquee. All fiscal, management and gap columns below are
            // Bloquee.
            retour.Add("xColonneVarPPMoins1Prc", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneVarPMoins1PMoins2Val", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPMoins1PMoins2Prc", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneCumulDebitFiscalP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditFiscalP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeFiscalP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeFiscalPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulDebitGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeGestionPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneEcartFiscalGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneEcartFiscalGestionPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            // Here the comment marker column comes before the associated document column. In the
            // general balance list these two entries are swapped, so the two lists do not line up
            // by position at their end.
            retour.Add("xColonneCommentaires", EnumVisibiliteColonne.Libre, 25);
            retour.Add("xColonneDocumentAssocie", EnumVisibiliteColonne.Bloquee, 25);
            retour.Add("xColonneCommentaire", EnumVisibiliteColonne.Libre, 200);

            // The list holds 59 entries, the same column names as the general balance layout.
            return retour;
        }
        
        /// <summary>
        /// Méthode permettant de créer un format state par défaut pour l'onglet des montants de la balance générale
        /// </summary>
        /// <param name="tailleMontant">taille des colonnes montants</param>
        /// <param name="tailleCompte">taille des colonnes comptes</param>
        private static List<ExtendedDataGridColumnFormatState> FormatStateOngletMontantBalGenerale(int tailleMontant, int tailleCompte)
        {
            // Like the revised balance builder, this returns a fresh list on each call and uses
            // the same extension Add with a name, a visibility and a width.
            List<ExtendedDataGridColumnFormatState> retour = new List<ExtendedDataGridColumnFormatState>();

            // Unlike the revised balance layout, the first visa column is Bloquee here, so all six
            // visa columns start as Bloquee.
            retour.Add("xColonneVisaColla", EnumVisibiliteColonne.Bloquee, 25);
            retour.Add("xColonneCollaVisaColla", EnumVisibiliteColonne.Bloquee, 75);
            retour.Add("xColonneVisaClient", EnumVisibiliteColonne.Bloquee, 25);
            retour.Add("xColonneCollaVisaClient", EnumVisibiliteColonne.Bloquee, 75);
            retour.Add("xColonneVisaSuperviseur", EnumVisibiliteColonne.Bloquee, 25);
            retour.Add("xColonneCollaVisaSuperviseur", EnumVisibiliteColonne.Bloquee, 75);
            retour.Add("xColonneCompte", EnumVisibiliteColonne.Visible, tailleCompte);
            retour.Add("xColonneCodeAlpha", EnumVisibiliteColonne.Bloquee, tailleCompte);
            retour.Add("xColonneCentralisateur", EnumVisibiliteColonne.Bloquee, tailleCompte);
            retour.Add("xColonneLibelle", EnumVisibiliteColonne.Libre, 200);
            // The opening balances and the period movements for P are Libre as separate debit and
            // credit columns. The matching opening net balance column is Bloquee.
            retour.Add("xColonneANDebitP", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneANCreditP", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneANSoldeP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneMvtsDebitP", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneMvtsCreditP", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneCumulDebitP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeDebitP", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneSoldeCreditP", EnumVisibiliteColonne.Libre, tailleMontant);
            // The debit and credit balance columns above are Libre, while this net balance column
            // and the cumulative totals are Bloquee. This is the reverse of the revised balance
            // layout.
            retour.Add("xColonneSoldeP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulDebitPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeDebitPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeCreditPPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldePPlus1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulDebitPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeDebitPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeCreditPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            // P-1 is the only prior-period balance left Libre. P-2 through P-5 are Bloquee, and so
            // are all the variation columns below, including both percentage columns that are
            // Libre in the revised balance layout.
            retour.Add("xColonneSoldePMoins1", EnumVisibiliteColonne.Libre, tailleMontant);
            retour.Add("xColonneSoldePMoins2", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldePMoins3", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldePMoins4", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldePMoins5", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneQuantite1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneUnite1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonnePrixMoyen1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneQuantite2", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneUnite2", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonnePrixMoyen2", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPPlus1PVal", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPPlus1PPrc", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPPMoins1Val", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPPMoins1Prc", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPMoins1PMoins2Val", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneVarPMoins1PMoins2Prc", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulDebitFiscalP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditFiscalP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeFiscalP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeFiscalPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulDebitGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneCumulCreditGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneSoldeGestionPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneEcartFiscalGestionP", EnumVisibiliteColonne.Bloquee, tailleMontant);
            retour.Add("xColonneEcartFiscalGestionPMoins1", EnumVisibiliteColonne.Bloquee, tailleMontant);    
            // The associated document column comes before the comment columns here. Both comment
            // columns are Bloquee, where the revised balance layout makes them Libre.
            retour.Add("xColonneDocumentAssocie", EnumVisibiliteColonne.Bloquee, 25);            
            retour.Add("xColonneCommentaires", EnumVisibiliteColonne.Bloquee, 25);
            retour.Add("xColonneCommentaire", EnumVisibiliteColonne.Bloquee, 200);

            return retour;
        }
       
        #endregion

        #region Gestion du FormatState

        /// <summary>
        /// Accesseur du format state pour la vue balance variation
        /// </summary>
        public Lanlavik.Data.FormatState.MainFormatState FormatStateOngletVariations
        {
            // Only the getter exists, so the backing field can be set only from inside the class.
            // Once the field is non-null, later reads return it directly and skip the view module
            // call.
            get
            {
                // Si le FormatState est initialisé à null, il faut d'abord attribuer les vues aux balance avant de pouvoir retourner le format state
                if (_formatStateOngletVariations == null)
                {
                    // This call is made only for its side effect on _formatStateOngletVariations.
                    // The property itself assigns nothing.
                    VueModule.DonnerVueParDefaut();
                }
                // The field is not checked again after the call. Whatever DonnerVueParDefaut
                // leaves in it, including null, is what the caller receives.
                return _formatStateOngletVariations;
            }
        }
        #endregion
    }
}
