using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeIpaCorrespondanceDossierCpt,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeIpaCorrespondanceDossierCpt
    /// </summary>
    public class EchangeIpaCorrespondanceDossierCpt
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "IpaCorrespondanceDossierCpt"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "IpaCorrespondanceDossierCpt"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteIpaCorrespondanceDossierCpt"; } }

        /// <summary>
        /// Id
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        /// <summary>
        /// Ipa dossier favori Id
        /// </summary>
        public virtual DataColumn IpaDossierFavoriId { get { return new DataColumn("IpaDossierFavoriId", typeof(System.Guid)); } }
        /// <summary>
        /// NoOrdre
        /// </summary>
        public virtual DataColumn NoOrdre { get { return new DataColumn("NoOrdre", typeof(System.Int32)); } }
        /// <summary>
        /// LibCptEntree
        /// </summary>
        public virtual DataColumn LibCptEntree { get { return new DataColumn("LibCptEntree", typeof(System.String)); } }
        /// <summary>
        /// LibCptSortie
        /// </summary>
        public virtual DataColumn LibCptSortie { get { return new DataColumn("LibCptSortie", typeof(System.String)); } }
        /// <summary>
        /// MasqueCptEntree
        /// </summary>
        public virtual DataColumn MasqueCptEntree { get { return new DataColumn("MasqueCptEntree", typeof(System.String)); } }
        /// <summary>
        /// MasqueCptSortie
        /// </summary>
        public virtual DataColumn MasqueCptSortie { get { return new DataColumn("MasqueCptSortie", typeof(System.String)); } }
    }
}
