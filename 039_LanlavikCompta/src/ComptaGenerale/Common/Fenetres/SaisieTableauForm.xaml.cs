/*
 * Lets the user edit a separator-delimited string as a list of rows in a modal dialog. ShowModal
 * loads the string into the module, then shows OK and Cancel. On Cancel it returns the input
 * unchanged; otherwise it rebuilds the output from the module's rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres.SaisieTableau;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres
{
    /// <summary>
    /// Interaction logic for SaisieTableauForm.xaml
    /// </summary>
    public partial class SaisieTableauForm : UIForm
    {
        #region Constructeurs

        public SaisieTableauForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// nomRessourceColonne selects the resource used as the column label; separation is used
        /// both to split the input and to join the result.
        /// </summary>
        public DialogResult ShowModal(String chaineEntree, String nomRessourceColonne, Char separation, out String chaineSortie)
        {
            this.Module.ChargerListeSaisie(chaineEntree, nomRessourceColonne, separation);

            DialogResult dr = ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OK | Lanlavik.Windows.Host.DialogHostButton.Cancel);

            // Only Cancel keeps the input as it was, for example "a;b" stays "a;b"; any other
            // result rebuilds the string from the edited rows.
            if (dr == DialogResult.Cancel)
                chaineSortie = chaineEntree;
            else
                this.Module.MettreAJourListeSaisie(separation, out chaineSortie);

            return dr;
        }

        #endregion

        #region Méthodes réservées

        /// <summary>
        /// Cette méthode va créer le module de l'UIForm
        /// </summary>
        /// <returns></returns>
        private void InitializeModule()
        {
            //On doit indiquer au framework de créer le bon module et il utilisera le constructeur par défaut
            this.InternalModule = UIModuleFactory.CreateModule<SaisieTableauModule>();
        }

        #endregion

        #region Properties

        public new SaisieTableauModule Module
        {
            get
            {
                return (SaisieTableauModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        #endregion
    }
}
