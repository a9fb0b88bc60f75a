using System.ComponentModel.DataAnnotations;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using System.Xml.Serialization;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// View associée à l'entité <see cref="Titre"/>.
    /// </summary>
    public class TitreView
    {
    }

    /// <summary>
    /// Implémentation custom du module de saisie des titres.
    /// </summary>
    public sealed class TitreLookupModule : TitreLookupModule<TitreLookupModule>
    {
    }
}
