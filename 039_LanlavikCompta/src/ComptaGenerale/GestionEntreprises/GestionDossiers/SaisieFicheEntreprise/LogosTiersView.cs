namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using Lanlavik.CFGIP.General;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Media.Imaging;

    public class LogosTiersView : EntityViewBase<LogosTiers>
    {
        public static readonly ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage> VisuelEntrepriseViewProperty = new ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage>("VisuelEntrepriseView");
        public static readonly ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage> LogoViewProperty = new ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage>("LogoView");
        public static readonly ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage> FiligraneViewProperty = new ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage>("FiligraneView");
        public static readonly ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage> Image1ViewProperty = new ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage>("Image1View");
        public static readonly ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage> Image2ViewProperty = new ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage>("Image2View");
        public static readonly ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage> Image3ViewProperty = new ViewBase<LogosTiers>.ViewValueProperty<LogosTiersView, BitmapImage>("Image3View");

        /// <summary>
        ///  Transforme l'objet <c>LogosTiersView</c> en <c>LogosTiers</c>  à partir de sa clé.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LogosTiers, LogosTiersView> LogosTiersViewInstance = new EntityInstanceProperty<LogosTiers, LogosTiersView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>> IdLogoProperty = new EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>>("IdLogo");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, byte[]> LogoProperty = new EntityValueProperty<LogosTiers, LogosTiersView, byte[]>("Logo");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>> IdVisuelEntrepriseProperty = new EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>>("IdVisuelEntreprise");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, byte[]> VisuelEntrepriseProperty = new EntityValueProperty<LogosTiers, LogosTiersView, byte[]>("VisuelEntreprise");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>> IdFiligraneProperty = new EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>>("IdFiligrane");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, byte[]> FiligraneProperty = new EntityValueProperty<LogosTiers, LogosTiersView, byte[]>("Filigrane");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>> IdImage1Property = new EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>>("IdImage1");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, byte[]> Image1Property = new EntityValueProperty<LogosTiers, LogosTiersView, byte[]>("Image1");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>> IdImage2Property = new EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>>("IdImage2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, byte[]> Image2Property = new EntityValueProperty<LogosTiers, LogosTiersView, byte[]>("Image2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>> IdImage3Property = new EntityValueProperty<LogosTiers, LogosTiersView, System.Nullable<System.Guid>>("IdImage3");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LogosTiers, LogosTiersView, byte[]> Image3Property = new EntityValueProperty<LogosTiers, LogosTiersView, byte[]>("Image3");

        /// <summary>
        ///Agit en fonction de la valeur de <see cref="VisuelEntrepriseExiste"/>
        /// </summary>
        [DependOn("VisuelEntrepriseExiste")]
        public RightType VisibiliteBoutonVisuelEntrepriseRightType
        {
            get => RightTypeHelper.VisibilityToRightType(!VisuelEntrepriseExiste);
        }

        /// <summary>
        /// Indique si le Visuel existe pour savoir si le bouton doit être grisé ou non.
        /// </summary>
        [DependOn("IdVisuelEntreprise")]
        public bool VisuelEntrepriseExiste
        {
            get => GuidHelper.IsNullOrEmpty(IdVisuelEntreprise) == false;
        }

        public BitmapImage VisuelEntrepriseView
        {
            get => this.GetValue(VisuelEntrepriseViewProperty);
            set => this.SetValue(VisuelEntrepriseViewProperty, value);
        }

        /// <summary>
        ///Agit en fonction de la valeur de <see cref="LogoExiste"/>
        /// </summary>
        [DependOn("LogoExiste")]
        public RightType VisibiliteBoutonLogoRightType
        {
            get => RightTypeHelper.VisibilityToRightType(!LogoExiste);
        }

        /// <summary>
        /// Indique si le logo existe pour savoir si le bouton doit être grisé ou non.
        /// </summary>
        [DependOn("IdLogo")]
        public bool LogoExiste
        {
            get => GuidHelper.IsNullOrEmpty(IdLogo) == false;
        }

        public BitmapImage LogoView
        {
            get => this.GetValue(LogoViewProperty);
            set => this.SetValue(LogoViewProperty, value);
        }

        /// <summary>
        ///Agit en fonction de la valeur de <see cref="FiligraneExiste"/>
        /// </summary>
        [DependOn("FiligraneExiste")]
        public RightType VisibiliteBoutonFiligraneRightType
        {
            get => RightTypeHelper.VisibilityToRightType(!FiligraneExiste);
        }

        /// <summary>
        /// Indique si le filigrane existe pour savoir si le bouton doit être grisé ou non.
        /// </summary>
        [DependOn("IdFiligrane")]
        public bool FiligraneExiste
        {
            get => GuidHelper.IsNullOrEmpty(IdFiligrane) == false;
        }

        public BitmapImage FiligraneView
        {
            get => this.GetValue(FiligraneViewProperty);
            set => this.SetValue(FiligraneViewProperty, value);
        }

        /// <summary>
        ///Agit en fonction de la valeur de <see cref="Image1Existe"/>
        /// </summary>
        [DependOn("Image1Existe")]
        public RightType VisibiliteBoutonImage1RightType
        {
            get => RightTypeHelper.VisibilityToRightType(!Image1Existe);
        }


        /// <summary>
        /// Indique si l'image 1 existe pour savoir si le bouton doit être grisé ou non.
        /// </summary>
        [DependOn("IdImage1")]
        public bool Image1Existe
        {
            get => GuidHelper.IsNullOrEmpty(IdImage1) == false;
        }

        public BitmapImage Image1View
        {
            get => this.GetValue(Image1ViewProperty);
            set => this.SetValue(Image1ViewProperty, value);
        }

        /// <summary>
        ///Agit en fonction de la valeur de <see cref="Image2Existe"/>
        /// </summary>
        [DependOn("Image2Existe")]
        public RightType VisibiliteBoutonImage2RightType
        {
            get => RightTypeHelper.VisibilityToRightType(!Image2Existe);
        }

        /// <summary>
        /// Indique si l'image 2 existe pour savoir si le bouton doit être grisé ou non.
        /// </summary>
        [DependOn("IdImage2")]
        public bool Image2Existe
        {
            get => GuidHelper.IsNullOrEmpty(IdImage2) == false;
        }

        public BitmapImage Image2View
        {
            get => this.GetValue(Image2ViewProperty);
            set => this.SetValue(Image2ViewProperty, value);
        }

        /// <summary>
        ///Agit en fonction de la valeur de <see cref="Image3Existe"/>
        /// </summary>
        [DependOn("Image3Existe")]
        public RightType VisibiliteBoutonImage3RightType
        {
            get => RightTypeHelper.VisibilityToRightType(!Image3Existe);
        }

        /// <summary>
        /// Indique si l'image 3 existe pour savoir si le bouton doit être grisé ou non.
        /// </summary>
        [DependOn("IdImage3")]
        public bool Image3Existe
        {
            get => GuidHelper.IsNullOrEmpty(IdImage3) == false;
        }

        public BitmapImage Image3View
        {
            get => this.GetValue(Image3ViewProperty);
            set => this.SetValue(Image3ViewProperty, value);
        }

        /// <summary>
        /// Identifiant du <see cref="Logo">logo</see>.
        /// Identifiant unique, initialisé à la création de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdLogo
        {
            get { return this.GetValue(IdLogoProperty); }
            set { this.SetValue(IdLogoProperty, value); }
        }
    
        /// <summary>
        /// Image du <see cref="Tiers">tiers</see>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Logo
        {
            get { return this.GetValue(LogoProperty); }
            set { this.SetValue(LogoProperty, value); }
        }
    
        /// <summary>
        /// Identifiant du <see cref="VisuelEntreprise">visuel d'entreprise</see>.
        /// Identifiant unique, initialisé à la création de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdVisuelEntreprise
        {
            get { return this.GetValue(IdVisuelEntrepriseProperty); }
            set { this.SetValue(IdVisuelEntrepriseProperty, value); }
        }
    
        /// <summary>
        /// Image du <see cref="Tiers">tiers</see>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] VisuelEntreprise
        {
            get { return this.GetValue(VisuelEntrepriseProperty); }
            set { this.SetValue(VisuelEntrepriseProperty, value); }
        }
    
        /// <summary>
        /// Identifiant du <see cref="Filigrane">filigrane</see>.
        /// Identifiant unique, initialisé à la création de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFiligrane
        {
            get { return this.GetValue(IdFiligraneProperty); }
            set { this.SetValue(IdFiligraneProperty, value); }
        }
    
        /// <summary>
        /// Image du <see cref="Tiers">tiers</see>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Filigrane
        {
            get { return this.GetValue(FiligraneProperty); }
            set { this.SetValue(FiligraneProperty, value); }
        }
    
        /// <summary>
        /// Identifiant du <see cref="Image1">Image1</see>.
        /// Identifiant unique, initialisé à la création de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdImage1
        {
            get { return this.GetValue(IdImage1Property); }
            set { this.SetValue(IdImage1Property, value); }
        }
    
        /// <summary>
        /// Image du <see cref="Tiers">tiers</see>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Image1
        {
            get { return this.GetValue(Image1Property); }
            set { this.SetValue(Image1Property, value); }
        }
    
        /// <summary>
        /// Identifiant du <see cref="Image2">Image2</see>.
        /// Identifiant unique, initialisé à la création de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdImage2
        {
            get { return this.GetValue(IdImage2Property); }
            set { this.SetValue(IdImage2Property, value); }
        }
    
        /// <summary>
        /// Image du <see cref="Tiers">tiers</see>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Image2
        {
            get { return this.GetValue(Image2Property); }
            set { this.SetValue(Image2Property, value); }
        }
    
        /// <summary>
        /// Identifiant du <see cref="Image3">Image3</see>.
        /// Identifiant unique, initialisé à la création de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdImage3
        {
            get { return this.GetValue(IdImage3Property); }
            set { this.SetValue(IdImage3Property, value); }
        }
    
        /// <summary>
        /// Image du <see cref="Tiers">tiers</see>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Image3
        {
            get { return this.GetValue(Image3Property); }
            set { this.SetValue(Image3Property, value); }
        }
    
    }
}
