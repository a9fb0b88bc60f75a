using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
    /// <summary>
    /// Descripteur d'échange pour la table TbBord.
    /// </summary>
    public class DescripteurTableTbBord
        : DescriptionTableTbBord
    {
        /// <inheritdoc />
        public override string Nom { get { return "TbBord"; } }
        //********************************************************************
        //  DomaineId --int
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DomaineId.
        /// </summary>
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(int)); } }
        //********************************************************************
        //  Id --Guid
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Id.
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(Guid)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordVueDefautId.
        /// </summary>
        public virtual DataColumn TbBordVueDefautId { get { return new DataColumn("TbBordVueDefautId", typeof(short)); } }
        //********************************************************************
        //  PerimetreId --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de PerimetreId.
        /// </summary>
        public virtual DataColumn PerimetreId { get { return new DataColumn("PerimetreId", typeof(Guid)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordTypeGraphComparaisonId.
        /// </summary>
        public virtual DataColumn TbBordTypeGraphComparaisonId { get { return new DataColumn("TbBordTypeGraphComparaisonId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordPeriodiciteId.
        /// </summary>
        public virtual DataColumn TbBordPeriodiciteId { get { return new DataColumn("TbBordPeriodiciteId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordTypeGraphRepartitionId.
        /// </summary>
        public virtual DataColumn TbBordTypeGraphRepartitionId { get { return new DataColumn("TbBordTypeGraphRepartitionId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordGroupeId.
        /// </summary>
        public virtual DataColumn TbBordGroupeId { get { return new DataColumn("TbBordGroupeId", typeof(short)); } }
        //********************************************************************
        //  Code --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Code.
        /// </summary>
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(string)); } }
        //********************************************************************
        //  Libelle --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Libelle.
        /// </summary>
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(string)); } }
        //********************************************************************
        //  EstActifParDefaut -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstActifParDefaut.
        /// </summary>
        public virtual DataColumn EstActifParDefaut { get { return new DataColumn("EstActifParDefaut", typeof(bool)); } }
        //********************************************************************
        //  EstValeurPeriode -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstValeurPeriode.
        /// </summary>
        public virtual DataColumn EstValeurPeriode { get { return new DataColumn("EstValeurPeriode", typeof(bool)); } }
        //********************************************************************
        //  EstValeurCumulee -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstValeurCumulee.
        /// </summary>
        public virtual DataColumn EstValeurCumulee { get { return new DataColumn("EstValeurCumulee", typeof(bool)); } }
        //********************************************************************
        //  EstVisualisableParDefaut -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstVisualisableParDefaut.
        /// </summary>
        public virtual DataColumn EstVisualisableParDefaut { get { return new DataColumn("EstVisualisableParDefaut", typeof(bool)); } }
        //********************************************************************
        //  NbPeriodeEvolution --short
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de NbPeriodeEvolution.
        /// </summary>
        public virtual DataColumn NbPeriodeEvolution { get { return new DataColumn("NbPeriodeEvolution", typeof(short)); } }
        //********************************************************************
        //  EstAffichageLegende -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstAffichageLegende.
        /// </summary>
        public virtual DataColumn EstAffichageLegende { get { return new DataColumn("EstAffichageLegende", typeof(bool)); } }
        //********************************************************************
        //  EstComparaison -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstComparaison.
        /// </summary>
        public virtual DataColumn EstComparaison { get { return new DataColumn("EstComparaison", typeof(bool)); } }
        //********************************************************************
        //  EstEvolution -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstEvolution.
        /// </summary>
        public virtual DataColumn EstEvolution { get { return new DataColumn("EstEvolution", typeof(bool)); } }
        //********************************************************************
        //  EstRepartition -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstRepartition.
        /// </summary>
        public virtual DataColumn EstRepartition { get { return new DataColumn("EstRepartition", typeof(bool)); } }
        //********************************************************************
        //  EstPeriodiciteModifiable -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstPeriodiciteModifiable.
        /// </summary>
        public virtual DataColumn EstPeriodiciteModifiable { get { return new DataColumn("EstPeriodiciteModifiable", typeof(bool)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DtModif.
        /// </summary>
        public virtual DataColumn DtModif { get { return new DataColumn("DtModif", typeof(DateTime)); } }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Returns twenty-one new DataColumn objects on each call, in the column order of the
            // TbBord table. Many boolean flags sit between the identifiers and DtModif, so a
            // column added in the middle shifts every later position for any consumer that reads
            // by index rather than by name.
            return new List<DataColumn>()
            {
                DomaineId,
                Id,
                TbBordVueDefautId,
                PerimetreId,
                TbBordTypeGraphComparaisonId,
                TbBordPeriodiciteId,
                TbBordTypeGraphRepartitionId,
                TbBordGroupeId,
                Code,
                Libelle,
                EstActifParDefaut,
                EstValeurPeriode,
                EstValeurCumulee,
                EstVisualisableParDefaut,
                NbPeriodeEvolution,
                EstAffichageLegende,
                EstComparaison,
                EstEvolution,
                EstRepartition,
                EstPeriodiciteModifiable,
                DtModif,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key is DomaineId plus Id, matching the indicator table. The columns are new
            // instances built by the getters, so code comparing them with the full list must
            // compare ColumnName, because two calls never return the same DataColumn object.
            return new List<DataColumn>()
            {
                DomaineId,
                Id,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneDomaineId() { return DomaineId; }


        //********************************************************************
        /// <inheritdoc/>
        public override DataColumn DonnerColonneTbBordId() { return Id; }

        /// <inheritdoc />
        public override string DonnerNomChampPerimetreId()
        {
            // Unlike the other TbBord descriptors, this one overrides the perimeter hook, so only
            // TbBord among them reports a PerimetreId column name; the rest keep the base null.
            return PerimetreId.ColumnName;
        }
    }
}
