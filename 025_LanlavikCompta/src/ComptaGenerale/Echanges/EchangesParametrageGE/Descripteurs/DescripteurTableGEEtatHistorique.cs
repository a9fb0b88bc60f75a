/*
 * Describes the GEEtatHistorique table, which keeps history entries for a state: author, label,
 * version text and a free string reference. Unlike the version-level descriptors, it derives from
 * DescriptionTableGEEtat and overrides no version-number role. Its key adds a Guid Id to the
 * state's three identifying columns.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatHistorique : DescriptionTableGEEtat
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatHistorique"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Each access yields a new DataColumn, so the lists built below hold their own instances.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get { return new DataColumn("PerimetreId", typeof(Guid)); }
        }

        public virtual DataColumn TypeEtatId
        {
            get { return new DataColumn("TypeEtatId", typeof(short)); }
        }

        public virtual DataColumn GEEtatCode
        {
            get { return new DataColumn("GEEtatCode", typeof(string)); }
        }

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// The property is called DateHisto, but the column it builds is named "Date". Code that
        /// looks columns up by name must use "Date".
        /// </summary>
        public virtual DataColumn DateHisto
        {
            get { return new DataColumn("Date", typeof(DateTime)); }
        }

        public virtual DataColumn Auteur
        {
            get { return new DataColumn("Auteur", typeof(string)); }
        }

        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(string)); }
        }

        /// <summary>
        /// Version here is a free string column describing the entry. It is not part of the key,
        /// unlike NoVersion in the version-level tables.
        /// </summary>
        public virtual DataColumn Version
        {
            get { return new DataColumn("Version", typeof(string)); }
        }

        public virtual DataColumn NoBug
        {
            get { return new DataColumn("NoBug", typeof(string)); }
        }
        #endregion

        public override DataColumn DonnerColonnePerimetreId()
        {
            return PerimetreId;
        }

        public override DataColumn DonnerColonneCodeEtat()
        {
            return GEEtatCode;
        }

        public override DataColumn DonnerColonneTypeEtat()
        {
            return TypeEtatId;
        }

        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                Id,
                DateHisto,
                Auteur,
                Libelle,
                Version,
                NoBug
            };
        }

        /// <summary>
        /// Id makes each history row distinct, so a single state can carry any number of entries.
        /// DateHisto, Auteur, Libelle, Version and NoBug are plain data.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                Id,
            };
        }
        #endregion
    }
}
