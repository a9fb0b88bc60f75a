namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
    using System;
    using System.Resources;
    using System.Windows.Markup;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Encapsule les propriétés visuelles d'une IdentificationUtilisateur
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public class IdentificationUtilisateurView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur>
    {

        #region Propriétés de dépendance

        /// <summary>
        /// Gets the IdentificationUtilisateurView instance property.
        /// </summary>
        /// <value>The IdentificationUtilisateurView instance property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationUtilisateurViewInstance = new EntityInstanceProperty<IdentificationUtilisateur, IdentificationUtilisateurView>();
        
        /// <summary>
        /// Gets the Login property.
        /// </summary>
        /// <value>The Login property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> LoginProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Login");
        
        /// <summary>
        /// Gets the Email property.
        /// </summary>
        /// <value>The Email property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> EmailProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Email");
        
        /// <summary>
        /// Gets the Nom property.
        /// </summary>
        /// <value>The Nom property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> NomProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Nom");
        
        /// <summary>
        /// Gets the Prenom property.
        /// </summary>
        /// <value>The Prenom property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> PrenomProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Prenom");
        
        /// <summary>
        /// Gets the Password property.
        /// </summary>
        /// <value>The Password property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> PasswordProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Password");
        
        /// <summary>
        /// Gets the EstConsultationSeule property.
        /// </summary>
        /// <value>The EstConsultationSeule property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>> EstConsultationSeuleProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>>("EstConsultationSeule");
        
        /// <summary>
        /// Gets the AzureLanlavikObjectId property.
        /// </summary>
        /// <value>The AzureLanlavikObjectId property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<System.Guid>> AzureLanlavikObjectIdProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<System.Guid>>("AzureLanlavikObjectId");
        
        /// <summary>
        /// Gets the EstUtilisateurTechniqe property.
        /// </summary>
        /// <value>The EstUtilisateurTechniqe property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>> EstUtilisateurTechniqeProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>>("EstUtilisateurTechniqe");
        
        /// <summary>
        /// Gets the DateExpiration property.
        /// </summary>
        /// <value>The DateExpiration property.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<System.DateTime>> DateExpirationProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<System.DateTime>>("DateExpiration");
        #endregion

        /// <summary>
        /// Initializes static members of the IdentificationUtilisateurView class.
        /// </summary>
        static IdentificationUtilisateurView()
        {
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            LoginProperty.MaxLength = 7;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            NomProperty.MaxLength = 40;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            PrenomProperty.MaxLength = 30;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            EmailProperty.MaxLength = 90;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            LoginProperty.IsNullable = false;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            NomProperty.IsNullable = true;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            PrenomProperty.IsNullable = true;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            EmailProperty.IsNullable = false;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            LoginProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            #pragma warning disable 612,618
            #pragma warning disable 612,618
            LoginProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            #pragma warning restore 612,618
            #pragma warning restore 612,618
            IdentificationUtilisateurViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<IdentificationUtilisateur, IdentificationUtilisateurView>>(IdentificationUtilisateurViewInstance_Validating);
        }

        /// <summary>
        /// IdentificationUtilisateurView Instance Validating
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EntityInstancePropertyValidatingEventArgs <IdentificationUtilisateur, IdentificationUtilisateurView>e</param>
        private static void IdentificationUtilisateurViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IdentificationUtilisateur, IdentificationUtilisateurView> e)
        {
            #pragma warning disable 612,618
            UtilisateurRules.ValiderIdentification(e.EntityView.UpdatingEntity, e.BusinessResult);
            #pragma warning restore 612,618
        }

        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Login
        {
            get
            {
                return this.GetValue(LoginProperty);
            }

            set
            {
                this.SetValue(LoginProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Email
        {
            get
            {
                return this.GetValue(EmailProperty);
            }

            set
            {
                this.SetValue(EmailProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Nom
        {
            get
            {
                return this.GetValue(NomProperty);
            }

            set
            {
                this.SetValue(NomProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Prenom
        {
            get
            {
                return this.GetValue(PrenomProperty);
            }

            set
            {
                this.SetValue(PrenomProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Password
        {
            get
            {
                return this.GetValue(PasswordProperty);
            }

            set
            {
                this.SetValue(PasswordProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Nullable<bool> EstConsultationSeule
        {
            get
            {
                return this.GetValue(EstConsultationSeuleProperty);
            }

            set
            {
                this.SetValue(EstConsultationSeuleProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Nullable<System.Guid> AzureLanlavikObjectId
        {
            get
            {
                return this.GetValue(AzureLanlavikObjectIdProperty);
            }

            set
            {
                this.SetValue(AzureLanlavikObjectIdProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Nullable<bool> EstUtilisateurTechniqe
        {
            get
            {
                return this.GetValue(EstUtilisateurTechniqeProperty);
            }

            set
            {
                this.SetValue(EstUtilisateurTechniqeProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété de dépendance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Nullable<System.DateTime> DateExpiration
        {
            get
            {
                return this.GetValue(DateExpirationProperty);
            }

            set
            {
                this.SetValue(DateExpirationProperty, value);
            }
        }
    }
}
