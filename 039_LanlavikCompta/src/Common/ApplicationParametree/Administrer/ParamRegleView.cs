using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Déclaration de la vue d'une règle Lignes du résultat.
    /// </summary>
    /// <remarks>
    /// Référence : Conception détaillée, 11.12.10.3 règles des lignes du résultat
    /// </remarks>
    public partial class ParamRegleView
    {
    }
}
