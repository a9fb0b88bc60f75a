using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeCoordonnees,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeCoordonnees
    /// </summary>
    public class EchangeCoordonnees
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "Coordonnees"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "Tiers"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteCoordonnees"; } }

        /// <summary>
        /// Id des coordonnees
        /// </summary>
        public virtual DataColumn CoordonneesId { get { return new DataColumn("CoordonneesId", typeof(System.Guid)); } }
        /// <summary>
        /// Telephone fixe
        /// </summary>
        public virtual DataColumn TelephoneFixe { get { return new DataColumn("TelephoneFixe", typeof(System.String)); } }
        /// <summary>
        /// Telephone portable
        /// </summary>
        public virtual DataColumn TelephonePortable { get { return new DataColumn("TelephonePortable", typeof(System.String)); } }
        /// <summary>
        /// Telephone fax
        /// </summary>
        public virtual DataColumn TelephoneFax { get { return new DataColumn("TelephoneFax", typeof(System.String)); } }
        /// <summary>
        /// Email
        /// </summary>
        public virtual DataColumn Email { get { return new DataColumn("Email", typeof(System.String)); } }
        /// <summary>
        /// Site web
        /// </summary>
        public virtual DataColumn SiteWeb { get { return new DataColumn("SiteWeb", typeof(System.String)); } }
    }
}
