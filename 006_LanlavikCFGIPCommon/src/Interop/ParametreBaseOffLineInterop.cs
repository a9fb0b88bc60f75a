using System.Xml.Serialization;

namespace Lanlavik.CFGIP.Common.Interop
{
    /// <summary>
	/// Classe sérialisable avec <see cref="XmlSerializer" />.
	/// </summary>
    public class ParametreBaseOffLineInterop
    {
        /// <summary>
        /// Obtient ou définit une valeur indiquant si la commande de tri par index doit être ignorée.
        /// </summary>
        [XmlElement]
        public bool IgnorerManageIndex { get; set; }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si la commande du shrink doit être ignorée.
        /// </summary>
        [XmlElement]
        public bool IgnorerShrinkFile { get; set; }

        /// <summary>
        /// Obtient ou définit le nom de la base.
        /// </summary>
        [XmlElement]
        public string BaseName { get; set; }
    }
}
