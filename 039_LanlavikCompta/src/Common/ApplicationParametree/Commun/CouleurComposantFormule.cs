/*
 * Holds one formula colour legend entry: its description and the brush, font style and weight to
 * show it with.
 */
using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class CouleurComposantFormule
    {
        public Brush Foreground { get; set; }
        public FontStyle? FontStyle { get; set; }
        public FontWeight? FontWeight { get; set; }
        public string Description { get; set; }
    }
}
