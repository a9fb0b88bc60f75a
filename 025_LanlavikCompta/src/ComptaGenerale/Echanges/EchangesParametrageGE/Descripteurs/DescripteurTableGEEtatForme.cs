namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

    /// <summary>
    /// Descripteur de la table du lien entre État d'analyse et forme d'affichage. Nom: GEEtatForme
    /// </summary>
    public class DescripteurTableGEEtatForme : DescriptionTableGEEtatVersion
    {
        #region Propriétés publiques
        /// <inheritdoc/>
        public override string Nom
        {
            get
            {
                return "GEEtatForme";
            }
        }

        /// <summary>
        /// Id du périmètre de l'état.  
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get
            {
                // This is the perimeter of the report. The linked layout's perimeter is held
                // separately in PerimetreIdForme.
                return new DataColumn("PerimetreId", typeof(Guid));
            }
        }

        /// <summary>
        /// Id du type de l'ÉTAT.
        /// </summary>
        public virtual DataColumn TypeEtatId
        {
            get
            {
                return new DataColumn("TypeEtatId", typeof(Int16));
            }
        }

        /// <summary>
        /// Code de l'Etat.
        /// </summary>
        public virtual DataColumn GEEtatCode
        {
            get
            {
                return new DataColumn("GEEtatCode", typeof(string));
            }
        }

        /// <summary>
        /// Numéro de version de l'état.
        /// </summary>
        public virtual DataColumn NoVersion
        {
            get
            {
                // NoVersion is a string, which matches the string versions listed in
                // EtatsAExtraire.
                return new DataColumn("NoVersion", typeof(string));
            }
        }

        /// <summary>
        /// Id de la version
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// QualiteNormaleId.
        /// </summary>
        public virtual DataColumn QualiteNormaleId
        {
            get
            {
                return new DataColumn("QualiteNormaleId", typeof(Int16));
            }
        }
        /// <summary>
        /// QualiteBrouillonId.
        /// </summary>
        public virtual DataColumn QualiteBrouillonId
        {
            get
            {
                return new DataColumn("QualiteBrouillonId", typeof(Int16));
            }
        }
        /// <summary>
        /// GEModeRectoVersoId.
        /// </summary>
        public virtual DataColumn GEModeRectoVersoId
        {
            get
            {
                return new DataColumn("GEModeRectoVersoId", typeof(Int16));
            }
        }
        /// <summary>
        /// GEModeAffichageSommaireId.
        /// </summary>
        public virtual DataColumn GEModeAffichageSommaireId
        {
            get
            {
                return new DataColumn("GEModeAffichageSommaireId", typeof(Int16));
            }
        }
        /// <summary>
        /// Ordre d'affichage.
        /// </summary>
        public virtual DataColumn Ordre
        {
            get
            {
                return new DataColumn("Ordre", typeof(int));
            }
        }
        /// <summary>
        /// Libéllé du titre.
        /// </summary>
        public virtual DataColumn LibTitre
        {
            get
            {
                return new DataColumn("LibTitre", typeof(string));
            }
        }
        /// <summary>
        /// Libéllé du sommaire.
        /// </summary>
        public virtual DataColumn LibSommaire
        {
            get
            {
                return new DataColumn("LibSommaire", typeof(string));
            }
        }
        /// <summary>
        /// Image 1.
        /// </summary>
        public virtual DataColumn Image1
        {
            get
            {
                return new DataColumn("Image1", typeof(string));
            }
        }
        /// <summary>
        /// Image 2.
        /// </summary>
        public virtual DataColumn Image2
        {
            get
            {
                return new DataColumn("Image2", typeof(string));
            }
        }
        /// <summary>
        /// Si le bac est forcé.
        /// </summary>
        public virtual DataColumn EstBacForce
        {
            get
            {
                return new DataColumn("EstBacForce", typeof(bool));
            }
        }
        /// <summary>
        /// Imprimante du bac.
        /// </summary>
        public virtual DataColumn BacImprimante
        {
            get
            {
                return new DataColumn("BacImprimante", typeof(string));
            }
        }
        /// <summary>
        /// Si critère prioritaire.
        /// </summary>
        public virtual DataColumn EstCriterePrioritaire
        {
            get
            {
                return new DataColumn("EstCriterePrioritaire", typeof(bool));
            }
        }

        /// <summary>
        /// CodeFormeAncien.
        /// </summary>
        public virtual DataColumn CodeFormeAncien
        {
            get
            {
                return new DataColumn("CodeFormeAncien", typeof(string));
            }
        }
        /// <summary>
        /// TypeFormeAncien.
        /// </summary>
        public virtual DataColumn TypeFormeAncien
        {
            // TypeFormeAncien is a string, unlike TypeFormeId, which is Int16.
            get
            {
                return new DataColumn("TypeFormeAncien", typeof(string));
            }
        }
        /// <summary>
        /// ProprieteFormeAncien.
        /// </summary>
        public virtual DataColumn ProprieteFormeAncien
        {
            get
            {
                return new DataColumn("ProprieteFormeAncien", typeof(string));
            }
        }
        /// <summary>
        /// Code de la forme.
        /// </summary>
        public virtual DataColumn CodeForme
        {
            get
            {
                return new DataColumn("CodeForme", typeof(string));
            }
        }
        /// <summary>
        /// Id du type de la forme.
        /// </summary>
        public virtual DataColumn TypeFormeId
        {
            get
            {
                return new DataColumn("TypeFormeId", typeof(Int16));
            }
        }
        /// <summary>
        /// Id du périmètre de la forme.
        /// </summary>
        public virtual DataColumn PerimetreIdForme
        {
            get
            {
                // The linked layout's perimeter is not returned by DonnerColonnePerimetreId, so
                // any perimeter remapping must handle it separately.
                return new DataColumn("PerimetreIdForme", typeof(Guid));
            }
        }
        #endregion Propriétés publiques

        #region Méthodes redéfinies
        /// <summary>
        /// Permet de donner le nom de la colonne contenant le périmètre id de l'état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonnePerimetreId()
        {
            // Only the report perimeter is returned here, not PerimetreIdForme.
            return this.PerimetreId;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant un code identifiant d'un état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneCodeEtat()
        {
            return this.GEEtatCode;
        }

        /// <summary>
        ///  Permet de donner le nom de la colonne contenant le type d'état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneTypeEtat()
        {
            return this.TypeEtatId;
        }

        /// <summary>
        ///  Permet de donner le nom de la colonne contenant le numéro de versoin de l'état
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneNoVersion()
        {
            // This override makes the table resolvable through DonnerColonneNoVersion in the
            // report container.
            return this.NoVersion;
        }

        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // This list fixes the column order for the exchange. CodeForme, TypeFormeId and
            // PerimetreIdForme point to the linked layout.
            return new List<DataColumn>()
            {
               this.PerimetreId,
               this.TypeEtatId,
               this.GEEtatCode,
               this.NoVersion,
               this.Id,
               this.QualiteNormaleId,
               this.QualiteBrouillonId,
               this.GEModeRectoVersoId,
               this.GEModeAffichageSommaireId,
               this.Ordre,
               this.LibTitre,
               this.LibSommaire,
               this.Image1,
               this.Image2,
               this.EstBacForce,
               this.BacImprimante,
               this.EstCriterePrioritaire,
               this.CodeFormeAncien,
               this.TypeFormeAncien,
               this.ProprieteFormeAncien,
               this.CodeForme,
               this.TypeFormeId,
               this.PerimetreIdForme
            };
        }
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key extends the report key with version and Id, so one report version can hold
            // several layout links.
            return new List<DataColumn>()
            {
                this.PerimetreId,
                this.TypeEtatId,
                this.GEEtatCode,
                this.NoVersion,
                this.Id
            };
        }
        #endregion
    }
}
