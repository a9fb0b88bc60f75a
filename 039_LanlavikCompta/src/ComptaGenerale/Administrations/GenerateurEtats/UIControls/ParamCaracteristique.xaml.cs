/*
 * Code-behind for a grid-hosting control that swaps certain parameter cells for a file-path
 * picker. When the grid's dynamic column raises its custom-element event, the handler reads the
 * row's TypeEnum and ProprieteCaracteristique. For three values of each of two enumerations, it
 * builds a JokerCheminFichierControl bound to that row's real property. It then tunes the picker's
 * filter and flags for that property and returns it through the event args. The handler sets no
 * custom element for any other row.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.UIControls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for ParamCaracteristique.xaml
    /// </summary>
    public partial class ParamCaracteristique : UIControl
    {
        public ParamCaracteristique()
        {
            // InitializeComponent creates the XAML-declared elements, including the grid whose
            // column event is wired to the handler below.
            InitializeComponent();
        }

        /// <summary>Evénement déclenché lors de la génération d'un composant personnalisé (tiroir)</summary>
        private void ExtendedDataGridDynamicColumn_GeneratingCustomElement(object sender, DynamicColumnCustomElementEventArgs e)
        {
            // The row object behind the cell being generated; its TypeEnum says which enumeration
            // ProprieteCaracteristique must be cast to.
            ParamCaracteristiqueEtatView paramCaracterisqtiueEtatView = e.DataItem as ParamCaracteristiqueEtatView;
            // The picker is used only for Bandeau, Pied and AidePaysage under
            // CstProprieteCaracteristiqueEtat, and for EnteteEtatPdfExcel, PiedEtatPdfExcel and
            // NomFichierPDFAGenerer under CstProprieteGenerationEtat.
            if ((paramCaracterisqtiueEtatView.TypeEnum.Equals(EtatRules.CstProprieteCaracteristiqueEtat) &&
                ((ProprieteCaracteristiqueEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteCaracteristiqueEtat.Bandeau ||
                (ProprieteCaracteristiqueEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteCaracteristiqueEtat.Pied ||
                (ProprieteCaracteristiqueEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteCaracteristiqueEtat.AidePaysage)) ||
                    (paramCaracterisqtiueEtatView.TypeEnum.Equals(EtatRules.CstProprieteGenerationEtat) &&
                    ((ProprieteGenerationEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteGenerationEtat.EnteteEtatPdfExcel ||
                     (ProprieteGenerationEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteGenerationEtat.PiedEtatPdfExcel ||
                     (ProprieteGenerationEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteGenerationEtat.NomFichierPDFAGenerer)))
            {
                JokerCheminFichierControl chemin = new JokerCheminFichierControl();
                // The binding targets the cell's real property, and its Source is forced to the
                // row so it resolves against this item rather than the picker's inherited
                // DataContext.
                Binding binding = e.Column.CreateBindingOnRealProperty(e.DynamicCell);
                binding.Source = paramCaracterisqtiueEtatView;

                // Binding CheminFichier makes the path typed or chosen in the picker flow back
                // into the row's property.
                chemin.SetBinding(JokerCheminFichierControl.CheminFichierProperty, binding);
                chemin.ButtonSizeKind = ExtendedButtonSizeKind.Normal;
                // The outer test admits only two TypeEnum values, so the else branch below always
                // handles CstProprieteGenerationEtat rows.
                if (paramCaracterisqtiueEtatView.TypeEnum.Equals(EtatRules.CstProprieteCaracteristiqueEtat))
                {
                    if ((ProprieteCaracteristiqueEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteCaracteristiqueEtat.Bandeau ||
                        (ProprieteCaracteristiqueEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteCaracteristiqueEtat.Pied)
                    {
                        // Bandeau and Pied share one extension filter and keep the picker's other
                        // defaults.
                        chemin.FiltreExtensionsAutorisees = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.filtreExtensionAutorisees");
                    }
                    else if ((ProprieteCaracteristiqueEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteCaracteristiqueEtat.AidePaysage)
                    {
                        // AidePaysage hides the joker part and allows paths with no extension,
                        // using the help-file filter.
                        chemin.EstJokerVisible = Visibility.Collapsed;
                        chemin.FiltreExtensionsAutorisees = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.FiltreExtensionFichierAide");
                        chemin.EstExtensionVideAutorisee = true;
                    }
                }
                else
                {
                    // Fichier
                    if ((ProprieteGenerationEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteGenerationEtat.NomFichierPDFAGenerer)
                    {
                        // NomFichierPDFAGenerer turns off the file dialog, so the picker keeps
                        // only a typed name.
                        chemin.EstDialogFichier = false;
                    }
                    else if ((ProprieteGenerationEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteGenerationEtat.PiedEtatPdfExcel)
                    {
                        // PiedEtatPdfExcel reuses the help-file filter, accepts no extension, and
                        // keeps only the file name. For example, such a row gets all three
                        // settings, while an EnteteEtatPdfExcel row gets only the name-only flag.
                        chemin.FiltreExtensionsAutorisees = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.FiltreExtensionFichierAide");
                        chemin.EstExtensionVideAutorisee = true;
                        chemin.EstSeulementNomFichier = true;
                    }
                    else if ((ProprieteGenerationEtat)paramCaracterisqtiueEtatView.ProprieteCaracteristique == ProprieteGenerationEtat.EnteteEtatPdfExcel)
                    {
                        chemin.EstSeulementNomFichier = true;
                    }
                }

                // Handing the configured picker back through the event args lets the column show
                // it in place of its default cell content.
                e.CustomElement = chemin;
            }

        }
    }
}
