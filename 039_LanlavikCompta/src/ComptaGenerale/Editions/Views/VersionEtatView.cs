namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    
    /// <summary>
    /// A class that represents a view of
    ///  the entity "Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.VersionEtat".
    /// </summary>
    public class VersionEtatView : GeVersionBaseView<VersionEtat>
    {
        #pragma warning disable 169

        /// <summary>
        /// An instance property that relates an instance of VersionEtatView
        ///  with an entity of the type VersionEtat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionEtat, VersionEtatView> VersionEtatViewInstance;
        
        /// <summary>
        /// The description of the property ListeDroitModule.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<VersionEtat, VersionEtatView, string> ListeDroitModuleProperty;
        
        /// <summary>
        /// The description of the property EstActif.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstActifProperty;
        
        /// <summary>
        /// The description of the property EstExtraComptable.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstExtraComptableProperty;
        
        /// <summary>
        /// The description of the property EstFichierExcelModifiable.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstFichierExcelModifiableProperty;
        
        /// <summary>
        /// The description of the property EstMultidestinataires.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstMultidestinatairesProperty;
        
        /// <summary>
        /// The description of the property EstNecessiteVisa.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstNecessiteVisaProperty;
        
        /// <summary>
        /// The description of the property EstUtilisableCollaboratif.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstUtilisableCollaboratifProperty;
        
        /// <summary>
        /// The description of the property EstUtilisableCompta.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstUtilisableComptaProperty;
        
        /// <summary>
        /// The description of the property EstUtilisationLibellesParticuliers.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>> EstUtilisationLibellesParticuliersProperty;
        
        /// <summary>
        /// The description of the property FichierAide.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> FichierAideProperty;
        
        /// <summary>
        /// The description of the property FichierExcel.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> FichierExcelProperty;
        
        /// <summary>
        /// The description of the property Image1.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> Image1Property;
        
        /// <summary>
        /// The description of the property Image2.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> Image2Property;
        
        /// <summary>
        /// The description of the property LibelleSommaire.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> LibelleSommaireProperty;
        
        /// <summary>
        /// The description of the property Millesime.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> MillesimeProperty;
        
        /// <summary>
        /// The description of the property NbAnnees.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<int>> NbAnneesProperty;
        
        /// <summary>
        /// The description of the property RepertoirePdfGed.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> RepertoirePdfGedProperty;
        
        /// <summary>
        /// The description of the property FichierPdfGed.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, string> FichierPdfGedProperty;
        
        /// <summary>
        /// The description of the property CopiePdf.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, ModeGeneration> CopiePdfProperty;
        
        /// <summary>
        /// The description of the property ClasseEdition.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, ClasseEcritureEtat> ClasseEditionProperty;
        
        /// <summary>
        /// The description of the property QualiteImpressionDefaut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, QualiteImpression> QualiteImpressionDefautProperty;
        
        /// <summary>
        /// The description of the property ModeGenerationAtelier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionEtat, VersionEtatView, ModeGeneration> ModeGenerationAtelierProperty;
        
        /// <summary>
        /// The description of the property FormeHautDoc.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionEtat, VersionEtatView, IdentifiantForme, IdentifiantFormeView> FormeHautDocProperty;
        
        /// <summary>
        /// The description of the property FormeBasDoc.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionEtat, VersionEtatView, IdentifiantForme, IdentifiantFormeView> FormeBasDocProperty;
        
        /// <summary>
        /// The description of the property ListeEtatForme.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<VersionEtat, VersionEtatView, EtatForme, EtatFormeView> ListeEtatFormeProperty;
        
        /// <summary>
        /// The description of the property ListeConditionVisibilite.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<VersionEtat, VersionEtatView, FilterElement, FilterElementView> ListeConditionVisibiliteProperty;
        
        #pragma warning restore 169
        
        /// <summary>
        /// Initializes static members of the <see cref="VersionEtatView" /> class.
        /// </summary>
        static VersionEtatView()
        {
            VersionEtatViewInstance = new EntityInstanceProperty<VersionEtat, VersionEtatView>();
            ListeDroitModuleProperty = new EntityListPrimitiveProperty<VersionEtat, VersionEtatView, string>("ListeDroitModule");
            EstActifProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstActif");
            EstExtraComptableProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstExtraComptable");
            EstFichierExcelModifiableProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstFichierExcelModifiable");
            EstMultidestinatairesProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstMultidestinataires");
            EstNecessiteVisaProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstNecessiteVisa");
            EstUtilisableCollaboratifProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstUtilisableCollaboratif");
            EstUtilisableComptaProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstUtilisableCompta");
            EstUtilisationLibellesParticuliersProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<bool>>("EstUtilisationLibellesParticuliers");
            FichierAideProperty = new EntityValueProperty<VersionEtat, VersionEtatView, string>("FichierAide");
            FichierExcelProperty = new EntityValueProperty<VersionEtat, VersionEtatView, string>("FichierExcel");
            Image1Property = new EntityValueProperty<VersionEtat, VersionEtatView, string>("Image1");
            Image2Property = new EntityValueProperty<VersionEtat, VersionEtatView, string>("Image2");
            LibelleSommaireProperty = new EntityValueProperty<VersionEtat, VersionEtatView, string>("LibelleSommaire");
            MillesimeProperty = new EntityValueProperty<VersionEtat, VersionEtatView, string>("Millesime");
            NbAnneesProperty = new EntityValueProperty<VersionEtat, VersionEtatView, System.Nullable<int>>("NbAnnees");
            RepertoirePdfGedProperty = new EntityValueProperty<VersionEtat, VersionEtatView, string>("RepertoirePdfGed");
            FichierPdfGedProperty = new EntityValueProperty<VersionEtat, VersionEtatView, string>("FichierPdfGed");
            CopiePdfProperty = new EntityValueProperty<VersionEtat, VersionEtatView, ModeGeneration>("CopiePdf");
            ClasseEditionProperty = new EntityValueProperty<VersionEtat, VersionEtatView, ClasseEcritureEtat>("ClasseEdition");
            QualiteImpressionDefautProperty = new EntityValueProperty<VersionEtat, VersionEtatView, QualiteImpression>("QualiteImpressionDefaut");
            ModeGenerationAtelierProperty = new EntityValueProperty<VersionEtat, VersionEtatView, ModeGeneration>("ModeGenerationAtelier");
            FormeHautDocProperty = new EntityReferenceProperty<VersionEtat, VersionEtatView, IdentifiantForme, IdentifiantFormeView>("FormeHautDoc");
            FormeBasDocProperty = new EntityReferenceProperty<VersionEtat, VersionEtatView, IdentifiantForme, IdentifiantFormeView>("FormeBasDoc");
            ListeEtatFormeProperty = new EntityListProperty<VersionEtat, VersionEtatView, EtatForme, EtatFormeView>("ListeEtatForme");
            ListeConditionVisibiliteProperty = new EntityListProperty<VersionEtat, VersionEtatView, FilterElement, FilterElementView>("ListeConditionVisibilite");
        }
        
        /// <summary>
        /// A property that relates to the entity's property "ListeDroitModule".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeDroitModule
        {
            get
            {
                return this.GetValue<IList<string>>(ListeDroitModuleProperty);
            }

            set
            {
                this.SetValue<IList<string>>(ListeDroitModuleProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstActif".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActif
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstExtraComptable".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstExtraComptable
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstExtraComptableProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstExtraComptableProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstFichierExcelModifiable".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstFichierExcelModifiable
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstFichierExcelModifiableProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstFichierExcelModifiableProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstMultidestinataires".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstMultidestinataires
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstMultidestinatairesProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstMultidestinatairesProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstNecessiteVisa".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstNecessiteVisa
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstNecessiteVisaProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstNecessiteVisaProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstUtilisableCollaboratif".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstUtilisableCollaboratif
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstUtilisableCollaboratifProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstUtilisableCollaboratifProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstUtilisableCompta".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstUtilisableCompta
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstUtilisableComptaProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstUtilisableComptaProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "EstUtilisationLibellesParticuliers".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstUtilisationLibellesParticuliers
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstUtilisationLibellesParticuliersProperty);
            }

            set
            {
                this.SetValue<System.Nullable<bool>>(EstUtilisationLibellesParticuliersProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "FichierAide".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FichierAide
        {
            get
            {
                return this.GetValue<string>(FichierAideProperty);
            }

            set
            {
                this.SetValue<string>(FichierAideProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "FichierExcel".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FichierExcel
        {
            get
            {
                return this.GetValue<string>(FichierExcelProperty);
            }

            set
            {
                this.SetValue<string>(FichierExcelProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "Image1".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image1
        {
            get
            {
                return this.GetValue<string>(Image1Property);
            }

            set
            {
                this.SetValue<string>(Image1Property, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "Image2".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image2
        {
            get
            {
                return this.GetValue<string>(Image2Property);
            }

            set
            {
                this.SetValue<string>(Image2Property, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "LibelleSommaire".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleSommaire
        {
            get
            {
                return this.GetValue<string>(LibelleSommaireProperty);
            }

            set
            {
                this.SetValue<string>(LibelleSommaireProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "Millesime".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Millesime
        {
            get
            {
                return this.GetValue<string>(MillesimeProperty);
            }

            set
            {
                this.SetValue<string>(MillesimeProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "NbAnnees".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbAnnees
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(NbAnneesProperty);
            }

            set
            {
                this.SetValue<System.Nullable<int>>(NbAnneesProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "RepertoirePdfGed".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RepertoirePdfGed
        {
            get
            {
                return this.GetValue<string>(RepertoirePdfGedProperty);
            }

            set
            {
                this.SetValue<string>(RepertoirePdfGedProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "FichierPdfGed".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FichierPdfGed
        {
            get
            {
                return this.GetValue<string>(FichierPdfGedProperty);
            }

            set
            {
                this.SetValue<string>(FichierPdfGedProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "CopiePdf".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeGeneration CopiePdf
        {
            get
            {
                return this.GetValue<ModeGeneration>(CopiePdfProperty);
            }

            set
            {
                this.SetValue<ModeGeneration>(CopiePdfProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "ClasseEdition".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ClasseEcritureEtat ClasseEdition
        {
            get
            {
                return this.GetValue<ClasseEcritureEtat>(ClasseEditionProperty);
            }

            set
            {
                this.SetValue<ClasseEcritureEtat>(ClasseEditionProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "QualiteImpressionDefaut".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public QualiteImpression QualiteImpressionDefaut
        {
            get
            {
                return this.GetValue<QualiteImpression>(QualiteImpressionDefautProperty);
            }

            set
            {
                this.SetValue<QualiteImpression>(QualiteImpressionDefautProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "ModeGenerationAtelier".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeGeneration ModeGenerationAtelier
        {
            get
            {
                return this.GetValue<ModeGeneration>(ModeGenerationAtelierProperty);
            }

            set
            {
                this.SetValue<ModeGeneration>(ModeGenerationAtelierProperty, value);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "FormeHautDoc".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IdentifiantFormeView FormeHautDoc
        {
            get
            {
                return this.GetValue<IdentifiantFormeView>(FormeHautDocProperty);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "FormeBasDoc".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IdentifiantFormeView FormeBasDoc
        {
            get
            {
                return this.GetValue<IdentifiantFormeView>(FormeBasDocProperty);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "ListeEtatForme".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<EtatFormeView> ListeEtatForme
        {
            get
            {
                return this.GetValue<ListView<EtatFormeView>>(ListeEtatFormeProperty);
            }
        }
        
        /// <summary>
        /// A property that relates to the entity's property "ListeConditionVisibilite".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> ListeConditionVisibilite
        {
            get
            {
                return this.GetValue<ListView<FilterElementView>>(ListeConditionVisibiliteProperty);
            }
        }
    }
}
