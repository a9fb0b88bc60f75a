namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using System.Linq.Expressions;
    using Lanlavik.Rights;
    using Lanlavik.Compta.Common;

    public class UILivraisonVersionView : EntityViewBase<UILivraisonVersion>
    {
        /// <summary>
        /// flag pour savoir si on est en train de charger le contenu de la version.
        /// </summary>
        public static readonly ViewValueProperty<UILivraisonVersionView, bool> ChargementContenuVersionEnCoursProperty = new ViewValueProperty<UILivraisonVersionView, bool>("ChargementContenuVersionEnCours");

        /// <summary>
        /// flag pour savoir si on est en train de charger le contenu versionnable de la version.
        /// </summary>
        public static readonly ViewValueProperty<UILivraisonVersionView, bool> ChargementContenuVersionnableEnCoursProperty = new ViewValueProperty<UILivraisonVersionView, bool>("ChargementContenuVersionnableEnCours");

        /// <summary>
        /// Instance de la vue.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UILivraisonVersion, UILivraisonVersionView> UILivraisonVersionViewInstance = new EntityInstanceProperty<UILivraisonVersion, UILivraisonVersionView>();

        /// <summary>
        /// Liste des ProcessusConcerneView?
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UILivraisonVersion, UILivraisonVersionView, ProcessusConcerne, ProcessusConcerneView> ListeProcessusConcerneProperty = new EntityListProperty<UILivraisonVersion, UILivraisonVersionView, ProcessusConcerne, ProcessusConcerneView>("ListeProcessusConcerne");

        /// <summary>
        /// Liste des IDs des processus concernés pour l'embarquement.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<UILivraisonVersion, UILivraisonVersionView, System.Guid> ListeProcessusEmbarqueIdProperty = new EntityListPrimitiveProperty<UILivraisonVersion, UILivraisonVersionView, System.Guid>("ListeProcessusEmbarqueId");

        /// <summary>
        /// Littéral identifiant pour la version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UILivraisonVersion, UILivraisonVersionView, string> NumeroProperty = new EntityValueProperty<UILivraisonVersion, UILivraisonVersionView, string>("Numero");

        /// <summary>
        /// Version binaire d'BELLATRO minimum pour installer cette version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UILivraisonVersion, UILivraisonVersionView, string> VersionBellatroMinProperty = new EntityValueProperty<UILivraisonVersion, UILivraisonVersionView, string>("VersionBellatroMin");

        /// <summary>
        /// Version binaire d'BELLATRO maximum pour installer cette version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UILivraisonVersion, UILivraisonVersionView, string> VersionBellatroMaxProperty = new EntityValueProperty<UILivraisonVersion, UILivraisonVersionView, string>("VersionBellatroMax");

        /// <summary>
        /// Versions.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UILivraisonVersion, UILivraisonVersionView, VersionElement, VersionElementView> ListeContenuVersionProperty = new EntityListProperty<UILivraisonVersion, UILivraisonVersionView, VersionElement, VersionElementView>("ListeContenuVersion");

        /// <summary>
        /// Versions.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UILivraisonVersion, UILivraisonVersionView, VersionElement, VersionElementView> ListeContenuVersionVersionnableProperty = new EntityListProperty<UILivraisonVersion, UILivraisonVersionView, VersionElement, VersionElementView>("ListeContenuVersionVersionnable");

        /// <summary>
        /// Définition de la version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UILivraisonVersion, UILivraisonVersionView, VersionParametrage, VersionParametrageView> DefinitionVersionProperty = new EntityReferenceProperty<UILivraisonVersion, UILivraisonVersionView, VersionParametrage, VersionParametrageView>("DefinitionVersion");

        /// <summary>
        /// Liste des éléments de la version précédente qui doivent être supprimés suite à conflit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UILivraisonVersion, UILivraisonVersionView, VersionElement, VersionElementView> ListeElementASupprimerSuiteConflitProperty = new EntityListProperty<UILivraisonVersion, UILivraisonVersionView, VersionElement, VersionElementView>("ListeElementASupprimerSuiteConflit");

        static UILivraisonVersionView()
        {
            // Set maximum length for Value property 'Numero'.
            NumeroProperty.MaxLength = 6;

            // Set maximum length for Value property 'VersionBellatroMin'.
            VersionBellatroMinProperty.MaxLength = 6;

            // Set maximum length for Value property 'VersionBellatroMax'.
            VersionBellatroMaxProperty.MaxLength = 6;

            NumeroProperty.Changed += NumeroProperty_Changed;
            VersionBellatroMinProperty.Changed += VersionBellatroMinProperty_Changed;
            VersionBellatroMaxProperty.Changed += VersionBellatroMaxProperty_Changed;
            VersionParametrageView.TypeVersionProperty.Changed += TypeVersionProperty_Changed;

            UILivraisonVersionViewInstance.SetDefaultValues += UILivraisonVersionViewInstance_SetDefaultValues;
            UILivraisonVersionViewInstance.Validating += UILivraisonVersionViewInstance_Validating;
        }

        /// <summary>
        /// Indique si la version a été livrée en environnemnt client.
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.DateLivraisonClient))]
        public bool EstLivreeClient
        {
            get
            {
                return this.DefinitionVersion.DateLivraisonClient != null;
            }
        }

        /// <summary>
        /// Indique l'infobulle à afficher sur le témoin de livraison en client?
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.DateLivraisonClient))]
        public string InfoBulleLivreeClient
        {
            get
            {
                if (this.EstLivreeClient)
                {
                    return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.InfoBulleFichierGen", this.DefinitionVersion.DateLivraisonClient);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Indique si la version a été livrée en test.
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.DateLivraisonTest))]
        public bool EstLivreeTest
        {
            get
            {
                return this.DefinitionVersion.DateLivraisonTest != null;
            }
        }

        /// <summary>
        /// Indique l'infobulle à afficher sur le témoin de livraison en test.
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.DateLivraisonTest))]
        public string InfoBulleLivreeTest
        {
            get
            {
                if (this.EstLivreeTest)
                {
                    return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.InfoBulleFichierGen", this.DefinitionVersion.DateLivraisonTest);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Indique le premier millésime utilisable dans le formulaire de saisie d'une version?
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.MillesimeDeBase))]
        public Int32? PremierMillesime
        {
            get
            {
                if (this.DefinitionVersion.MillesimeDeBase == null)
                {
                    return null;
                }
                else
                {
                    return this.DefinitionVersion.MillesimeDeBase - 1;
                }
            }
        }

        /// <summary>
        /// Indique quel est le droit spécifique à la donnée pour modifier les champs de la version?
        /// </summary>
        [DependOn(nameof(IsAdding))]
        [DependOn(nameof(IsAdded))]
        public RightType DroitModificationVersion
        {
            get
            {
                if (this.IsAdding || this.IsAdded)
                {
                    return RightType.None;
                }
                else
                {
                    return RightType.None;
                }
            }
        }

        /// <summary>
        /// Indique si une version intermédiaire peut être sélectionnée pour viser une version antérieure.
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.TypeVersion))]
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.DroitSelectionVersionIntermediaire))]
        public bool EstVersionIntermediaire
        {
            get
            {
                return this.DefinitionVersion.TypeVersion == EnumTypeVersion.Intermediaire && this.DefinitionVersion.DroitSelectionVersionIntermediaire == true;
            }
        }

        /// <summary>
        /// Indique si un chargement du contenu de la version est en cours.
        /// </summary>
        [DependOn(nameof(ChargementContenuVersionEnCours))]
        [DependOn(nameof(ChargementContenuVersionnableEnCours))]
        public bool ChargementEnCours
        {
            get
            {
                return this.ChargementContenuVersionEnCours || this.ChargementContenuVersionnableEnCours;
            }
        }

        /// <summary>
        /// Indique que la version est en composition.
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.Statut))]
        public bool EstEnComposition
        {
            get
            {
                return DefinitionVersion.Statut == EnumStatutVersion.EnComposition;
            }
        }

        /// <summary>
        /// Indique que la version est au moins fermée.
        /// </summary>
        [DependOn(nameof(DefinitionVersion) + "." + nameof(VersionParametrageView.Statut))]
        public bool EstLivree
        {
            get
            {
                return this.DefinitionVersion.Statut > EnumStatutVersion.EnComposition;
            }
        }

        /// <summary>
        /// Flag pour savoir si on est en train de charger le contenu de la version.
        /// </summary>
        public bool ChargementContenuVersionEnCours
        {
            get { return this.GetValue(ChargementContenuVersionEnCoursProperty); }
            set { this.SetValue(ChargementContenuVersionEnCoursProperty, value); }
        }

        /// <summary>
        /// Flag pour savoir si on est en train de charger le contenu versionnable de la version.
        /// </summary>
        public bool ChargementContenuVersionnableEnCours
        {
            get { return this.GetValue(ChargementContenuVersionnableEnCoursProperty); }
            set { this.SetValue(ChargementContenuVersionnableEnCoursProperty, value); }
        }

        /// <summary>
        /// Dictionnaire des éléments présents dans la version précédente.
        /// </summary>
        public Dictionary<Guid, VersionElement> ListeElementDansVersionPrecedente { get; set; }

        #region Eventhandler 

        private static void UILivraisonVersionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UILivraisonVersion, UILivraisonVersionView> e)
        {
            e.NewEntity.DefinitionVersion = new VersionParametrage();
            e.NewEntity.ListeProcessusEmbarqueId = new List<Guid>();
            e.NewEntity.ListeElementASupprimerSuiteConflit = new List<VersionElement>();
        }

        private static void UILivraisonVersionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UILivraisonVersion, UILivraisonVersionView> e)
        {
            UILivraisonVersion version = e.EntityView.UpdatingEntity;
            UILivraisonVersionView versionView = e.EntityView;

            if (string.IsNullOrWhiteSpace(e.EntityView.Numero))
            {
                e.BusinessResult.AddError(() => version.Numero, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (!versionView.DefinitionVersion.NumeroMajeur.HasValue || !versionView.DefinitionVersion.NumeroIntermediaire.HasValue || !versionView.DefinitionVersion.NumeroRevision.HasValue)
            {
                e.BusinessResult.AddError(() => version.Numero, BusinessErrorKindsApplicationParametree.CoherenceNumerotation, BusinessErrorResApplicationParametree.VersionParametrage.CoherenceNumerotation);
            }

            if (!string.IsNullOrWhiteSpace(versionView.VersionBellatroMin)
                && !string.IsNullOrWhiteSpace(versionView.VersionBellatroMax)
                && VersionParametrageRules.ObtenirVersionBinaireMax(version.DefinitionVersion) < VersionParametrageRules.ObtenirVersionBinaireMin(version.DefinitionVersion))
            {
                e.BusinessResult.AddError(() => versionView.VersionBellatroMin, BusinessErrorKindsApplicationParametree.CoherenceNumerotation, BusinessErrorResApplicationParametree.VersionParametrage.CoherenceVersionBellatro);
                e.BusinessResult.AddError(() => versionView.VersionBellatroMax, BusinessErrorKindsApplicationParametree.CoherenceNumerotation, BusinessErrorResApplicationParametree.VersionParametrage.CoherenceVersionBellatro);
            }
        }

        private static void NumeroProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UILivraisonVersion, UILivraisonVersionView, string> e)
        {
            // Décompose le numéro saisi en numéros majeur, intermédiaire et de révision.
            TransformerNumeroVersion(e.CurrentValue, e.EntityView, VersionParametrageView.NumeroMajeurProperty, VersionParametrageView.NumeroIntermediaireProperty, VersionParametrageView.NumeroRevisionProperty);
        }

        private static void VersionBellatroMaxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UILivraisonVersion, UILivraisonVersionView, string> e)
        {
            TransformerNumeroVersion(e.CurrentValue, e.EntityView, VersionParametrageView.BinaireMaxMajeurProperty, VersionParametrageView.BinaireMaxIntermediaireProperty, VersionParametrageView.BinaireMaxRevisionProperty);
        }

        private static void VersionBellatroMinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UILivraisonVersion, UILivraisonVersionView, string> e)
        {
            TransformerNumeroVersion(e.CurrentValue, e.EntityView, VersionParametrageView.BinaireMinMajeurProperty, VersionParametrageView.BinaireMinIntermediaireProperty, VersionParametrageView.BinaireMinRevisionProperty);
        }

        private static void TypeVersionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<VersionParametrage, VersionParametrageView, EnumTypeVersion?> e)
        {
            if (e.CurrentValue == EnumTypeVersion.Majeure)
            {
                e.EntityView.VersionMajeurId = null;
            }
        }

        #endregion

        #region Methodes privees statiques

        /// <summary>
        /// Utilitaire pour transformer le numéro de version fournit par l'utilisateur en numéro exploitable par les objets table.
        /// </summary>
        /// <param name="numeroSaisi">numero saisie</param>
        /// <param name="versionUI">version UI</param>
        /// <param name="proprieteNumeroMajeur">proprietes numero majeur</param>
        /// <param name="proprieteNumeroIntermediaire">proprietes numero intermediaire</param>
        /// <param name="proprieteNumeroRevision">proprietes numero révision</param>
        private static void TransformerNumeroVersion(string numeroSaisi, UILivraisonVersionView versionUI, EntityValueProperty<VersionParametrage, VersionParametrageView, int?> proprieteNumeroMajeur, EntityValueProperty<VersionParametrage, VersionParametrageView, int?> proprieteNumeroIntermediaire, EntityValueProperty<VersionParametrage, VersionParametrageView, int?> proprieteNumeroRevision)
        {
            int valeur;

            string[] partiesNumero = (numeroSaisi ?? string.Empty).Split('.');

            if (partiesNumero.Length > 0 && int.TryParse(partiesNumero.ElementAt(0), out valeur))
            {
                versionUI.DefinitionVersion.SetValueWithoutEdit(proprieteNumeroMajeur, valeur);
            }
            else
            {
                versionUI.DefinitionVersion.SetValueWithoutEdit(proprieteNumeroMajeur, null);
            }

            if (partiesNumero.Length > 1 && int.TryParse(partiesNumero.ElementAt(1), out valeur))
            {
                versionUI.DefinitionVersion.SetValueWithoutEdit(proprieteNumeroIntermediaire, valeur);
            }
            else
            {
                versionUI.DefinitionVersion.SetValueWithoutEdit(proprieteNumeroIntermediaire, null);
            }

            if (partiesNumero.Length > 2 && int.TryParse(partiesNumero.ElementAt(2), out valeur))
            {
                versionUI.DefinitionVersion.SetValueWithoutEdit(proprieteNumeroRevision, valeur);
            }
            else
            {
                versionUI.DefinitionVersion.SetValueWithoutEdit(proprieteNumeroRevision, null);
            }
        }
        #endregion

        #region Proprietes generees

        /// <summary>
        /// Littéral identifiant pour la version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        {
            get { return this.GetValue(NumeroProperty); }
            set { this.SetValue(NumeroProperty, value); }
        }

        /// <summary>
        /// Version binaire d'BELLATRO minimum pour installer cette version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VersionBellatroMin
        {
            get { return this.GetValue(VersionBellatroMinProperty); }
            set { this.SetValue(VersionBellatroMinProperty, value); }
        }

        /// <summary>
        /// Version binaire d'BELLATRO maximum pour installer cette version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VersionBellatroMax
        {
            get { return this.GetValue(VersionBellatroMaxProperty); }
            set { this.SetValue(VersionBellatroMaxProperty, value); }
        }

        /// <summary>
        /// Définition de la version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionParametrageView DefinitionVersion
        {
            get { return this.GetValue(DefinitionVersionProperty); }
        }

        /// <summary>
        /// Contenu de la version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionElementView> ListeContenuVersion
        {
            get { return this.GetValue(ListeContenuVersionProperty); }
        }

        /// <summary>
        /// Contenu versionnable de la version.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionElementView> ListeContenuVersionVersionnable
        {
            get { return this.GetValue(ListeContenuVersionVersionnableProperty); }
        }

        /// <summary>
        /// Liste des processus concernés.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ProcessusConcerneView> ListeProcessusConcerne
        {
            get { return this.GetValue(ListeProcessusConcerneProperty); }
        }

        /// <summary>
        /// Liste des IDs des processus concernés pour l'embarquement.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Guid> ListeProcessusEmbarqueId
        {
            get { return this.GetValue(ListeProcessusEmbarqueIdProperty); }
            set { this.SetValue(ListeProcessusEmbarqueIdProperty, value); }
        }

        /// <summary>
        /// Liste des éléments de la version précédente qui doivent être supprimés suite à conflit.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionElementView> ListeElementASupprimerSuiteConflit
        {
            get { return this.GetValue(ListeElementASupprimerSuiteConflitProperty); }
        }

        #endregion
    }
}
