using System;

namespace Lanlavik.Net.MultiSender.Channels
{
    /// <summary>
    /// Paramètre d'un canal d'envoi.
    /// </summary>
    public class ChannelParameter
    {
        public ChannelParameter(string name)
        {
            if (String.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            Name = name;
        }

        /// <summary>
        /// Nom du paramètre.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Valeur du paramètre.
        /// </summary>
        public object Value { get; set; }
    }
}
