namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

    /// <summary>
    /// Descripteur de la table des Etats caractéristique défini par l'utilisateur. Nom: GEEtatCaracteristique, 
    /// </summary>
    public class DescripteurTableGEEtatCaracteristique : DescriptionTableGEEtatCaracteristique
    {
        #region Propriétés publiques
        /// <inheritdoc/>
        public override string Nom
        {
            get
            {
                // This name is the key used by EstTablePresente and DonnerTable in the containers.
                return "GEEtatCaracteristique";
            }
        }
        /// <summary>
        /// Id du périmètre de l'état.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get
            {
                // PerimetreId is a Guid here as well, so it can be remapped through
                // DicoCorrespondancePerimetre alongside the report tables.
                return new DataColumn("PerimetreId", typeof(Guid));
            }
        }
        /// <summary>
        /// Id de la caractéristique de l'ÉTAT.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// QualiteDefautId.
        /// </summary>
        public virtual DataColumn QualiteDefautId
        {
            get
            {
                return new DataColumn("QualiteDefautId", typeof(Int16));
            }
        }

        /// <summary>
        /// GenerationAtelierId.
        /// </summary>
        public virtual DataColumn GenerationAtelierId
        {
            get
            {
                return new DataColumn("GenerationAtelierId", typeof(Int16));
            }
        }
        /// <summary>
        /// CopiePdfId.
        /// </summary>
        public virtual DataColumn CopiePdfId
        {
            get
            {
                return new DataColumn("CopiePdfId", typeof(Int16));
            }
        }
        /// <summary>
        /// Id du domaine.
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }
        /// <summary>
        /// Si la forme est encore active.
        /// </summary>
        public virtual DataColumn EstActif
        {
            get
            {
                return new DataColumn("EstActif", typeof(bool));
            }
        }
        /// <summary>
        /// Date de création de l'ÉTAT.
        /// </summary>
        public virtual DataColumn DtCreation
        {
            get
            {
                return new DataColumn("DtCreation", typeof(DateTime));
            }
        }
        /// <summary>
        /// Date de modification de l'ÉTAT
        /// </summary>
        public virtual DataColumn DtModification
        {
            get
            {
                return new DataColumn("DtModification", typeof(DateTime));
            }
        }
        /// <summary>
        /// Si c'est une forme extra comptable.
        /// </summary>
        public virtual DataColumn EstExtraComptable
        {
            get
            {
                return new DataColumn("EstExtraComptable", typeof(bool));
            }
        }
        /// <summary>
        /// Si si le fichier excel est modifiable.
        /// </summary>
        public virtual DataColumn EstFichierExcelModifiable
        {
            get
            {
                return new DataColumn("EstFichierExcelModifiable", typeof(bool));
            }
        }
        /// <summary>
        /// Si est multidestinataire.
        /// </summary>
        public virtual DataColumn EstMultiDestinataire
        {
            get
            {
                return new DataColumn("EstMultiDestinataire", typeof(bool));
            }
        }

        /// <summary>
        /// Si est necessite un visa.
        /// </summary>
        public virtual DataColumn EstNecessiteVisa
        {
            get
            {
                return new DataColumn("EstNecessiteVisa", typeof(bool));
            }
        }

        /// <summary>
        /// Si est utilisable en compta.
        /// </summary>
        public virtual DataColumn EstUtilisableCompta
        {
            get
            {
                return new DataColumn("EstUtilisableCompta", typeof(bool));
            }
        }

        /// <summary>
        /// Si la forme est utilisable en collaboratif.
        /// </summary>
        public virtual DataColumn EstUtilisableCollaboratif
        {
            get
            {
                return new DataColumn("EstUtilisableCollaboratif", typeof(bool));
            }
        }

        /// <summary>
        /// Si un libellé particulier est utilisé.
        /// </summary>
        public virtual DataColumn EstUtiliseLibParticulier
        {
            get
            {
                return new DataColumn("EstUtiliseLibParticulier", typeof(bool));
            }
        }

        /// <summary>
        /// Nom du fichier d'aide.
        /// </summary>
        public virtual DataColumn FichierAide
        {
            get
            {
                return new DataColumn("FichierAide", typeof(string));
            }
        }
        /// <summary>
        /// Nom du fichier d'excel.
        /// </summary>
        public virtual DataColumn FichierExcel
        {
            get
            {
                return new DataColumn("FichierExcel", typeof(string));
            }
        }
        /// <summary>
        /// Code de la forme BasDoc.
        /// </summary>
        public virtual DataColumn CodeFormeBasDoc
        {
            get
            {
                return new DataColumn("CodeFormeBasDoc", typeof(string));
            }
        }

        /// <summary>
        /// Perimetre de la forme BasDoc.
        /// </summary>
        public virtual DataColumn PerimetreFormeBasDoc
        {
            get
            {
                // This is the perimeter of the bottom-of-document layout. It stands apart from
                // PerimetreId and is not covered by DonnerColonnePerimetreId.
                return new DataColumn("PerimetreFormeBasDoc", typeof(Guid));
            }
        }

        /// <summary>
        /// Type de la forme BasDoc.
        /// </summary>
        public virtual DataColumn TypeFormeBasDoc
        {
            get
            {
                return new DataColumn("TypeFormeBasDoc", typeof(Int16));
            }
        }

        /// <summary>
        /// Code de la forme HautDoc.
        /// </summary>
        public virtual DataColumn CodeFormeHautDoc
        {
            get
            {
                return new DataColumn("CodeFormeHautDoc", typeof(string));
            }
        }
        /// <summary>
        /// Perimetre de la forme HautDoc.
        /// </summary>
        public virtual DataColumn PerimetreFormeHautDoc
        {
            get
            {
                // This is the perimeter of the top-of-document layout. DonnerColonnePerimetreId
                // does not return it either.
                return new DataColumn("PerimetreFormeHautDoc", typeof(Guid));
            }
        }
        /// <summary>
        /// Type de la forme HautDoc.
        /// </summary>
        public virtual DataColumn TypeFormeHautDoc
        {
            get
            {
                return new DataColumn("TypeFormeHautDoc", typeof(Int16));
            }
        }
        /// <summary>
        /// Nom de l'image 1.
        /// </summary>
        public virtual DataColumn Image1
        {
            get
            {
                return new DataColumn("Image1", typeof(string));
            }
        }
        /// <summary>
        /// Nom de l'image 2.
        /// </summary>
        public virtual DataColumn Image2
        {
            get
            {
                return new DataColumn("Image2", typeof(string));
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
        /// Répertoire du PDF GED.
        /// </summary>
        public virtual DataColumn RepertoirePdfGed
        {
            get
            {
                return new DataColumn("RepertoirePdfGed", typeof(string));
            }
        }
        /// <summary>
        /// Fichier du PDF GED.
        /// </summary>
        public virtual DataColumn FichierPdfGed
        {
            get
            {
                return new DataColumn("FichierPdfGed", typeof(string));
            }
        }

        /// <summary>
        /// ClasseEcriEtatId.
        /// </summary>
        public virtual DataColumn ClasseEcriEtatId
        {
            get
            {
                return new DataColumn("ClasseEcriEtatId", typeof(Int16));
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
            // Only the characteristic's own perimeter is returned. The layout perimeters for
            // BasDoc and HautDoc are not.
            return this.PerimetreId;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant la caractéristique ID.
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public override DataColumn DonnerColonneCaracteristiqueId()
        {
            // The Id column serves as the characteristic id, paired with PerimetreId to form the
            // primary key.
            return this.Id;
        }

        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Every column is listed here in exchange order, and the list's position must match
            // the data layout. Any new column must also be added here.
            return new List<DataColumn>()
            {
               this.PerimetreId,
               this.Id,
               this.QualiteDefautId,
               this.GenerationAtelierId,
               this.CopiePdfId,
               this.DomaineId,
               this.EstActif,
               this.DtCreation,
               this.DtModification,
               this.EstExtraComptable,
               this.EstFichierExcelModifiable,
               this.EstMultiDestinataire,
               this.EstNecessiteVisa,
               this.EstUtilisableCompta,
               this.EstUtilisableCollaboratif,
               this.EstUtiliseLibParticulier,
               this.FichierAide,
               this.FichierExcel,
               this.CodeFormeBasDoc,
               this.PerimetreFormeBasDoc,
               this.TypeFormeBasDoc,
               this.CodeFormeHautDoc,
               this.PerimetreFormeHautDoc,
               this.TypeFormeHautDoc,
               this.Image1,
               this.Image2,
               this.LibSommaire,
               this.RepertoirePdfGed,
               this.FichierPdfGed,
               this.ClasseEcriEtatId
            };
        }
        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // A characteristic is identified by perimeter and Id. This pair is the tuple carried
            // in ListeIdentifiantCaractEtat and DicoEtatPersonnalisation.
            return new List<DataColumn>()
            {
               this.PerimetreId, 
                this.Id
            };
        }
        #endregion

    }
}
