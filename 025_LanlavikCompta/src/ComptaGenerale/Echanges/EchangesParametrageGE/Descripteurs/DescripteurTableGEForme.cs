/*
 * Describes the GEForme table: its name, fourteen typed columns and a three-column primary key of
 * perimeter, form type and code. The role overrides give the base DescriptionTableGEForme its
 * code, perimeter and form type columns. The remaining columns hold domain, target state type,
 * revenue category, ownership form, creator, dates, label and three boolean flags.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEForme : DescriptionTableGEForme
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEForme"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Each property read creates a new DataColumn, so the role methods and the list methods
        /// never share instances.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get { return new DataColumn("PerimetreId", typeof(Guid)); }
        }

        public virtual DataColumn TypeFormeId
        {
            get { return new DataColumn("TypeFormeId", typeof(short)); }
        }

        /// <summary>
        /// In this table the form code column is named "Code". The other form-level tables in this
        /// folder name it "GEFormeCode".
        /// </summary>
        public virtual DataColumn Code
        {
            get { return new DataColumn("Code", typeof(string)); }
        }

        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(Int32)); }
        }

        public virtual DataColumn TypeEtatCibleId
        {
            get { return new DataColumn("TypeEtatCibleId", typeof(short)); }
        }

        /// <summary>
        /// CategorieRevenuId is typed string, while the other id columns here are short or int.
        /// </summary>
        public virtual DataColumn CategorieRevenuId
        {
            get { return new DataColumn("CategorieRevenuId", typeof(string)); }
        }

        public virtual DataColumn FormeProprieteId
        {
            get { return new DataColumn("FormeProprieteId", typeof(short)); }
        }

        public virtual DataColumn CollaCreation
        {
            get { return new DataColumn("CollaCreation", typeof(string)); }
        }

        /// <summary>
        /// Date de création de l'objet
        /// </summary>
        public virtual DataColumn DtCreation
        {
            get { return new DataColumn("DtCreation", typeof(DateTime)); }
        }

        /// <summary>
        /// Date de dernière modification de l'objet
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(DateTime)); }
        }

        /// <summary>
        /// EstObsolete, EstStructure and EstUtiliseUniquementAppli are Boolean columns. None of
        /// them is part of the key.
        /// </summary>
        public virtual DataColumn EstObsolete
        {
            get { return new DataColumn("EstObsolete", typeof(Boolean)); }
        }

        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(String)); }
        }

        public virtual DataColumn EstStructure
        {
            get { return new DataColumn("EstStructure", typeof(Boolean)); }
        }

        public virtual DataColumn EstUtiliseUniquementAppli
        {
            get { return new DataColumn("EstUtiliseUniquementAppli", typeof(Boolean)); }
        }
        #endregion

        /// <summary>
        /// Returns the column named "Code", so generic code that asks for the form code column gets
        /// "Code" here rather than "GEFormeCode".
        /// </summary>
        public override DataColumn DonnerColonneCodeForme()
        {
            return Code;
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
                Code,
                DomaineId,
                TypeEtatCibleId,
                CategorieRevenuId,
                FormeProprieteId,
                CollaCreation,
                DtCreation,
                DtModif,
                EstObsolete,
                Libelle,
                EstStructure,
                EstUtiliseUniquementAppli
            };
        }

        /// <summary>
        /// The key is the first three columns of DonnerListeChamp. Every other column, including
        /// DomaineId and TypeEtatCibleId, is plain data.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                Code
            };
        }
        #endregion
    }
}
