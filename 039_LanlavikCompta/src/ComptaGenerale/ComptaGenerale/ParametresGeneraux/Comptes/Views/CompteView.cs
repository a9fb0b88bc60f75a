using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    /// Vue de compte
    /// </summary>
    public class CompteView : EntityViewBase<Compte>
    {
        #region properties

        /// <summary>
        /// Instance de CompteView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Compte, CompteView> CompteViewInstance = new EntityInstanceProperty<Compte, CompteView>();

        /// <summary>
        /// Dossier id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Compte, CompteView, System.Guid> DossierIdProperty = new EntityValueProperty<Compte, CompteView, System.Guid>("DossierId");

        /// <summary>
        /// Dossier id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Compte, CompteView, System.Guid> IdProperty = new EntityValueProperty<Compte, CompteView, System.Guid>("Id");

        /// <summary>
        /// Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Exercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Compte, CompteView, System.Guid> ExerciceIdProperty = new EntityValueProperty<Compte, CompteView, System.Guid>("ExerciceId");

        /// <summary>
        /// Exercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get { return GetValue<System.Guid>(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Liste des libellés
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Compte, CompteView, LibelleTraduit, LibelleTraduitView> ListeLibelleTraduitProperty = new EntityListProperty<Compte, CompteView, LibelleTraduit, LibelleTraduitView>("ListeLibelleTraduit");

        /// <summary>
        /// Liste des libellés
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<LibelleTraduitView> ListeLibelleTraduit
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<LibelleTraduitView>>(ListeLibelleTraduitProperty); }
        }

        /// <summary>
        /// Liste des paramètres de saisie des affectations
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Compte, CompteView, ParamSaisieAffectation, ParamSaisieAffectationView> ListeParamSaisieAffectationProperty = new EntityListProperty<Compte, CompteView, ParamSaisieAffectation, ParamSaisieAffectationView>("ListeParamSaisieAffectation");

        /// <summary>
        /// Liste des paramètres de saisie des affectations
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<ParamSaisieAffectationView> ListeParamSaisieAffectation
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<ParamSaisieAffectationView>>(ListeParamSaisieAffectationProperty); }
        }

        /// <summary>
        /// Informations exercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosExercice, CompteInfosExerciceView> CompteInfosExerciceProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosExercice, CompteInfosExerciceView>("CompteInfosExercice");

        /// <summary>
        /// Informations exercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosExerciceView CompteInfosExercice
        {
            get { return GetValue<CompteInfosExerciceView>(CompteInfosExerciceProperty); }
        }

        /// <summary>
        /// Informations d'un compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteCommentaire, CompteCommentaireView> CompteCommentaireProperty = new EntityReferenceProperty<Compte, CompteView, CompteCommentaire, CompteCommentaireView>("CompteCommentaire");

        /// <summary>
        /// Informations d'un compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteCommentaireView CompteCommentaire
        {
            get { return GetValue<CompteCommentaireView>(CompteCommentaireProperty); }
        }

        /// <summary>
        /// Informations complementaire
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosCompl, CompteInfosComplView> CompteInfosComplProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosCompl, CompteInfosComplView>("CompteInfosCompl");

        /// <summary>
        /// Informations complementaire
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosComplView CompteInfosCompl
        {
            get { return GetValue<CompteInfosComplView>(CompteInfosComplProperty); }
        }

        /// <summary>
        /// Infos de base d'un compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosBase, CompteInfosBaseView> CompteInfosBaseProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosBase, CompteInfosBaseView>("CompteInfosBase");

        /// <summary>
        /// Infos de base d'un compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosBaseView CompteInfosBase
        {
            get { return GetValue<CompteInfosBaseView>(CompteInfosBaseProperty); }
        }

        /// <summary>
        /// Zones libres sur le compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteZonesLibres, CompteZonesLibresView> CompteZonesLibresProperty = new EntityReferenceProperty<Compte, CompteView, CompteZonesLibres, CompteZonesLibresView>("CompteZonesLibres");

        /// <summary>
        /// Zones libres sur le compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteZonesLibresView CompteZonesLibres
        {
            get { return GetValue<CompteZonesLibresView>(CompteZonesLibresProperty); }
        }

        /// <summary>
        /// Informations complémentaires sur le compte pour l'exercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosExerciceCompl, CompteInfosExerciceComplView> CompteInfosExerciceComplProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosExerciceCompl, CompteInfosExerciceComplView>("CompteInfosExerciceCompl");

        /// <summary>
        /// Informations complémentaires sur le compte pour l'exercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosExerciceComplView CompteInfosExerciceCompl
        {
            get { return GetValue<CompteInfosExerciceComplView>(CompteInfosExerciceComplProperty); }
        }

        /// <summary>
        /// Liste des données extra-comptable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Compte, CompteView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView> ListeDonneeExtraComptaProperty = new EntityListProperty<Compte, CompteView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView>("ListeDonneeExtraCompta");

        /// <summary>
        /// Liste des données extra-comptable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CompteDonneeExtraComptaView> ListeDonneeExtraCompta
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<CompteDonneeExtraComptaView>>(ListeDonneeExtraComptaProperty); }
        }

        /// <summary>
        /// Informations de saisie pour le compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteParamSaisie, CompteParamSaisieView> CompteParamSaisieProperty = new EntityReferenceProperty<Compte, CompteView, CompteParamSaisie, CompteParamSaisieView>("CompteParamSaisie");

        /// <summary>
        /// Informations de saisie pour le compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteParamSaisieView CompteParamSaisie
        {
            get { return GetValue<CompteParamSaisieView>(CompteParamSaisieProperty); }
        }

        #endregion

    }
}
