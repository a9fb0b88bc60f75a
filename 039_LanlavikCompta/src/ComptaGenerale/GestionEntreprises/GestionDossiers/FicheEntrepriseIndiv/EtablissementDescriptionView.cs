namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Data;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using System.CodeDom.Compiler;

    /// <summary>
    ///<para>La Vue permet de travailler
    /// avec l'EtablissementDescription.</para>
    ///</summary>
    public class EtablissementDescriptionView : EntityViewBase<Lanlavik.CFGIP.General.Tiers.EtablissementDescription>
    {
        /// <summary> 
        /// Donne l'instance de cette vue. 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView> EtablissementDescriptionViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView>();
        /// <summary>
        /// Identifie la propriété CodeNafId de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String> CodeNafIdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String>("CodeNafId");
        /// <summary>
        /// Identifie la propriété Adresse de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView> AdresseProperty = new EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView>("Adresse");
        /// <summary>
        /// Identifie la propriété CodeCPF de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String> CodeCPFProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String>("CodeCPF");
        /// <summary>
        /// Identifie la propriété Denomination de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String> DenominationProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String>("Denomination");
        /// <summary>
        /// Identifie la propriété NomCommercial de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String> NomCommercialProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String>("NomCommercial");
        /// <summary>
        /// Identifie la propriété LibelleActivite de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String> LibelleActiviteProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String>("LibelleActivite");
        /// <summary>
        /// Identifie la propriété AssujettiTaxeApprentissage de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?> AssujettiTaxeApprentissageProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?>("AssujettiTaxeApprentissage");
        /// <summary>
        /// Identifie la propriété AssujettiTaxeFormation de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?> AssujettiTaxeFormationProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?>("AssujettiTaxeFormation");
        /// <summary>
        /// Identifie la propriété AssujettiTva de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?> AssujettiTvaProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?>("AssujettiTva");
        /// <summary>
        /// Identifie la propriété PourcentageAssujettiTva de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Decimal?> PourcentageAssujettiTvaProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Decimal?>("PourcentageAssujettiTva");
        /// <summary>
        /// Identifie la propriété Commentaire de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String> CommentaireProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.String>("Commentaire");
        /// <summary>
        /// Identifie la propriété IdentiqueEntreprise de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?> IdentiqueEntrepriseProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Boolean?>("IdentiqueEntreprise");
        /// <summary>
        /// Identifie la propriété ADate de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.DateTime?> ADateProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.DateTime?>("ADate");
        /// <summary>
        /// Identifie la propriété TypeAdresseCorrespondance de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance?> TypeAdresseCorrespondanceProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance?>("TypeAdresseCorrespondance");
        /// <summary>
        /// Identifie la propriété AssocieAdresseCorrespondanceTiersId de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Guid?> AssocieAdresseCorrespondanceTiersIdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, System.Guid?>("AssocieAdresseCorrespondanceTiersId");
        /// <summary>
        /// Identifie la propriété AdresseCorrespondance de l'entité EtablissementDescription.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView> AdresseCorrespondanceProperty = new EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EtablissementDescription, EtablissementDescriptionView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView>("AdresseCorrespondance");

        /// <summary>
        /// Gets or sets the CodeNafId property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeNafId
        {
            get
            {
                return GetValue(CodeNafIdProperty);
            }
            set
            {
                SetValue(CodeNafIdProperty, value);
            }
        }

        /// <summary>
        /// Gets the Adresse property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView Adresse
        {
            get
            {
                return GetValue(AdresseProperty);
            }
        }

        /// <summary>
        /// Gets or sets the CodeCPF property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeCPF
        {
            get
            {
                return GetValue(CodeCPFProperty);
            }
            set
            {
                SetValue(CodeCPFProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Denomination property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Denomination
        {
            get
            {
                return GetValue(DenominationProperty);
            }
            set
            {
                SetValue(DenominationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the NomCommercial property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String NomCommercial
        {
            get
            {
                return GetValue(NomCommercialProperty);
            }
            set
            {
                SetValue(NomCommercialProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the LibelleActivite property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibelleActivite
        {
            get
            {
                return GetValue(LibelleActiviteProperty);
            }
            set
            {
                SetValue(LibelleActiviteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the AssujettiTaxeApprentissage property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? AssujettiTaxeApprentissage
        {
            get
            {
                return GetValue(AssujettiTaxeApprentissageProperty);
            }
            set
            {
                SetValue(AssujettiTaxeApprentissageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the AssujettiTaxeFormation property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? AssujettiTaxeFormation
        {
            get
            {
                return GetValue(AssujettiTaxeFormationProperty);
            }
            set
            {
                SetValue(AssujettiTaxeFormationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the AssujettiTva property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? AssujettiTva
        {
            get
            {
                return GetValue(AssujettiTvaProperty);
            }
            set
            {
                SetValue(AssujettiTvaProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the PourcentageAssujettiTva property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Decimal? PourcentageAssujettiTva
        {
            get
            {
                return GetValue(PourcentageAssujettiTvaProperty);
            }
            set
            {
                SetValue(PourcentageAssujettiTvaProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Commentaire property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Commentaire
        {
            get
            {
                return GetValue(CommentaireProperty);
            }
            set
            {
                SetValue(CommentaireProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IdentiqueEntreprise property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? IdentiqueEntreprise
        {
            get
            {
                return GetValue(IdentiqueEntrepriseProperty);
            }
            set
            {
                SetValue(IdentiqueEntrepriseProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ADate property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? ADate
        {
            get
            {
                return GetValue(ADateProperty);
            }
            set
            {
                SetValue(ADateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TypeAdresseCorrespondance property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeAdresseCorrespondance? TypeAdresseCorrespondance
        {
            get
            {
                return GetValue(TypeAdresseCorrespondanceProperty);
            }
            set
            {
                SetValue(TypeAdresseCorrespondanceProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the AssocieAdresseCorrespondanceTiersId property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? AssocieAdresseCorrespondanceTiersId
        {
            get
            {
                return GetValue(AssocieAdresseCorrespondanceTiersIdProperty);
            }
            set
            {
                SetValue(AssocieAdresseCorrespondanceTiersIdProperty, value);
            }
        }

        /// <summary>
        /// Gets the AdresseCorrespondance property value of the EtablissementDescription entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AdresseView AdresseCorrespondance
        {
            get
            {
                return GetValue(AdresseCorrespondanceProperty);
            }
        }

        /// <summary> 
        /// Crée une nouvelle instance de EtablissementDescriptionView. 
        /// </summary>
        public EtablissementDescriptionView()
            : base()
        {
        }
    }
}
