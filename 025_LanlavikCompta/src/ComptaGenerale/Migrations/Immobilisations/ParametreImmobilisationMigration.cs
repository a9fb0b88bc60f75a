using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations
{
    /// <summary>
    /// Paramètres d'appel de la méthode MajStatutFicheImmoMigre du webservice IIntegrationFicheImmo
    /// via les paramètres d'entrée
    /// </summary>
    [MessageContract]
    public class ParametreImmobilisationMigration
    {
        /// <summary>
        /// Id du dossier
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Liste des fiches immo
        /// </summary>
        [MessageHeader]
        public List<ImmobilisationMigration> ListeImmobilisationMigration { get; set; }
    }
}
