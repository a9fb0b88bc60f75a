using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// Logique d'interaction pour ConsultationRapportTraitementForm.xaml
    /// </summary>
    public partial class ConsultationRapportTraitementForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private bool _EstConsultationOuverte = false;

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ConsultationRapportTraitementModule>();
        }

        /// <summary>
        /// OrgaMod.
        /// Retourner le module représentant le form.
        /// </summary>
        public ConsultationRapportTraitementModule Module
        {
            get { return (ConsultationRapportTraitementModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Constructeur 'Entry Point'. Instancie les composants de la fenetre, cable les modules pour permettre les echanges
        /// et briquabilité avec le noyau IW, puis initialise les evenements de l'IHM.
        /// </summary>
        public ConsultationRapportTraitementForm()
        {
            InitializeComponent();
            InitializeModule();
            AssertNomsColonneesGridRapports();
            CablerEvenements();
            InitialiserVisuel();
        }

        #region EVENEMENTS UI
        /// <summary>
        /// Appui sur Entrée dans la zone des filtres : applique le filtre
        /// </summary>
        private void UIElement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Module.AppliquerFiltrePublic();
            }
        }
        
        
        /// <summary>
        /// Double click sur la grille des rapports
        /// </summary>
        private void XRapportsTraitementExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Module.AfficherRapport();
        }

        #endregion

        #region Events Initialisations

        /// <summary>
        /// OrgaMod.
        /// Initialiser les paramètres visuels de la fenêtre
        /// </summary>
        private void InitialiserVisuel()
        {
            xBtnImprimerListeRapport.CommandParameter = xRapportsTraitementExtendedDataGrid;
            xRapportsTraitementExtendedDataGrid.Items.SortDescriptions.Clear();
            xRapportsTraitementExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription()
                                                                           {
                                                                               Direction = ListSortDirection.Descending,
                                                                               PropertyName = "RapportTraitement.StartDate"
                                                                           });
        }

        /// <summary>
        /// Orgamod
        /// Câbler les evenements de l'IHM.
        /// </summary>
        private void CablerEvenements()
        {
            xRapportsTraitementExtendedDataGrid.MouseDoubleClick += XRapportsTraitementExtendedDataGrid_MouseDoubleClick;
            xFiltresGrid.KeyDown += UIElement_KeyDown;
        }

        private void AssertNomsColonneesGridRapports()
        {
#if DEBUG
            Utilitaires.AssertNomsColonnes(typeof(ConsultationRapportTraitementUI),
                xCodeDossierLabel, xLibelleDossier, xCollaborateur, xSite, xGroupe, xSecteur,
                xTypeTraitement, xDateDebutGrid, xDateFin, xLibelle, xUtilisateur, xEtatTraitement, xPosteTraitement);
#endif
        }

        #endregion

        #region public func

        /// <summary>
        /// Méthode utilisée pour afficher l'écran de consultation
        /// </summary>
        /// <param name="filtre">Filtre initial si il y en a un</param>
        /// <param name="appliquerFiltres">Indique si le filtre initial doit être appliqué</param>
        public void AfficherForm(FiltreConsultationRapportTraitementUI filtre, bool appliquerFiltres)
        {
            if (!_EstConsultationOuverte)
            {
                ContexteConsultationRapportTraitement contexte = new ContexteConsultationRapportTraitement(filtre);
                Module.InitialiserContexte(contexte, appliquerFiltres);

                _EstConsultationOuverte = true;
            }

            Show();
        }


        #endregion

    }
}
