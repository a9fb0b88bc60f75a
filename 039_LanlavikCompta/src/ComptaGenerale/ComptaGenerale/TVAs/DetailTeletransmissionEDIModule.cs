using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data.Totalization;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Module qui porte le dtail d'une ligne de tltransmission EDI
    /// </summary>
    public class DetailTeletransmissionEDIModule : UIItemModule<LigneTransfertEDIUI, LigneTransfertEDIUIView>
    {
        static DetailTeletransmissionEDIModule()
        {

        }
       
        /// <summary>
        /// On ouvre la modale donc on renseigne la donne afficher 
        /// </summary>
        /// <param name="contexte"></param>
        public void AffichageModale(LigneTransfertEDIUI contexte)
        {
            // The entity is set first because the totals step reads CurrentItem, which depends on
            // it.
            this.CurrentEntity = contexte;
            InitialiserDataTotal();
        }
        /// <summary>
        /// Initialise la liste des valeurs de totauxsur la modale
        /// </summary>
        protected void InitialiserDataTotal()
        {            
            // With no current item there is no bank account list, so totals are skipped.
            if (this.CurrentItem != null)
            {
                var list = this.CurrentItem.ListeCptBancaire;
                // The IsInitialized guard keeps the sums from being registered twice when the same
                // line is shown again.
                if (!list.DataTotal.IsInitialized)
                {
                    list.DataTotal.AddSum(CompteBancaireTransfertEDIUIView.MontantProperty.Name);
                    list.DataTotal.AddSum(CompteBancaireTransfertEDIUIView.PourcentageProperty.Name);

                    // InitTotals runs once, after both sums are declared, so the totals cover
                    // amount and percentage together.
                    list.InitTotals();                                     
                }
            }
        }
    }
}
