/*
 * Shows a selection window for exchange files to integrate. The constructor builds the window and
 * then creates its selection module. AfficherFenetreSelection passes the file list to a reception
 * rule, loads it into the module, sets the reception option and opens the window modally only if
 * the list still has elements.
 */
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Windows.Data;




namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Logique d'interaction pour SelectionIntegrationFichierForm.xaml
    /// </summary>
    public partial class SelectionIntegrationFichierForm : UIForm
    {

        #region FenetreEnMode selection de liste de fichiers
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SelectionIntegrationFichierModule>();
        }
        public SelectionIntegrationFichierModule Module
        {
            get
            {
                // The cast assumes InternalModule holds a SelectionIntegrationFichierModule, as
                // InitializeModule stores, since the setter accepts any module.
                return (SelectionIntegrationFichierModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }
        #endregion

        #region constructeur
        public SelectionIntegrationFichierForm()
        {
            InitializeComponent();
            InitializeModule();
        }
        #endregion

        #region fonctions


        public void AfficherFenetreSelection(List<FichierEchangesPrest> listeFichiers, OptionReceptionEchange option)
        {
            // This rule runs before loading and before the emptiness test, so if it empties the
            // list, no window opens.
            ReceptionEchangePrestRules.VerificationEtSuppressionFichierECRVide(listeFichiers);
            Module.ChargerListe(listeFichiers);
            Module.OptionReception = option;
            // With an empty list the module is still loaded and its option set, but ShowDialog is
            // skipped and the method returns at once.
            if (listeFichiers.HasElement())
            {
                ShowDialog();
            }
        
        }

        #endregion
    }
}
