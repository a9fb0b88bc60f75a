using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Classe représentant une écriture GC à migrer
    /// </summary>
    [MessageContract]
    public class EcritureMigrationGEF
    {
        #region Propriétés

        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        [MessageHeader]
        public Guid IdEcriture { get; set; }

        /// <summary>
        /// Code du dossier de l'écriture
        /// </summary>
        [MessageHeader]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Code de l'exercice de l'écriture
        /// </summary>
        [MessageHeader]
        public string CodeExercice { get; set; }

        /// <summary>
        /// Numero de piece
        /// </summary>
        [MessageHeader]
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Libellé de l'écriture
        /// </summary>
        [MessageHeader]
        public string LibelleEcriture { get; set; }

        /// <summary>
        /// Date de l'écriture
        /// </summary>
        [MessageHeader]
        public DateTime DateEcriture { get; set; }

        /// <summary>
        /// Code du journal de l'écriture
        /// </summary>
        [MessageHeader]
        public string CodeJournal { get; set; }
        #endregion
    }
}
