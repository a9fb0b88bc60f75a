using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonnes de la liste d'un lookup, chacune lue sur une propriété de la classe de la source.
    /// </summary>
    public class SourceColumns : Collection<ClassColumn>
    {
    }
}
