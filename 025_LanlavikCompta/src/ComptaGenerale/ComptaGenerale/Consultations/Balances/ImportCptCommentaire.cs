using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Paramètre d'import de commentaire des compte compta sur balance
    /// </summary>
    [DataContract()]
    public class ImportCptCommentaire
    {
        #region Parametres de filtres

        /// <summary>
        /// Id du dossier
        /// </summary>
        [DataMember()]
        public Guid DossierId { get; set; }
        /// <summary>
        /// Id de la période visée
        /// </summary>
        [DataMember()]
        public Guid PeriodeId { get; set; }
        /// <summary>
        /// Code prestataire
        /// </summary>
        [DataMember()]
        public string CodeCollaborateur { get; set; }
        /// <summary>
        /// Indique si le code collaborateur est celui d'un prestataire ou d'un entreprise
        /// </summary>
        [DataMember()]
        public bool EstPrestataire { get; set; }
        
        /// <summary>
        /// Liste des lignes du fichiers
        /// </summary>
        [DataMember()]
        public List<ImportCptCommentaireLigne> Lignes { get; set; }

        #endregion Parametres de filtres

    }
}
