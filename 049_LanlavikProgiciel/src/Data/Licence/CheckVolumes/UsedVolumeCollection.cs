using System.Collections.ObjectModel;

namespace Lanlavik.Progiciel.Data.Licence.CheckVolumes
{
    /// <summary>
    /// Volumes consommés d'une licence.
    /// </summary>
    public class UsedVolumeCollection : Collection<UsedVolume>
    {
    }
}
