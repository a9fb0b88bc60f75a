using System;
using System.Collections.Generic;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Interaction logic for SupprimerParamHistoriqueForm.xaml
    /// </summary>
    public partial class SupprimerParamHistoriqueForm
    {
        /// <summary>
        /// Liste des perimetres à sélectionner
        /// </summary>
        private static List<Guid> _listePerimetre;

        /// <summary>
        /// DependencyProperty PerimetreId
        /// </summary>
        public static readonly DependencyProperty PerimetreIdProperty = DependencyProperty.Register("PerimetreId", typeof(Guid), typeof(SupprimerParamHistoriqueForm), new PropertyMetadata(Guid.Empty));

        /// <summary>
        /// Getter/setter des perimetres
        /// </summary>
        public Guid PerimetreId
        {
            get { return (Guid)GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }

        /// <summary>
        /// Constructeur de l'écran de suppression des paramètres d'historique
        /// </summary>
        public SupprimerParamHistoriqueForm()
        {
            InitializeComponent();

            // Ajout de le l'événement sur l'initialisation du Look up Périmetre
            PerimetreSvgGELookupModule.LookupEvents[this.Perimetrelookup].Initialize += this.SupprimerParamHistorique_InitializePerimetreLookup;
            // The lookup's Initialize handler hands over this same list instance, so entries added
            // here before the dialog opens are what the lookup receives.
            _listePerimetre = new List<Guid>();
        }

        /// <summary>
        /// Méthode appelée sur l'événement d'Initialisation du Look up Périmetre
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les agruments</param>
        private void SupprimerParamHistorique_InitializePerimetreLookup(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<PerimetreSvgGELookupParams> e)
        {
            // The lookup gets the list by reference, so it sees whatever AfficherFenetre added
            // before ShowDialog.
            e.Params.ListePerimetreId = _listePerimetre;
        }

        /// <summary>
        /// Affiche l'écran de sélection du périmetre
        /// </summary>
        /// <returns>Le périmetre sélectionné si l'écran a été validé sinon Guid.Empty</returns>
        public Guid AfficherFenetre(List<Guid> listePerimetreAAfficher)
        {
            // A null list adds nothing and leaves the lookup with whatever the list already holds.
            if (listePerimetreAAfficher != null)
            {
                _listePerimetre.AddRange(listePerimetreAAfficher);
            }

            // Only Ok returns the chosen scope; Cancel or closing the window falls through to
            // Guid.Empty.
            if (this.ShowDialog(DialogHostButton.OK | DialogHostButton.Cancel) == Lanlavik.Windows.DialogResult.OK)
            {
                return this.PerimetreId;
            }
            else
            {
                // Guid.Empty is also the property's default, so callers must treat it as no scope
                // chosen.
                return Guid.Empty;
            }
        }
    }
}
