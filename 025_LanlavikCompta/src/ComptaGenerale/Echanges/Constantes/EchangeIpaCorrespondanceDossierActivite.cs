using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeIpaCorrespondanceDossierActivite,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeIpaCorrespondanceDossierActivite
    /// </summary>
    public class EchangeIpaCorrespondanceDossierActivite
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "IpaCorrespondanceDossierActivite"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "IpaCorrespondanceDossierActivite"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteIpaCorrespondanceDossierActivite"; } }

        /// <summary>
        /// Id
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        /// <summary>
        /// Ipa dossier favori Id
        /// </summary>
        public virtual DataColumn IpaDossierFavoriId { get { return new DataColumn("IpaDossierFavoriId", typeof(System.Guid)); } }
        /// <summary>
        /// MasqueActiEntree
        /// </summary>
        public virtual DataColumn MasqueActiEntree { get { return new DataColumn("MasqueActiEntree", typeof(System.String)); } }
        /// <summary>
        /// MasqueActiSortie
        /// </summary>
        public virtual DataColumn MasqueActiSortie { get { return new DataColumn("MasqueActiSortie", typeof(System.String)); } }
        /// <summary>
        /// NoOrdre
        /// </summary>
        public virtual DataColumn NoOrdre { get { return new DataColumn("NoOrdre", typeof(System.Int32)); } }
    }
}
