using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation
{
    /// <summary>
    /// Vue correspondance d'harmonisation
    /// </summary>
    /// <typeparam name="T">Type de correspondance d'harmonisation</typeparam>
    public class CorrespondanceHarmoView<T> : EntityViewBase<T>
        where T : CorrespondanceHarmo
    {
        /// <summary>
        /// .
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "Generated code")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, CorrespondanceHarmoView<T>> CorrespondanceHarmoViewInstance = new EntityInstanceProperty<T, CorrespondanceHarmoView<T>>();

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityValueProperty<T, CorrespondanceHarmoView<T>, string> AncienCodeProperty = new EntityValueProperty<T, CorrespondanceHarmoView<T>, string>("AncienCode");
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public string AncienCode
        {
            get
            {
                return this.GetValue<string>(AncienCodeProperty);
            }
            
            set
            {
                this.SetValue<string>(AncienCodeProperty, value);
            }
        }
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityValueProperty<T, CorrespondanceHarmoView<T>, string> NouveauCodeProperty = new EntityValueProperty<T, CorrespondanceHarmoView<T>, string>("NouveauCode");
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public string NouveauCode
        {
            get
            {
                return this.GetValue<string>(NouveauCodeProperty);
            }
            
            set
            {
                this.SetValue<string>(NouveauCodeProperty, value);
            }
        }
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityValueProperty<T, CorrespondanceHarmoView<T>, System.Nullable<bool>> EstSupprimerAncienCodeProperty = new EntityValueProperty<T, CorrespondanceHarmoView<T>, System.Nullable<bool>>("EstSupprimerAncienCode");
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public System.Nullable<bool> EstSupprimerAncienCode
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstSupprimerAncienCodeProperty);
            }
            
            set
            {
                this.SetValue<System.Nullable<bool>>(EstSupprimerAncienCodeProperty, value);
            }
        }
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityValueProperty<T, CorrespondanceHarmoView<T>, System.Nullable<int>> OrdreProperty = new EntityValueProperty<T, CorrespondanceHarmoView<T>, System.Nullable<int>>("Ordre");
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public System.Nullable<int> Ordre
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(OrdreProperty);
            }
            
            set
            {
                this.SetValue<System.Nullable<int>>(OrdreProperty, value);
            }
        }
        #pragma warning restore 1591

        #region ListeExerciceTraitesProperty

        /// <summary>
        /// .
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "Generated code")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityListPrimitiveProperty<T, CorrespondanceHarmoView<T>, Guid> ListeExerciceTraitesProperty = new EntityListPrimitiveProperty<T, CorrespondanceHarmoView<T>, Guid>("ListeExerciceTraites");
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public System.Collections.Generic.IList<System.Guid> ListeExerciceTraites
        {
            get
            {
                return this.GetValue<System.Collections.Generic.IList<System.Guid>>(ListeExerciceTraitesProperty);
            }
            
            set
            {
                this.SetValue<System.Collections.Generic.IList<System.Guid>>(ListeExerciceTraitesProperty, value);
            }
        }
        #pragma warning restore 1591

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public CorrespondanceHarmoView()
        {
            NouveauCodeProperty.Changing += NouveauCodeProperty_Changing;
        }
        /// <summary>
        /// Changement valeur Code
        /// </summary>
        /// <param name="sender">Objet source.</param>
        /// <param name="e">Descripteur de données.</param>
        private void NouveauCodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<T, CorrespondanceHarmoView<T>, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.ProposedValue))
            {
                // Vérifier l'égalité avec l'ancien code
                e.BusinessResult.Merge(ScenarioHarmonisationRules.VerifierEgaliteCodes(
                                                    () => AncienCode,
                                                    e.EntityView.AncienCode,
                                                    e.ProposedValue));

            }
        }
    }

    /// <summary>
    /// Vue correspondance d'harmonisation pour les journaux
    /// </summary>
    public class CorrespondanceJournauxView : CorrespondanceHarmoView<CorrespondanceJournaux>
    {
        #region CorrespondanceJournauxViewInstance
        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityInstanceProperty<CorrespondanceJournaux, CorrespondanceJournauxView> CorrespondanceJournauxViewInstance = new EntityInstanceProperty<CorrespondanceJournaux, CorrespondanceJournauxView>();
        #pragma warning restore 1591
        #endregion

        #region EstRepriseLibelleProperty
        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityValueProperty<CorrespondanceJournaux, CorrespondanceJournauxView, System.Nullable<bool>> EstRepriseLibelleProperty = new EntityValueProperty<CorrespondanceJournaux, CorrespondanceJournauxView, System.Nullable<bool>>("EstRepriseLibelle");
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public System.Nullable<bool> EstRepriseLibelle
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstRepriseLibelleProperty);
            }
            
            set
            {
                this.SetValue<System.Nullable<bool>>(EstRepriseLibelleProperty, value);
            }
        }
        #pragma warning restore 1591

        #endregion

        #region EstRepriseCompteContrepartieProperty
        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityValueProperty<CorrespondanceJournaux, CorrespondanceJournauxView, System.Nullable<bool>> EstRepriseCompteContrepartieProperty = new EntityValueProperty<CorrespondanceJournaux, CorrespondanceJournauxView, System.Nullable<bool>>("EstRepriseCompteContrepartie");
        #pragma warning restore 1591

        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public System.Nullable<bool> EstRepriseCompteContrepartie
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstRepriseCompteContrepartieProperty);
            }
            
            set
            {
                this.SetValue<System.Nullable<bool>>(EstRepriseCompteContrepartieProperty, value);
            }
        }
        #pragma warning restore 1591

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        static CorrespondanceJournauxView()
        {
            // InitialisationDesProprietés
            AncienCodeProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            AncienCodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;

            NouveauCodeProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            NouveauCodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;

        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public CorrespondanceJournauxView()
        {
            CorrespondanceJournauxViewInstance.SetDefaultValues += CorrespondanceJournauxViewInstance_SetDefaultValues;
            CorrespondanceJournauxViewInstance.Validating += CorrespondanceJournauxViewInstance_Validating;
        }

        /// <summary>
        /// Evenement d'initialisation des propriétés de la vue.
        /// </summary>
        /// <param name="sender">Objet source.</param>
        /// <param name="e">Descripteur de données.</param>
        private void CorrespondanceJournauxViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceJournaux, CorrespondanceJournauxView> e)
        {
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceJournaux(e.NewEntity);
            e.IsRecordable = false; 
        }

        /// <summary>
        /// Evenement de validation des entités.
        /// </summary>
        /// <param name="sender">Objet source.</param>
        /// <param name="e">Descripteur de données.</param>
        private void CorrespondanceJournauxViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CorrespondanceJournaux, CorrespondanceJournauxView> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceJournal(e.EntityView.UpdatingEntity));
        }
    }

    /// <summary>
    /// Vue correspondance d'harmonisation pour les quantites
    /// </summary>
    public class CorrespondanceQuantitesView : CorrespondanceHarmoView<CorrespondanceQuantites>
    {
        #region CorrespondanceQuantitesViewInstance
        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityInstanceProperty<CorrespondanceQuantites, CorrespondanceQuantitesView> CorrespondanceQuantitesViewInstance = new EntityInstanceProperty<CorrespondanceQuantites, CorrespondanceQuantitesView>();
        #pragma warning restore 1591
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        static CorrespondanceQuantitesView()
        {
            // Initialisation des propriétés de CorrespondanceHarmoView liés à CorrespondanceQuantites

            AncienCodeProperty.MaxLength = QuantiteRules.CodeLongueurMaximale;
            AncienCodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;

            NouveauCodeProperty.MaxLength = QuantiteRules.CodeLongueurMaximale;
            NouveauCodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public CorrespondanceQuantitesView()
        {
            CorrespondanceQuantitesViewInstance.Validating += CorrespondanceQuantitesViewInstance_Validating;
        }

        /// <summary>
        /// Evènement de validation des entités de vue.
        /// </summary>
        /// <param name="sender">Objet source.</param>
        /// <param name="e">Descripteur de données.</param>
        private void CorrespondanceQuantitesViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CorrespondanceQuantites, CorrespondanceQuantitesView> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceQuantite(e.EntityView.UpdatingEntity));
        }
    }

    /// <summary>
    /// Vue correspondance d'harmonisation pour les TVA
    /// </summary>
    public class CorrespondanceTVAView : CorrespondanceHarmoView<CorrespondanceTVA>
    {
        #region CorrespondanceTVAViewInstance
        /// <summary>
        /// .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable 1591
        public static readonly EntityInstanceProperty<CorrespondanceTVA, CorrespondanceTVAView> CorrespondanceTVAViewInstance = new EntityInstanceProperty<CorrespondanceTVA, CorrespondanceTVAView>();
        #pragma warning restore 1591
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        static CorrespondanceTVAView()
        {
            // Initialisation des propriétés de CorrespondanceHarmoView liés à CorrespondanceTVA
            AncienCodeProperty.MaxLength = TVARules.CodeLongueurMaximale;
            AncienCodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;

            NouveauCodeProperty.MaxLength = TVARules.CodeLongueurMaximale;
            NouveauCodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public CorrespondanceTVAView()
        {
            CorrespondanceTVAViewInstance.Validating += CorrespondanceTVAViewInstance_Validating;
        }

        /// <summary>
        /// Evènement de validation des entités de vue.
        /// </summary>
        /// <param name="sender">Objet source.</param>
        /// <param name="e">Descripteur de données.</param>
        private void CorrespondanceTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CorrespondanceTVA, CorrespondanceTVAView> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceTVA(e.EntityView.UpdatingEntity));
        }
    }
}
