/*
 * Forwards a mouse double-click, handled by xGrilleCompte_MouseDoubleClick, to subscribers as a
 * request to open the chart of accounts, passing this control as sender; the control opens nothing
 * itself.
 */
using System;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIControls
{
    public partial class TiersComptabiliteControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TiersComptabiliteControl()
        {
            InitializeComponent();
        }

        #region Evenements

        /// <summary>
        /// Evénement lors de la demande de l'ouverture du plan comptable
        /// </summary>
        public event EventHandler<EventArgs> OnDemandeOuvrirPlanComptableEvent;

			#endregion

        #region Evenements sur controles

        private void xGrilleCompte_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // With no subscriber the double-click is simply ignored; the null check keeps an empty
            // event from throwing NullReferenceException.
            if (OnDemandeOuvrirPlanComptableEvent != null) this.OnDemandeOuvrirPlanComptableEvent(this, new EventArgs());
        }

        #endregion
    }
}
