/*
 * Data of an information screen with no logic of its own: an identifier, a logo kept as raw image
 * bytes, a title and the text of its information area.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// UIEcranInformation
    /// </summary>
    public class UIEcranInformation
    {
        public Guid Id { get; set; }

        public byte[] Logo { get; set; }

        public string Titre { get; set; }

        public string ZoneInformation { get; set; }
    }
}
