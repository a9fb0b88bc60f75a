using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Données en entrée pour l'appel de la méthode du WS ChargerListeDocumentEnLigneStream
    /// </summary>
    [MessageContract]
    public class ChargerListeDocumentEnLigneStreamParameter : ParametersBase
    {
        #region Propriétés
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

        /// <summary>
        /// Id du dossier
        /// </summary>
        [MessageHeader]
        public Guid IdDossier { get; set; }
        #endregion
    }
}
