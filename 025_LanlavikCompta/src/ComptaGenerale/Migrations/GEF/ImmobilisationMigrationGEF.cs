using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Immobilisation à migrer dans GED
    /// </summary>
    [MessageContract]
    public class ImmobilisationMigrationGEF
    {
        /// <summary>
        /// Identifiant de l'immobilisation
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Compte de l'immobilisation
        /// </summary>
        public string Compte { get; set; }

        /// <summary>
        /// Numéro de l'immobilisation
        /// </summary>
        public int Numero { get; set; }

        /// <summary>
        /// Subdivision de l'immobilisation
        /// </summary>
        public string Subdivision { get; set; }
    }
}
