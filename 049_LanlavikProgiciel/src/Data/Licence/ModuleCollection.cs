using System.Collections.ObjectModel;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Modules achetés d'une licence.
    /// </summary>
    public class ModuleCollection : Collection<Module>
    {
    }
}
