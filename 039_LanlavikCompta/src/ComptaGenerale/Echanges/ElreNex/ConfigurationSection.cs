using System.Configuration;
using System.Xml.Serialization;
using Lanlavik.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    /// <summary>
    /// Defines the <see cref="ConfigurationSection" />.
    /// </summary>
    [SettingsGroupName("Default.Configuration")]
    [SettingsProvider(typeof(Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public partial class ConfigurationSection
    {
    }
}
