using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeIpaCorrespondanceDossierJnl,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeIpaCorrespondanceDossierJnl
    /// </summary>
    public class EchangeIpaCorrespondanceDossierJnl
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "IpaCorrespondanceDossierJnl"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "IpaCorrespondanceDossierJnl"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteIpaCorrespondanceDossierJnl"; } }

        /// <summary>
        /// Id
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        /// <summary>
        /// Ipa dossier favori Id
        /// </summary>
        public virtual DataColumn IpaDossierFavoriId { get { return new DataColumn("IpaDossierFavoriId", typeof(System.Guid)); } }
        /// <summary>
        /// Rupture1Id
        /// </summary>
        public virtual DataColumn Rupture1Id { get { return new DataColumn("Rupture1Id", typeof(System.Int32)); } }
        /// <summary>
        /// Rupture2Id
        /// </summary>
        public virtual DataColumn Rupture2Id { get { return new DataColumn("Rupture2Id", typeof(System.Int32)); } }
        /// <summary>
        /// Rupture3Id
        /// </summary>
        public virtual DataColumn Rupture3Id { get { return new DataColumn("Rupture3Id", typeof(System.Int32)); } }
        /// <summary>
        /// Rupture4Id
        /// </summary>
        public virtual DataColumn Rupture4Id { get { return new DataColumn("Rupture4Id", typeof(System.Int32)); } }
        /// <summary>
        /// CptContrepartie
        /// </summary>
        public virtual DataColumn CptContrepartie { get { return new DataColumn("CptContrepartie", typeof(System.String)); } }
        /// <summary>
        /// NoOrdre
        /// </summary>
        public virtual DataColumn NoOrdre { get { return new DataColumn("NoOrdre", typeof(System.Int32)); } }
        /// <summary>
        /// EstJnlExclu
        /// </summary>
        public virtual DataColumn EstJnlExclu { get { return new DataColumn("EstJnlExclu", typeof(System.Boolean)); } }
        /// <summary>
        /// MasqueJnlEntree
        /// </summary>
        public virtual DataColumn MasqueJnlEntree { get { return new DataColumn("MasqueJnlEntree", typeof(System.String)); } }
        /// <summary>
        /// MasqueJnlSortie
        /// </summary>
        public virtual DataColumn MasqueJnlSortie { get { return new DataColumn("MasqueJnlSortie", typeof(System.String)); } }
    }
}
