using System.Collections.ObjectModel;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Volumes achetés d'une licence.
    /// </summary>
    public class VolumeCollection : Collection<Volume>
    {
    }
}
