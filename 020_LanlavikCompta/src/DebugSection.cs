/*
 * Exposes one nullable flag, MoulinetteAutorisee, as a typed setting in the "Default.CO.Debug"
 * group. Its value is read and written through the base indexer by name, and its provider type is
 * named in the attributes. A companion property wraps that setting's metadata in a
 * ParameterPropertyInfo built on first use.
 */
using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Compta
{
    [SettingsGroupName("Default.CO.Debug")]
    [SettingsProvider(typeof(CommandLineProvider))]
    public class DebugSection : ParameterSectionBase
    {
        private ParameterPropertyInfo _moulinetteAutoriseeProperty;

        public DebugSection()
        {
        }

        public DebugSection(ParameterSectionBase owner)
            : base(owner)
        {
        }

        [SettingValue]
        [SettingsProvider(typeof(CommandLineProvider))]
        public bool? MoulinetteAutorisee
        {
            // The cast returns null when no value is held, and throws InvalidCastException if the
            // stored value has another type.
            get { return (bool?)this["MoulinetteAutorisee"]; }
            set { this["MoulinetteAutorisee"] = value; }
        }

        public ParameterPropertyInfo MoulinetteAutoriseeProperty
        {
            get
            {
                if (_moulinetteAutoriseeProperty == null)
                {
                    _moulinetteAutoriseeProperty = new ParameterPropertyInfo(this.Properties["MoulinetteAutorisee"]);
                }
                return _moulinetteAutoriseeProperty;
            }
        }
    }
}
