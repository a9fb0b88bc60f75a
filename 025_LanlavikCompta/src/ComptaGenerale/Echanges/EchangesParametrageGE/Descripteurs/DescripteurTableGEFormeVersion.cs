/*
 * Describes the GEFormeVersion table, one row per version of a form. It has fourteen typed
 * columns: language, status, dates, label, header and footer acceptance flags, a summary flag and
 * two image strings. The role overrides give the base DescriptionTableGEFormeVersion its form
 * code, perimeter, form type and version number columns. The key is perimeter, form type, form
 * code and version number.
 */
using System.Collections.Generic;
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEFormeVersion : DescriptionTableGEFormeVersion
    {
        #region Override du descripteur

        public override string Nom
        {
            get { return "GEFormeVersion"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Each column getter constructs a new DataColumn per access, so lists built at different
        /// times hold different instances.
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

        public virtual DataColumn NoVersion
        {
            get { return new DataColumn("NoVersion", typeof(string)); }
        }

        /// <summary>
        /// LangueId is Int16, the same type as short, and is not in the key. A version row
        /// therefore carries a single language.
        /// </summary>
        public virtual DataColumn LangueId
        {
            get { return new DataColumn("LangueId", typeof(Int16)); }
        }

        public virtual DataColumn GEVersionStatutId
        {
            get { return new DataColumn("GEVersionStatutId", typeof(short)); }
        }

        /// <summary>
        /// Date de création de l'Etat (du modele)
        /// </summary>
        public virtual DataColumn DtCreation
        {
            get { return new DataColumn("DtCreation", typeof(DateTime)); }
        }

        /// <summary>
        /// Date de dernière modification a prendre en compte
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(DateTime)); }
        }

        /// <summary>
        /// Libellé de la version
        /// </summary>
        public virtual DataColumn LibVersion
        {
            get { return new DataColumn("LibVersion", typeof(String)); }
        }

        /// <summary>
        /// Indique si la Forme est une structure devant accepter les objets de type commentaire en pied de page
        /// </summary>
        public virtual DataColumn AccepteBasDoc
        {
            get { return new DataColumn("AccepteBasDoc", typeof(Boolean)); }
        }

        /// <summary>
        /// Indique si la Forme est une structure devant accepter les objets de type commentaire en tête
        /// </summary>
        public virtual DataColumn AccepteHautDoc
        {
            get { return new DataColumn("AccepteHautDoc", typeof(Boolean)); }
        }

        /// <summary>
        /// Indique si la Forme est une représentation.
        /// </summary>
        public virtual DataColumn EstSommaire
        {
            get { return new DataColumn("EstSommaire", typeof(Boolean)); }
        }

        /// <summary>
        /// Image1 and Image2 are typed String, so whatever identifies an image is kept as text in
        /// the row.
        /// </summary>
        public virtual DataColumn Image1
        {
            get { return new DataColumn("Image1", typeof(String)); }
        }

        public virtual DataColumn Image2
        {
            get { return new DataColumn("Image2", typeof(String)); }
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

        /// <summary>
        /// NoVersion is a string column. This method returns a new instance, to be matched by its
        /// name "NoVersion".
        /// </summary>
        public override DataColumn DonnerColonneNoVersion()
        {
            return NoVersion;
        }

        /// <summary>
        /// The first four entries are the key columns. The rest follow in a fixed order, so code
        /// that indexes this list by position depends on that order.
        /// </summary>
        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                GEFormeCode,
                NoVersion,
                LangueId,
                GEVersionStatutId,
                DtCreation,
                DtModif,
                LibVersion,
                AccepteBasDoc,
                AccepteHautDoc,
                EstSommaire,
                Image1,
                Image2
            };
        }

        /// <summary>
        /// Only perimeter, form type, form code and version number identify a row. The flags,
        /// dates, language and images are version attributes.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                GEFormeCode,
                NoVersion
            };
        }
        #endregion
        #endregion
    }
}
