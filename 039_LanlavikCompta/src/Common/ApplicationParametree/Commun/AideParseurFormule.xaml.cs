/*
 * Builds the colour legend for the formula parser help window. Each named colour of the shared
 * syntax highlighting definition that has a readable description becomes a CouleurComposantFormule
 * in ListeCouleur. The window's XAML binds to that list because the window is its own DataContext.
 */
using Lanlavik.AvalonEdit.Highlighting;
using Lanlavik.AvalonEdit.Rendering;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Interaction logic for AideParseurFormule.xaml
    /// </summary>
    public partial class AideParseurFormule : UIForm
    {
        public AideParseurFormule()
        {
            // DataContext is set and the colour list is filled before InitializeComponent, so
            // bindings created while the XAML loads already find a populated ListeCouleur.
            this.DataContext = this;
            ChargerListeCouleur();
            InitializeComponent();
        }

        private ObservableCollection<CouleurComposantFormule> _listeCouleur = new ObservableCollection<CouleurComposantFormule>();
        public ObservableCollection<CouleurComposantFormule> ListeCouleur => _listeCouleur;

        private void ChargerListeCouleur()
        {
            // Without a highlighting definition the legend stays empty.
            if (ElementBrameRioDataProvider.SyntaxHighlighting != null)
            {
                foreach (HighlightingColor couleur in ElementBrameRioDataProvider.SyntaxHighlighting.NamedHighlightingColors)
                {
                    string description = null;

                    // A colour whose name parses as an EnumTypeCompletion value is described by
                    // that value's resource text. If the name does not parse, or that text is
                    // blank, a resource key built from the colour name is tried.
                    if (Enum.TryParse(couleur.Name, out EnumTypeCompletion type))
                    {
                        description = EnumHelper.GetResourceString(type);
                    }
                    if (string.IsNullOrWhiteSpace(description))
                    {
                        string cle = string.Concat("//ApplicationParametree.Commun.AssistantSaisieFormuleForm.Coloration_", couleur.Name);
                        description = ApplicationResources.Instance.GetString(cle);
                        // A lookup that returns the key itself is treated as having no
                        // translation, so that colour is left out of the legend.
                        if (string.Equals(description, cle))
                        {
                            description = null;
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(description))
                    {
                        ListeCouleur.Add(
                            new CouleurComposantFormule()
                            {
                                Description = description,
                                FontStyle = couleur.FontStyle,
                                FontWeight = couleur.FontWeight,
                                Foreground = couleur.Foreground.GetBrush((ITextRunConstructionContext)null)
                            });
                    }
                }
            }
        }
    }
}
