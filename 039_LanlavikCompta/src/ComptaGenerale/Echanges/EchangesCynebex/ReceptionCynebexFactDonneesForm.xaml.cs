/*
 * Shows a list of ReceptionCynebexFactUI items in a modal, read-only window. The constructor
 * builds the XAML and then attaches a list module. OuvrirFenetre passes the caller's list to that
 * module before showing the window and returns the dialog result.
 */
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Custom logic for WPF form CO.ComptaGenerale.UI.Echanges.EchangesCynebex.ReceptionCynebexFactDonneesForm
    /// </summary>
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "Plante quand il test l'edition du grid, donnée en read-only")]
    public partial class ReceptionCynebexFactDonneesForm : UIForm
    {
        private void InitializeModule()
        {
            // The factory-created module is stored in InternalModule, where the Module property
            // reads it back.
            InternalModule = UIModuleFactory.CreateModule<ReceptionCynebexFactDonneesModule>();
        }

        public ReceptionCynebexFactDonneesModule Module
        {
            get
            {
                // The cast holds because InitializeModule stored this exact module type.
                return (ReceptionCynebexFactDonneesModule)(InternalModule);
            }
        }

        public ReceptionCynebexFactDonneesForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent and before OuvrirFenetre, since OuvrirFenetre
            // uses Module.
            InitializeModule();
        }


        public DialogResult OuvrirFenetre(List<ReceptionCynebexFactUI> listeDonnees)
        {
            // Data is loaded before ShowDialog so the grid is filled when the window appears.
            Module.InitialiserListeDonnees(listeDonnees);
            return ShowDialog();
        }
    }
}
