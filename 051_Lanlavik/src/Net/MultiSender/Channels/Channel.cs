using System;

namespace Lanlavik.Net.MultiSender.Channels
{
    /// <summary>
    /// Canal d'envoi (SMS, courriel...) d'un envoi multiple ; un canal actif (<see cref="Sending"/>)
    /// prend place dans l'ordre de priorité de sa collection.
    /// </summary>
    public class Channel
    {
        private readonly string _name;
        private bool _sending;

        public Channel(string name)
        {
            if (String.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            _name = name;
        }

        /// <summary>
        /// Nom du canal.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Indique si le canal est utilisé pour l'envoi.
        /// </summary>
        public bool Sending
        {
            get { return _sending; }
            set
            {
                if (_sending != value)
                {
                    _sending = value;
                    EventHandler handler = OnSendingChanged;
                    if (handler != null) handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Levé quand le canal est activé ou désactivé.
        /// </summary>
        public event EventHandler OnSendingChanged;

        public override string ToString()
        {
            return _name;
        }
    }
}
