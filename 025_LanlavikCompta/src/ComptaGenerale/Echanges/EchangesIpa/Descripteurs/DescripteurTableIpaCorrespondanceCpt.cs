using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Cette classe decrit la table IpaCorrespongdanceCpt
    /// </summary>
    public class DescripteurTableIpaCorrespondanceCpt : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Le nom de la table
        /// </summary>
        public override string Nom { get { return "IpaCorrespondanceCpt"; } }
        /// <summary>
        /// L'Id de domaine
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(Int32));
            }
        }
        /// <summary>
        /// L'id de l'objet IPA Interface
        /// </summary>
        public virtual DataColumn IpaInterfaceId
        {
            get
            {
                return new DataColumn("IpaInterfaceId", typeof(Guid));
            }
        }
        /// <summary>
        /// l'Id de l'objet
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// le num d'ordre
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get
            {
                return new DataColumn("NoOrdre", typeof(Int32));
            }
        }
        /// <summary>
        /// le libellé du compte d'entrée
        /// </summary>
        public virtual DataColumn LibCptEntree
        {
            get
            {
                return new DataColumn("LibCptEntree", typeof(String));
            }
        }
        /// <summary>
        /// Le libelle du compte de sortie
        /// </summary>
        public virtual DataColumn LibCptSortie
        {
            get
            {
                return new DataColumn("LibCptSortie", typeof(String));
            }
        }
        /// <summary>
        /// le Masque du compte d'entrée
        /// </summary>
        public virtual DataColumn MasqueCptEntree
        {
            get
            {
                return new DataColumn("MasqueCptEntree", typeof(String));
            }
        }
        /// <summary>
        /// le masque du compte de sortie
        /// </summary>
        public virtual DataColumn MasqueCptSortie
        {
            get
            {
                return new DataColumn("MasqueCptSortie", typeof(String));
            }
        }
        /// <summary>
        /// Donne la colonne DomaineId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneDomaineId()
        {
            return this.DomaineId;
        }
        /// <summary>
        /// Donne le colonne IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            return this.IpaInterfaceId;
        }
        /// <summary>
        /// Donne la liste des champs
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // The column order sets the table layout, with the three key columns leading.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId,
            this.Id, this.NoOrdre, this.LibCptEntree, this.LibCptSortie, this.MasqueCptEntree, this.MasqueCptSortie};
        }
        /// <summary>
        /// Donne la liste des champs de la cle primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // Id is part of the key, so one interface can hold several account mappings. Duplicate
            // order numbers are not prevented by the key.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId,
            this.Id };
        }
    }
}
