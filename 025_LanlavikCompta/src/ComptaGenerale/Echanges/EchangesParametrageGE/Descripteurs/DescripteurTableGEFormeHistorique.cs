/*
 * Describes the GEFormeHistorique table, which holds history entries for a form. Each entry has a
 * modification date, author, label, version text and a free string reference. It derives from
 * DescriptionTableGEForme and supplies the form code, perimeter and form type role columns. Its
 * key adds a Guid Id to the form's three identifying columns.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEFormeHistorique : DescriptionTableGEForme
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEFormeHistorique"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// A fresh DataColumn is returned on every read of each column property.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get { return new DataColumn("PerimetreId", typeof(Guid)); }
        }

        public virtual DataColumn TypeFormeId
        {
            get { return new DataColumn("TypeFormeId", typeof(short)); }
        }

        public virtual DataColumn GEFormeCode
        {
            get { return new DataColumn("GEFormeCode", typeof(string)); }
        }

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// Unlike the state history table, whose date column is named "Date", this table's date
        /// column is named "DtModif", which matches the property name.
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(DateTime)); }
        }

        public virtual DataColumn Auteur
        {
            get { return new DataColumn("Auteur", typeof(string)); }
        }

        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(string)); }
        }

        public virtual DataColumn Version
        {
            get { return new DataColumn("Version", typeof(string)); }
        }

        public virtual DataColumn NoBug
        {
            get { return new DataColumn("NoBug", typeof(string)); }
        }
        #endregion

        #region Methodes de la classe
        public override DataColumn DonnerColonneCodeForme()
        {
            return GEFormeCode;
        }

        public override DataColumn DonnerColonnePerimetreId()
        {
            return PerimetreId;
        }

        public override DataColumn DonnerColonneTypeForme()
        {
            return TypeFormeId;
        }

        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                GEFormeCode,
                Id,
                DtModif,
                Auteur,
                Libelle,
                Version,
                NoBug
            };
        }

        /// <summary>
        /// Id keeps history rows apart, so one form can have many entries. The descriptive columns
        /// after Id are not part of the key.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                GEFormeCode,
                Id
            };
        }
        #endregion
        #endregion
    }
}
