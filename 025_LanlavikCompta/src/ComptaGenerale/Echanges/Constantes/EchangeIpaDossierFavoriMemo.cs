using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeIpaDossierFavoriMemo,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeIpaDossierFavoriMemo
    /// </summary>
    public class EchangeIpaDossierFavoriMemo
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "IpaDossierFavoriMemo"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "IpaDossierFavoriMemo"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteIpaDossierFavoriMemo"; } }

        /// <summary>
        /// Id
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        /// <summary>
        /// Ipa dossier favori Id
        /// </summary>
        public virtual DataColumn IpaDossierFavoriId { get { return new DataColumn("IpaDossierFavoriId", typeof(System.Guid)); } }
        /// <summary>
        /// Memo
        /// </summary>
        public virtual DataColumn Memo { get { return new DataColumn("Memo", typeof(System.String)); } }
    }
}
