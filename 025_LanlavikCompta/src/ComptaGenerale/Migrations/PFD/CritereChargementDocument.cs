using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Critère de chargement des documents
    /// </summary>
    [MessageContract]
    public class CritereChargementDocument
    {
        /// <summary>
        /// Liste des types de documents a charger
        /// </summary>
        [MessageHeader]
        public List<TypeDocumentMigrationGEF> ListeTypeDocument { get; set; }

        /// <summary>
        /// Filtre sur la date de début
        /// </summary>
        [MessageHeader]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Filtre sur la date de fin
        /// </summary>
        [MessageHeader]
        public DateTime? DateFin { get; set; }
    }
}
