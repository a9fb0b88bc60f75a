using System;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
    /// Vue de l'entité "Personne physique description".
    /// </summary>
    /// @generated
    public class PersonnePhysiqueDescriptionView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription>
    {
        #region Descriptions des propriétés

        /// <summary>
        /// Variable d'instance de la vue.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView> PersonnePhysiqueDescriptionViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView>();
        /// <summary>
        /// Identifiant de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Guid> PersonnePhysiqueIdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Guid>("PersonnePhysiqueId");
        /// <summary>
        /// Description horodatée : identifiant unique dans un répertoire de personnes physiques.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.DateTime>> DateDescriptionProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.DateTime>>("DateDescription");
        /// <summary>
        /// Pays nationalité de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView> PaysNationaliteProperty = new EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView>("PaysNationalite");
        /// <summary>
        /// Identifiant de titre, sur lequel seront reportées caractéristiques d'imprimé, d'archivage, de correspondance, de relevé de décompte...
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.Guid>> TitreProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.Guid>>("Titre");
        /// <summary>
        /// Nom d'usage.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.String> NomUsageProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.String>("NomUsage");
        /// <summary>
        /// Situation familiale de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>> SituationFamilialeProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>("SituationFamiliale");
        /// <summary>
        /// Adresse unique : utilisée pour définir l'adresse d'établissement de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView> AdresseProperty = new EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView>("Adresse");
        /// <summary>
        /// Indique si la personne physique est tenue sur Isapaye.
        /// <br />Indicateur Lanlavik pour indiquer si la fiche employeur est également tenue dans le produit de paie Lanlavik.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.Boolean>> EstTenuSurIsapayeProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.Boolean>>("EstTenuSurIsapaye");
        /// <summary>
        /// Statut du conjoint. Cf. annexe statuts conjoint.
        /// <br />Détermine le statut du conjoint du chef d'exploitation.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>> StatutConjointProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>("StatutConjoint");
        /// <summary>
        /// Régime matrimonial
        /// <br />Détermine le régime matrimonial de l'exploitant individuel.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>> RegimeMatrimonialProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>("RegimeMatrimonial");
        #endregion

        #region Accesseurs

        /// <summary>
        /// Identifiant de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PersonnePhysiqueId
        {
            get { return GetValue<System.Guid>(PersonnePhysiqueIdProperty); }
            set { SetValue(PersonnePhysiqueIdProperty, value); }
        }

        /// <summary>
        /// Description horodatée : identifiant unique dans un répertoire de personnes physiques.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.DateTime> DateDescription
        {
            get { return GetValue<Nullable<System.DateTime>>(DateDescriptionProperty); }
            set { SetValue(DateDescriptionProperty, value); }
        }

        /// <summary>
        /// Pays nationalité de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PaysView PaysNationalite
        {
            get { return GetValue<PaysView>(PaysNationaliteProperty); }
        }

        /// <summary>
        /// Identifiant de titre, sur lequel seront reportées caractéristiques d'imprimé, d'archivage, de correspondance, de relevé de décompte...
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Guid> Titre
        {
            get { return GetValue<Nullable<System.Guid>>(TitreProperty); }
            set { SetValue(TitreProperty, value); }
        }

        /// <summary>
        /// Nom d'usage.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String NomUsage
        {
            get { return GetValue<System.String>(NomUsageProperty); }
            set { SetValue(NomUsageProperty, value); }
        }

        /// <summary>
        /// Situation familiale de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale> SituationFamiliale
        {
            get { return GetValue<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>(SituationFamilialeProperty); }
            set { SetValue(SituationFamilialeProperty, value); }
        }

        /// <summary>
        /// Adresse unique : utilisée pour définir l'adresse d'établissement de la personne physique.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView Adresse
        {
            get { return GetValue<AdresseView>(AdresseProperty); }
        }

        /// <summary>
        /// Indique si la personne physique est tenue sur Isapaye.
        /// <br />Indicateur Lanlavik pour indiquer si la fiche employeur est également tenue dans le produit de paie Lanlavik.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> EstTenuSurIsapaye
        {
            get { return GetValue<Nullable<System.Boolean>>(EstTenuSurIsapayeProperty); }
            set { SetValue(EstTenuSurIsapayeProperty, value); }
        }

        /// <summary>
        /// Statut du conjoint. Cf. annexe statuts conjoint.
        /// <br />Détermine le statut du conjoint du chef d'exploitation.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint> StatutConjoint
        {
            get { return GetValue<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>(StatutConjointProperty); }
            set { SetValue(StatutConjointProperty, value); }
        }

        /// <summary>
        /// Régime matrimonial
        /// <br />Détermine le régime matrimonial de l'exploitant individuel.
        /// </summary>
        /// @generated
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial> RegimeMatrimonial
        {
            get { return GetValue<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>(RegimeMatrimonialProperty); }
            set { SetValue(RegimeMatrimonialProperty, value); }
        }
        #endregion

    }
}
