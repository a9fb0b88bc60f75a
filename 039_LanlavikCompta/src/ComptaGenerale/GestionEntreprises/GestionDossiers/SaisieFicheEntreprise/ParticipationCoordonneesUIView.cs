namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    #region Using directives

    using System;
    using System.CodeDom.Compiler;
    
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    #endregion Using directives

    /// <summary>
    /// Classe représentant le view associé à la classe ParticipationCoordonneesUI.
    /// </summary>
    public class ParticipationCoordonneesUIView : EntityViewBase<ParticipationCoordonneesUI>
    {
        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier ParticipationCoordonneesUIViewInstance.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView> ParticipationCoordonneesUIViewInstance;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier Id.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, System.Guid> IdProperty;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier TelephoneFixe.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string> TelephoneFixeProperty;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier TelephonePortable.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string> TelephonePortableProperty;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier TelephoneFax.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string> TelephoneFaxProperty;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier Email.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string> EmailProperty;

        /// <summary>
        /// Définition de la propriété statique associée à la propriété métier SiteWeb.
        /// Cette propriété permet par exemple d'accéder à la valeur ou aux métadonnées de cette propriété.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string> SiteWebProperty;

        /// <summary>
        /// Initialise la classe ParticipationCoordonneesUIView.
        /// </summary>
        static ParticipationCoordonneesUIView()
        {
            // Initialisation de la propriété ParticipationCoordonneesUIViewInstance
            ParticipationCoordonneesUIViewInstance = new EntityInstanceProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView>();
            // Initialisation de la propriété Id
            IdProperty = new EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, System.Guid>("Id");
            // Initialisation de la propriété TelephoneFixe
            TelephoneFixeProperty = new EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>("TelephoneFixe");
            // Initialisation de la propriété TelephonePortable
            TelephonePortableProperty = new EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>("TelephonePortable");
            // Initialisation de la propriété TelephoneFax
            TelephoneFaxProperty = new EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>("TelephoneFax");
            // Initialisation de la propriété Email
            EmailProperty = new EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>("Email");
            // Initialisation de la propriété SiteWeb
            SiteWebProperty = new EntityValueProperty<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>("SiteWeb");
            // Initialisation des configurations de la propriété Email
            ((ValuePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)EmailProperty).MaxLength = 90;
            ((UpdatablePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)EmailProperty).Changing += EmailProperty_Changing;
            // Initialisation des configurations de la propriété TelephoneFixe
            ((ValuePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)TelephoneFixeProperty).MaxLength = 15;
            ((ValuePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)TelephoneFixeProperty).FilterChar = "0123456789";
            // Initialisation des configurations de la propriété TelephonePortable
            ((ValuePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)TelephonePortableProperty).MaxLength = 15;
            ((ValuePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)TelephonePortableProperty).FilterChar = "0123456789";
            // Initialisation des configurations de la propriété TelephoneFax
            ((ValuePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)TelephoneFaxProperty).FilterChar = "0123456789";
            ((ValuePropertyDescriptor<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string>)TelephoneFaxProperty).MaxLength = 15;
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété Id.
        /// Obtient ou définit l'identifiant de la participation
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de Id
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, Id peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété TelephoneFixe.
        /// Obtient ou définit le numéro de téléphone fixe
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de TelephoneFixe
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, TelephoneFixe peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TelephoneFixe
        {
            get
            {
                return this.GetValue(TelephoneFixeProperty);
            }
            set
            {
                this.SetValue(TelephoneFixeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété TelephonePortable.
        /// Obtient ou définit le numéro de téléphone portable
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de TelephonePortable
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, TelephonePortable peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TelephonePortable
        {
            get
            {
                return this.GetValue(TelephonePortableProperty);
            }
            set
            {
                this.SetValue(TelephonePortableProperty, value);
            }
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété TelephoneFax.
        /// Obtient ou définit le numéro de télécopie
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de TelephoneFax
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, TelephoneFax peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TelephoneFax
        {
            get
            {
                return this.GetValue(TelephoneFaxProperty);
            }
            set
            {
                this.SetValue(TelephoneFaxProperty, value);
            }
        }

        /// <summary>
        /// Accesseur permettant d'accéder à la valeur de la propriété Email.
        /// Obtient ou définit l'email
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de Email
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, Email peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        /// Accesseur permettant d'accéder à la valeur de la propriété SiteWeb.
        /// Obtient ou définit l'URL du site
        /// </summary>
        /// <remarks>
        /// Cette propriété peut être utilisée pour lire la valeur de SiteWeb
        /// ou pour la définir (meilleur contrôle).
        /// Dans les deux cas, SiteWeb peut être utilisé dans une liaison de données.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string SiteWeb
        {
            get
            {
                return this.GetValue(SiteWebProperty);
            }
            set
            {
                this.SetValue(SiteWebProperty, value);
            }
        }

        /// <summary>
        /// Méthode de gestion de l'évènement associé au changement de la valeur Email
        /// </summary>
        private static void EmailProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParticipationCoordonneesUI, ParticipationCoordonneesUIView, string> e)
        {
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                BusinessResult localBusinessResult;
                BusinessHelper.CheckEmail(e.ProposedValue, out localBusinessResult, BusinessViolationLevel.Error, false);
                e.BusinessResult.Merge(localBusinessResult);
            }
        }
    }
}
