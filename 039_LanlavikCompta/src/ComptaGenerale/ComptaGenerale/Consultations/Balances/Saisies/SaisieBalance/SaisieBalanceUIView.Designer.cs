using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Xml.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Linq.Expressions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance
{
    public partial class SaisieBalanceUIView : EntityViewBase<SaisieBalanceUI>
    {
        #region Definition

        /// <summary>
        /// Instance initiale de l'entité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieBalanceUI, SaisieBalanceUIView> SaisieBalanceUIViewInstance = new EntityInstanceProperty<SaisieBalanceUI, SaisieBalanceUIView>();

        /// <summary>
        /// Propriété SaisieQuantites de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Nullable<bool>> SaisieQuantitesProperty = new EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Nullable<bool>>("SaisieQuantites");

        /// <summary>
        /// Propriété Commentaire de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, string> CommentaireProperty = new EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, string>("Commentaire");

        /// <summary>
        /// Propriété ExerciceId de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Guid> ExerciceIdProperty = new EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Guid>("ExerciceId");

        /// <summary>
        /// Propriété DossierId de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Guid> DossierIdProperty = new EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Guid>("DossierId");

        /// <summary>
        /// Propriété PeriodeId de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Guid> PeriodeIdProperty = new EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Guid>("PeriodeId");

        /// <summary>
        /// Propriété EstLectureSeule de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Nullable<bool>> EstLectureSeuleProperty = new EntityValueProperty<SaisieBalanceUI, SaisieBalanceUIView, System.Nullable<bool>>("EstLectureSeule");

        /// <summary>
        /// Propriété InfosClassique de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieBalanceUI, SaisieBalanceUIView, SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView> InfosClassiqueProperty = new EntityReferenceProperty<SaisieBalanceUI, SaisieBalanceUIView, SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView>("InfosClassique");

        /// <summary>
        /// Propriété InfoSituation de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieBalanceUI, SaisieBalanceUIView, SaisieBalanceSituationUI, SaisieBalanceSituationUIView> InfoSituationProperty = new EntityReferenceProperty<SaisieBalanceUI, SaisieBalanceUIView, SaisieBalanceSituationUI, SaisieBalanceSituationUIView>("InfoSituation");

        /// <summary>
        /// Propriété Ligne de [SaisieBalanceUI]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<SaisieBalanceUI, SaisieBalanceUIView, LigneBalanceUI, LigneBalanceUIView> LigneProperty = new EntityListProperty<SaisieBalanceUI, SaisieBalanceUIView, LigneBalanceUI, LigneBalanceUIView>("Ligne");
        #endregion

        #region Properties

        /// <summary>
        /// Niveau de saisie des quantites
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> SaisieQuantites
        {
            get
            {
                return base.GetValue(SaisieQuantitesProperty);
            }
            set
            {
                base.SetValue(SaisieQuantitesProperty, value);
            }
        }

        /// <summary>
        /// Commentaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return base.GetValue(CommentaireProperty);
            }
            set
            {
                base.SetValue(CommentaireProperty, value);
            }
        }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return base.GetValue(ExerciceIdProperty);
            }
            set
            {
                base.SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return base.GetValue(DossierIdProperty);
            }
            set
            {
                base.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Identifiant de la période
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get
            {
                return base.GetValue(PeriodeIdProperty);
            }
            set
            {
                base.SetValue(PeriodeIdProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstLectureSeule
        {
            get
            {
                return base.GetValue(EstLectureSeuleProperty);
            }
            set
            {
                base.SetValue(EstLectureSeuleProperty, value);
            }
        }

        /// <summary>
        /// Element saisie balance - Type classique
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieBalanceClassiqueUIView InfosClassique
        {
            get
            {
                return base.GetValue(InfosClassiqueProperty);
            }
        }

        /// <summary>
        /// Element saisie balance - Type situation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieBalanceSituationUIView InfoSituation
        {
            get
            {
                return base.GetValue(InfoSituationProperty);
            }
        }

        /// <summary>
        /// Liste des lignes de balance
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LigneBalanceUIView> Ligne
        {
            get
            {
                return base.GetValue(LigneProperty);
            }
        }
        #endregion
    }
}
