using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Progiciel.Windows.Documents.Viewer
{
    /// <summary>
    /// Visionneuse web des documents en ligne : elle affiche la page de la visionneuse à l'adresse <see cref="Source"/>.
    /// </summary>
    public class DocumentViewerWebControl : UserControl
    {
        /// <summary>
        /// Identifie la propriété Source.
        /// </summary>
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
            "Source", typeof(Uri), typeof(DocumentViewerWebControl), new PropertyMetadata(null, OnSourceChanged));

        private WebBrowser _navigateur;

        /// <summary>
        /// Adresse de la page de la visionneuse ; null n'affiche rien.
        /// </summary>
        public Uri Source
        {
            get { return (Uri)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DocumentViewerWebControl)d).Naviguer((Uri)e.NewValue);
        }

        private void Naviguer(Uri adresse)
        {
            if (adresse == null)
            {
                Close();
                return;
            }
            if (_navigateur == null)
            {
                _navigateur = new WebBrowser();
                Content = _navigateur;
            }
            _navigateur.Navigate(adresse);
        }

        /// <summary>
        /// Ferme la visionneuse : la page affichée est quittée et le navigateur libéré.
        /// </summary>
        public void Close()
        {
            if (_navigateur != null)
            {
                Content = null;
                _navigateur.Dispose();
                _navigateur = null;
            }
        }
    }
}
