using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Paramètres a définir pour charger la liste des documents a migrer
    /// </summary>
    public class ParametresChargementListeDocumentAMigrer
    {
        #region Proprietes

        /// <summary>
        /// Code du ou des dossiers
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Type de document
        /// </summary>
        public TypeDocumentMigrationGEF TypeDocument { get; set; }

        /// <summary>
        /// Liste des identifiants des exercices
        /// </summary>
        public List<Guid> ListeIdExercice { get; set; }
        #endregion
    }
}
