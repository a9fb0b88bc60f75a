using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Imprime un texte brut sur l'imprimante par défaut, ligne à ligne, sur autant de pages que nécessaire.
    /// </summary>
    public class SimpleTextPrinter : IDisposable
    {
        private readonly PrintDocument _document = new PrintDocument();
        private readonly Font _font = new Font(FontFamily.GenericMonospace, 9);
        private string[] _lignes = new string[0];
        private int _ligneCourante;

        /// <summary>
        /// Initialise l'imprimante de texte.
        /// </summary>
        public SimpleTextPrinter()
        {
            _document.PrintPage += Document_PrintPage;
        }

        /// <summary>
        /// Imprime le texte : chaque fin de ligne du texte commence une nouvelle ligne imprimée.
        /// </summary>
        /// <param name="texte">Texte à imprimer.</param>
        public void Print(string texte)
        {
            _lignes = (texte ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            _ligneCourante = 0;
            _document.Print();
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF zone = e.MarginBounds;
            float y = zone.Top;

            // Une ligne trop longue pour la largeur de la page passe à la ligne ; la page se termine
            // dès que la ligne suivante ne tient plus en hauteur.
            while (_ligneCourante < _lignes.Length)
            {
                string ligne = _lignes[_ligneCourante];
                float hauteur = Math.Max(e.Graphics.MeasureString(ligne, _font, (int)zone.Width).Height, _font.GetHeight(e.Graphics));
                if (y + hauteur > zone.Bottom && y > zone.Top)
                {
                    break;
                }

                e.Graphics.DrawString(ligne, _font, Brushes.Black, new RectangleF(zone.Left, y, zone.Width, hauteur));
                y += hauteur;
                _ligneCourante++;
            }

            e.HasMorePages = _ligneCourante < _lignes.Length;
        }

        /// <summary>
        /// Libère le document d'impression et la police.
        /// </summary>
        public void Dispose()
        {
            _document.PrintPage -= Document_PrintPage;
            _document.Dispose();
            _font.Dispose();
        }
    }
}
