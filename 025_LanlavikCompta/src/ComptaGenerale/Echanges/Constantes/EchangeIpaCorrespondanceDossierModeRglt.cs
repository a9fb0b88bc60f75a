using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeIpaCorrespondanceDossierModeRglt,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeIpaCorrespondanceDossierModeRglt
    /// </summary>
    public class EchangeIpaCorrespondanceDossierModeRglt
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "IpaCorrespondanceDossierModeRglt"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "IpaCorrespondanceDossierModeRglt"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteIpaCorrespondanceDossierModeRglt"; } }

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
        /// MasqueModeEntree
        /// </summary>
        public virtual DataColumn MasqueModeEntree { get { return new DataColumn("MasqueModeEntree", typeof(System.String)); } }
        /// <summary>
        /// MasqueModeSortie
        /// </summary>
        public virtual DataColumn MasqueModeSortie { get { return new DataColumn("MasqueModeSortie", typeof(System.String)); } }
    }
}
