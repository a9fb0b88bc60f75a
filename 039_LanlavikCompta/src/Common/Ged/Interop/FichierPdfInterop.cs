using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    /// <summary>
    /// Fichier PDF à déposer dans la GED, avec en retour son chemin et son identifiant dans la GED.
    /// </summary>
    [DataContract]
    public class FichierPdfInterop
    {
        /// <summary>
        /// Chemin complet du fichier local.
        /// </summary>
        [DataMember]
        public string CheminComplet { get; set; }

        /// <summary>
        /// Destinataire de la plaquette.
        /// </summary>
        [DataMember]
        public string DestinatairePlaquette { get; set; }

        /// <summary>
        /// Identifiant du document dans la GED.
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary>
        /// Chemin complet du document dans la GED.
        /// </summary>
        [DataMember]
        public string CheminCompletGED { get; set; }
    }
}
