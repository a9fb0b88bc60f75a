using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contracts.ExernalContracts
{
    /// <summary>
    /// Paramètre échangé avec le natif pour obtenir des fichiers de la GED : les références des
    /// documents demandés, le répertoire temporaire où les extraire et le filtre de date de fin de
    /// période.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ObtenirFichierGedParametreInterop
    {
        /// <summary>
        /// Répertoire temporaire où les fichiers sont extraits.
        /// </summary>
        [DataMember(Order = 0)]
        public string CheminDossierTemp { get; set; }

        /// <summary>
        /// Active le filtre sur la date de fin de période.
        /// </summary>
        [DataMember(Order = 1)]
        public bool ActiverDateFiltreFinPeriode { get; set; }

        /// <summary>
        /// Date de fin de période des documents retenus.
        /// </summary>
        [DataMember(Order = 2)]
        public DateTime? DateFiltreFinPeriode { get; set; }

        /// <summary>
        /// Références des documents demandés, complétées en retour.
        /// </summary>
        [DataMember(Order = 3)]
        public List<ReferenceDocumentGedInterop> References { get; set; } = new List<ReferenceDocumentGedInterop>();

        /// <summary>
        /// Copie profonde du paramètre et de ses références.
        /// </summary>
        public ObtenirFichierGedParametreInterop DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
