using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
    /// <summary>
    /// Descripteur d'échange pour la table TbBordIndicateur.
    /// </summary>
    public class DescripteurTableTbBordIndicateur
        : DescriptionTableTbBord
    {
        /// <inheritdoc />
        public override string Nom { get { return "TbBordIndicateur"; } }
        //********************************************************************
        //  DomaineId --int
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de DomaineId.
        /// </summary>
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(int)); } }
        //********************************************************************
        //  TbBordId --Guid
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordId.
        /// </summary>
        public virtual DataColumn TbBordId { get { return new DataColumn("TbBordId", typeof(Guid)); } }
        //********************************************************************
        //  Id --Guid
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Id.
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(Guid)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordStyleIndicateurId.
        /// </summary>
        public virtual DataColumn TbBordStyleIndicateurId { get { return new DataColumn("TbBordStyleIndicateurId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de StyleGraphPeriodeComparaisonId.
        /// </summary>
        public virtual DataColumn StyleGraphPeriodeComparaisonId { get { return new DataColumn("StyleGraphPeriodeComparaisonId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordFormatAffichageId.
        /// </summary>
        public virtual DataColumn TbBordFormatAffichageId { get { return new DataColumn("TbBordFormatAffichageId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de TbBordTypeGraphEvolutionId.
        /// </summary>
        public virtual DataColumn TbBordTypeGraphEvolutionId { get { return new DataColumn("TbBordTypeGraphEvolutionId", typeof(short)); } }
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de StyleGraphPeriodeNId.
        /// </summary>
        public virtual DataColumn StyleGraphPeriodeNId { get { return new DataColumn("StyleGraphPeriodeNId", typeof(short)); } }
        //********************************************************************
        //  CodeIndicateur --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de CodeIndicateur.
        /// </summary>
        public virtual DataColumn CodeIndicateur { get { return new DataColumn("CodeIndicateur", typeof(string)); } }
        //********************************************************************
        //  Ordre --short
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Ordre.
        /// </summary>
        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(short)); } }
        //********************************************************************
        //  Libelle --
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de Libelle.
        /// </summary>
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(string)); } }
        //********************************************************************
        //  EstTitre -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstTitre.
        /// </summary>
        public virtual DataColumn EstTitre { get { return new DataColumn("EstTitre", typeof(bool)); } }
        //********************************************************************
        //  EstAffichageTableau -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstAffichageTableau.
        /// </summary>
        public virtual DataColumn EstAffichageTableau { get { return new DataColumn("EstAffichageTableau", typeof(bool)); } }
        //********************************************************************
        //  EstAffichageGraphEvolution -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstAffichageGraphEvolution.
        /// </summary>
        public virtual DataColumn EstAffichageGraphEvolution { get { return new DataColumn("EstAffichageGraphEvolution", typeof(bool)); } }
        //********************************************************************
        //  EstAffichageGraphComparaison -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstAffichageGraphComparaison.
        /// </summary>
        public virtual DataColumn EstAffichageGraphComparaison { get { return new DataColumn("EstAffichageGraphComparaison", typeof(bool)); } }
        //********************************************************************
        //  EstPrisEnRepartition -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstPrisEnRepartition.
        /// </summary>
        public virtual DataColumn EstPrisEnRepartition { get { return new DataColumn("EstPrisEnRepartition", typeof(bool)); } }
        //********************************************************************
        //  NbDecimale --short
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de NbDecimale.
        /// </summary>
        public virtual DataColumn NbDecimale { get { return new DataColumn("NbDecimale", typeof(short)); } }
        //********************************************************************
        //  EstAffichageValeurZero -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstAffichageValeurZero.
        /// </summary>
        public virtual DataColumn EstAffichageValeurZero { get { return new DataColumn("EstAffichageValeurZero", typeof(bool)); } }
        //********************************************************************
        //  EstDetaillable -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstDetaillable.
        /// </summary>
        public virtual DataColumn EstDetaillable { get { return new DataColumn("EstDetaillable", typeof(bool)); } }
        //********************************************************************
        //  NbElementDetaillable --short
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de NbElementDetaillable.
        /// </summary>
        public virtual DataColumn NbElementDetaillable { get { return new DataColumn("NbElementDetaillable", typeof(short)); } }
        //********************************************************************
        //  NbCaractereRadCptADetailler --short
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de NbCaractereRadCptADetailler.
        /// </summary>
        public virtual DataColumn NbCaractereRadCptADetailler { get { return new DataColumn("NbCaractereRadCptADetailler", typeof(short)); } }
        //********************************************************************
        //  EstRepartitionDetail -bool --TNT-KeepReadOnlyDefault
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de EstRepartitionDetail.
        /// </summary>
        public virtual DataColumn EstRepartitionDetail { get { return new DataColumn("EstRepartitionDetail", typeof(bool)); } }
        //********************************************************************
        //  PerimetreIndicateurId --Guid
        //********************************************************************
        /// <summary>
        /// Récupère le DataColumn de PerimetreIndicateurId.
        /// </summary>
        public virtual DataColumn PerimetreIndicateurId { get { return new DataColumn("PerimetreIndicateurId", typeof(Guid)); } }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Returns twenty-three fresh DataColumn objects in the table's column order: the
            // identifiers, then display styles, Ordre, Libelle, the boolean flags, the detail
            // settings and PerimetreIndicateurId last. This descriptor does not override
            // DonnerNomChampPerimetreId, so despite the PerimetreIndicateurId column the base hook
            // still returns null for this table.
            return new List<DataColumn>()
            {
                DomaineId,
                TbBordId,
                Id,
                TbBordStyleIndicateurId,
                StyleGraphPeriodeComparaisonId,
                TbBordFormatAffichageId,
                TbBordTypeGraphEvolutionId,
                StyleGraphPeriodeNId,
                CodeIndicateur,
                Ordre,
                Libelle,
                EstTitre,
                EstAffichageTableau,
                EstAffichageGraphEvolution,
                EstAffichageGraphComparaison,
                EstPrisEnRepartition,
                NbDecimale,
                EstAffichageValeurZero,
                EstDetaillable,
                NbElementDetaillable,
                NbCaractereRadCptADetailler,
                EstRepartitionDetail,
                PerimetreIndicateurId,
            };
        }

        //********************************************************************
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // Three-part key of DomaineId, TbBordId and Id: an indicator line is identified within
            // its dashboard, so the same Id may recur across dashboards or domains. Ordre is not
            // part of the key, so two lines may share an order value as far as this descriptor is
            // concerned.
            return new List<DataColumn>()
            {
                DomaineId,
                TbBordId,
                Id,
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
