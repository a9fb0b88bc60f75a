namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class IdentificationUtilisateurView : EntityViewBase<IdentificationUtilisateur>
    {
        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationUtilisateurViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string> LoginProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string> EmailProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string> NomProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string> PrenomProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string> PasswordProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>> EstConsultationSeuleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<Guid>> AzureLanlavikObjectIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>> EstUtilisateurTechniqeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<System.DateTime>> DateExpirationProperty;

        static IdentificationUtilisateurView()
        {
            IdentificationUtilisateurViewInstance = new EntityInstanceProperty<IdentificationUtilisateur, IdentificationUtilisateurView>();
            LoginProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Login");
            EmailProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Email");
            NomProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Nom");
            PrenomProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Prenom");
            PasswordProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, string>("Password");
            EstConsultationSeuleProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>>("EstConsultationSeule");
            AzureLanlavikObjectIdProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<Guid>>("AzureLanlavikObjectId");
            EstUtilisateurTechniqeProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<bool>>("EstUtilisateurTechniqe");
            DateExpirationProperty = new EntityValueProperty<IdentificationUtilisateur, IdentificationUtilisateurView, Nullable<System.DateTime>>("DateExpiration");
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Login
        {
            get
            {
                return base.GetValue<string>(LoginProperty);
            }
            set
            {
                base.SetValue<string>(LoginProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Email
        {
            get
            {
                return base.GetValue<string>(EmailProperty);
            }
            set
            {
                base.SetValue<string>(EmailProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get
            {
                return base.GetValue<string>(NomProperty);
            }
            set
            {
                base.SetValue<string>(NomProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
        {
            get
            {
                return base.GetValue<string>(PrenomProperty);
            }
            set
            {
                base.SetValue<string>(PrenomProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Password
        {
            get
            {
                return base.GetValue<string>(PasswordProperty);
            }
            set
            {
                base.SetValue<string>(PasswordProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstConsultationSeule
        {
            get
            {
                return base.GetValue<Nullable<bool>>(EstConsultationSeuleProperty);
            }
            set
            {
                base.SetValue<Nullable<bool>>(EstConsultationSeuleProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> AzureLanlavikObjectId
        {
            get
            {
                return base.GetValue<Nullable<Guid>>(AzureLanlavikObjectIdProperty);
            }
            set
            {
                base.SetValue<Nullable<Guid>>(AzureLanlavikObjectIdProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstUtilisateurTechniqe
        {
            get
            {
                return base.GetValue<Nullable<bool>>(EstUtilisateurTechniqeProperty);
            }
            set
            {
                base.SetValue<Nullable<bool>>(EstUtilisateurTechniqeProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.DateTime> DateExpiration
        {
            get
            {
                return base.GetValue<Nullable<System.DateTime>>(DateExpirationProperty);
            }
            set
            {
                base.SetValue<Nullable<System.DateTime>>(DateExpirationProperty, value);
            }
        }
        #endregion
    }
}
