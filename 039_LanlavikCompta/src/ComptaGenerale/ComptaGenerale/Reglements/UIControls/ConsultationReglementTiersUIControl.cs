/*
 * Shows third-party payments in a WPF control built from its markup and turns a double-click into
 * a request to open the matching general ledger; the control does no lookup itself and leaves that
 * to whoever subscribes to OnDemandeAfficherGrandLivreEvent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using IO = System.IO;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common.Entities;
using CO.Res.Unlocalized;
using Lanlavik.Windows.Prototype;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Plateforme.Accesseurs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
    public partial class ConsultationReglementTiersUIControl : UIControl
    {

        #region Constructeur

        public ConsultationReglementTiersUIControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriétés

        #endregion

        #region Evènements

        /// <summary>
        /// Its arguments carry no row, so subscribers read the selection from the sender.
        /// </summary>
        public event EventHandler<EventArgs> OnDemandeAfficherGrandLivreEvent;

        #endregion

        #region Autres méthodes

        private void xReglementsTiersDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //Provoque l'affichage du grand livre correspondant à la ligne sélectionnée
            if (OnDemandeAfficherGrandLivreEvent != null)
            {
                // Without the null check, a double-click with no subscriber would throw.
                OnDemandeAfficherGrandLivreEvent(this, new EventArgs());
            }
        }
        #endregion
    }

}
