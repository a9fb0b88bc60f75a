using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeIpaCorrespondanceDossierTVA,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeIpaCorrespondanceDossierTVA
    /// </summary>
    public class EchangeIpaCorrespondanceDossierTVA
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "IpaCorrespondanceDossierTVA"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "IpaCorrespondanceDossierTVA"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteIpaCorrespondanceDossierTVA"; } }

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
        /// MasqueTVAEntree
        /// </summary>
        public virtual DataColumn MasqueTVAEntree { get { return new DataColumn("MasqueTVAEntree", typeof(System.String)); } }
        /// <summary>
        /// MasqueTVASortie
        /// </summary>
        public virtual DataColumn MasqueTVASortie { get { return new DataColumn("MasqueTVASortie", typeof(System.String)); } }
    }
}
