using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
    /// <summary>
    /// Descripteur d'échange pour la table TbBordDomaine.
    /// </summary>
    public class DescripteurTableTbBordDomaine
        : DescriptionTableTbBord
    {
        /// <inheritdoc />
        public override string Nom { get { return "TbBordDomaine"; } }
        //********************************************************************
        //  DomaineId --int
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DomaineId.
        /// </summary>
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(int)); } }
        //********************************************************************
        //  TbBordDomaineId --int
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordDomaineId.
        /// </summary>
        public virtual DataColumn TbBordDomaineId { get { return new DataColumn("TbBordDomaineId", typeof(int)); } }
        //********************************************************************
        //  TbBordId --Guid
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordId.
        /// </summary>
        public virtual DataColumn TbBordId { get { return new DataColumn("TbBordId", typeof(Guid)); } }
        //********************************************************************
        //  EstActif -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstActif.
        /// </summary>
        public virtual DataColumn EstActif { get { return new DataColumn("EstActif", typeof(bool)); } }
        //********************************************************************
        //  EstVisualisable -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstVisualisable.
        /// </summary>
        public virtual DataColumn EstVisualisable { get { return new DataColumn("EstVisualisable", typeof(bool)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DtModif.
        /// </summary>
        public virtual DataColumn DtModif { get { return new DataColumn("DtModif", typeof(DateTime)); } }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Here the table has its own TbBordDomaineId column besides DomaineId. Each call
            // returns new DataColumn objects in this order.
            return new List<DataColumn>()
            {
                DomaineId,
                TbBordDomaineId,
                TbBordId,
                EstActif,
                EstVisualisable,
                DtModif,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key has three columns, DomaineId, TbBordDomaineId and TbBordId, so one dashboard
            // can have a row for each pair of domain values. Note that DonnerColonneDomaineId
            // below returns DomaineId, not TbBordDomaineId.
            return new List<DataColumn>()
            {
                DomaineId,
                TbBordDomaineId,
                TbBordId,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneDomaineId() { return DomaineId; }

        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneTbBordId() { return TbBordId; }
    }
}
