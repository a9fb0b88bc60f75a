/*
 * Settings for a mail send: tier ids, a Message, receiver selection mode and display flags.
 */
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Messaging;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class EnvoiMailUI
    {
        public IEnumerable<Guid> IdTiers { get; set; }

        public Message Message { get; set; }

        public bool VoirTousTiers { get; set; }

        public bool EnvoiSilencieux { get; set; }

        /// <summary>
        /// The explicit false matches the bool default; IdTiers and Message stay null until set.
        /// </summary>
        public bool EstReponseAMail { get; set; } = false;

        public ReceiversSelectMode ReceiversSelectMode { get; set; }

        /// <summary>
        /// Libellé du champ destinataire
        /// </summary>
        public string LibelleDestinataire { get; set; }
    }
}
