using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// cette classe decrit la table IpaColonne
    /// </summary>
    public class DescripteurTableIpaColonne:DescriptionTableIpaInterface
    {

        /// <summary>
        ///nom de la table
        /// </summary>
        public override string Nom { get { return "IpaColonne"; } }
        /// <summary>
        /// Donne le DomaineId
        /// </summary>
        public virtual DataColumn DomaineId
        {
            // Every property returns a new DataColumn on each read. Two reads of the same property
            // are therefore never the same instance.
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }
        /// <summary>
        /// Donne l'Id de l'objet IPA interface
        /// </summary>
        public virtual DataColumn IpaInterfaceId
        {
            get
            {
                return new DataColumn("IpaInterfaceId", typeof(Guid));
            }
        }
        /// <summary>
        /// Donne l'Id du segment ipa
        /// </summary>
        public virtual DataColumn IpaSegmentId
        {
            get
            {
                return new DataColumn("IpaSegmentId", typeof(Guid));
            }
        }
       
        /// <summary>
        /// Donne l'Id de l'objet
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// Donne l'Id du type de l'interface
        /// </summary>
        public virtual DataColumn IpaTypeInterfaceId
        {
            get
            {
                // The type ids, IpaTypeInterfaceId and IpaTypeColonneId, are Int16 columns.
                return new DataColumn("IpaTypeInterfaceId", typeof(Int16));
            }
        }
        /// <summary>
        /// Donne le type de la colonne
        /// </summary>
        public virtual DataColumn IpaTypeColonneId
        {
            get
            {
                return new DataColumn("IpaTypeColonneId", typeof(Int16));
            }
        }
        /// <summary>
        /// Donne le nombre de décimal
        /// </summary>
        public virtual DataColumn NbDecimal
        {
            get
            {
                // NbDecimal is an Int16 column, while NoOrdreBrut and the position columns are
                // Int32.
                return new DataColumn("NbDecimal", typeof(Int16));
            }
        }
        /// <summary>
        /// Donne le numero d'odre brut de la colonne
        /// </summary>
        public virtual DataColumn NoOrdreBrut
        {
            get
            {
                return new DataColumn("NoOrdreBrut", typeof(Int32));
            }
        }
        /// <summary>
        /// Donne une booléen
        /// </summary>
        public virtual DataColumn EstSupprEspaces
        {
            get
            {
                return new DataColumn("EstSupprEspaces", typeof(bool));
            }
        }
        /// <summary>
        /// Donne le flagd'indication de vrai
        /// </summary>
        public virtual DataColumn FlagIndicateurVrai
        {
            get
            {
                return new DataColumn("FlagIndicateurVrai", typeof(string));
            }
        }
        /// <summary>
        /// Donne la formule
        /// </summary>
        public virtual DataColumn Formule
        {
            get
            {
                return new DataColumn("Formule", typeof(string));
            }
        }
        /// <summary>
        /// Donne l'ordre de concaténation
        /// </summary>
        public virtual DataColumn OrdreConcatenation
        {
            get
            {
                return new DataColumn("OrdreConcatenation", typeof(Int32));
            }
        }
        /// <summary>
        /// donne la posotion de la colonne dans le fichier
        /// </summary>
        public virtual DataColumn PositionDebutColonneFixe
        {
            get
            {
                return new DataColumn("PositionDebutColonneFixe", typeof(Int32));
            }
        }
        /// <summary>
        /// Donne le separateur décimale
        /// </summary>
        public virtual DataColumn SeparateurDecimal
        {
            get
            {
                return new DataColumn("SeparateurDecimal", typeof(string));
            }
        }
        /// <summary>
        /// Donne le Séparateur de millier
        /// </summary>
        public virtual DataColumn SeparateurMillier
        {
            get
            {
                return new DataColumn("SeparateurMillier", typeof(string));
            }
        }
        /// <summary>
        /// Donne le format de date
        /// </summary>
        public virtual DataColumn FormatDate
        {
            get
            {
                return new DataColumn("FormatDate", typeof(string));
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
        /// Donne la colonne IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            return this.IpaInterfaceId;
        }
        /// <summary>
        /// Donne la liste de champs
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // The order of this list sets the column order of the table, with the four key columns
            // first.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId,this.IpaSegmentId, this.Id, this.IpaTypeInterfaceId,
            this.IpaTypeColonneId, this.NbDecimal,this.NoOrdreBrut, this.EstSupprEspaces, this.FlagIndicateurVrai, this.Formule, this.OrdreConcatenation, 
            this.PositionDebutColonneFixe, this.SeparateurDecimal, this.SeparateurMillier, this.FormatDate};
        }
        /// <summary>
        /// Donne la liste des champs de la cle primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The primary key has four parts: domain, interface, segment and id. Two rows may
            // share an Id as long as their segment differs.
            return new List<DataColumn>() { this.DomaineId, this.IpaInterfaceId, this.IpaSegmentId, this.Id };
        }

    }
}
