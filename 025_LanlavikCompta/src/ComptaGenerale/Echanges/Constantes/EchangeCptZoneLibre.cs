using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeCptZoneLibre,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeCptZoneLibre
    /// </summary>
    public class EchangeCptZoneLibre
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "CptZoneLibre"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteCptZoneLibre"; } }

        /// <summary>
        /// Id du dossier
        /// </summary>
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        /// <summary>
        /// Id du domaine
        /// </summary>
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        /// <summary>
        /// Numero de compte
        /// </summary>
        public virtual DataColumn NumeroCompte { get { return new DataColumn("NumeroCompte", typeof(System.String)); } }
        /// <summary>
        /// Valeur de la zone libre 1
        /// </summary>
        public virtual DataColumn ValeurZoneLibre1 { get { return new DataColumn("ValeurZoneLibre1", typeof(System.String)); } }
        /// <summary>
        /// Valeur de la zone libre 2
        /// </summary>
        public virtual DataColumn ValeurZoneLibre2 { get { return new DataColumn("ValeurZoneLibre2", typeof(System.Decimal)); } }
        /// <summary>
        /// Valeur de la zone libre 3
        /// </summary>
        public virtual DataColumn ValeurZoneLibre3 { get { return new DataColumn("ValeurZoneLibre3", typeof(System.DateTime)); } }
    }
}
