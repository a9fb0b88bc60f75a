using System;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Classe stockant le minimum d'informations necessaire pour le migration
    /// </summary>
    [MessageContract]
    public class DossierMigrationGEF
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [MessageHeader]
        public Guid IdDossier { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [MessageHeader]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Clé de confiance du dossier
        /// </summary>
        [MessageHeader]
        public string CleConfiance { get; set; }

        /// <summary>
        /// Indique si le dossier a été créé depuis Compta ou depuis Kela
        /// </summary>
        [MessageHeader]
        public TypeComptaClient TypeComptaClient { get; set; }
    }
}
