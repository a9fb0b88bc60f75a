using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Donnée définition proposée au reclassement : la donnée et la classe métier ou le n-uple qui la porte
    /// </summary>
    public class UIDonneeDefinitionReclassement
    {
        /// <summary>
        /// Identifiant de la donnée définition
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du périmètre de la donnée définition
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Code métier de la donnée définition
        /// </summary>
        public string CodeMetier { get; set; }

        /// <summary>
        /// Libellé de la donnée définition
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant de la classe métier qui porte la donnée
        /// </summary>
        public Guid? ClasseMetierId { get; set; }

        /// <summary>
        /// Identifiant du n-uple qui porte la donnée
        /// </summary>
        public Guid? NupleId { get; set; }
    }
}
