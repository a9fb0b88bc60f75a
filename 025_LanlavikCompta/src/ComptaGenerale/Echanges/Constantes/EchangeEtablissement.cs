using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeEtablissement,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeEtablissement
    /// </summary>
    public class EchangeEtablissement
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "Etablissement"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "Tiers"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteEtablissement"; } }

        /// <summary>
        /// Id de l'entreprise
        /// </summary>
        public virtual DataColumn EntrepriseTiersId { get { return new DataColumn("EntrepriseTiersId", typeof(System.Guid)); } }
        /// <summary>
        /// Id de l'établissement
        /// </summary>
        public virtual DataColumn EtablissementId { get { return new DataColumn("EtablissementId", typeof(System.Guid)); } }
        /// <summary>
        /// Nic
        /// </summary>
        public virtual DataColumn NIC { get { return new DataColumn("NIC", typeof(System.String)); } }
        /// <summary>
        /// Etablissement principal
        /// </summary>
        public virtual DataColumn EstPrincipal { get { return new DataColumn("EstPrincipal", typeof(System.Boolean)); } }
        /// <summary>
        /// Id des coordonnees
        /// </summary>
        public virtual DataColumn CoordonneesId { get { return new DataColumn("CoordonneesId", typeof(System.Guid)); } }
        /// <summary>
        /// Rattachement adresse
        /// </summary>
        public virtual DataColumn AdresseId { get { return new DataColumn("AdresseId", typeof(System.Guid)); } }

    }
}
