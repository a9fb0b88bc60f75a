using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Libellé d'une ligne d'informations d'une grille : il s'affiche à partir de la première colonne libre
    /// de la ligne (les libellés se suivent de gauche à droite) et couvre <see cref="ColumnSpan"/> colonnes.
    /// Son texte est le contenu de l'élément (une liaison ou un texte).
    /// </summary>
    [ContentProperty("Text")]
    public class ExtendedDataGridInformationLabel : ExtendedDataGridInformationComponent
    {
        /// <summary>
        /// Identifie la propriété ColumnSpan.
        /// </summary>
        public static readonly DependencyProperty ColumnSpanProperty =
            DependencyProperty.Register("ColumnSpan", typeof(int), typeof(ExtendedDataGridInformationLabel), new FrameworkPropertyMetadata(1), value => (int)value >= 1);

        /// <summary>
        /// Obtient ou définit le nombre de colonnes de la grille que couvre le libellé.
        /// </summary>
        public int ColumnSpan
        {
            get { return (int)GetValue(ColumnSpanProperty); }
            set { SetValue(ColumnSpanProperty, value); }
        }

        /// <summary>
        /// Crée le contrôle du libellé : le texte de l'élément, posé sur un canevas pour qu'il déborde sur
        /// les colonnes couvertes, laissées vides.
        /// </summary>
        internal FrameworkElement CreateLabelControl(ExtendedDataGridInformationComponent referenceComponent)
        {
            FrameworkElement texte = CreateInformationControl(referenceComponent);
            texte.VerticalAlignment = VerticalAlignment.Top;
            var canevas = new Canvas { ClipToBounds = false };
            canevas.Children.Add(texte);
            // Le canevas prend la hauteur du texte, pour que la ligne garde sa hauteur.
            texte.SizeChanged += (sender, e) => canevas.Height = e.NewSize.Height;
            return canevas;
        }
    }
}
