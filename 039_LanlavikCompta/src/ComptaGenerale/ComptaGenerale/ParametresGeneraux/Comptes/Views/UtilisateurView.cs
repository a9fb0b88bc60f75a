namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Droits;
    using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class UtilisateurView : EntityViewBase<Utilisateur>
    {
        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Utilisateur, UtilisateurView> UtilisateurViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Utilisateur, UtilisateurView, System.Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Utilisateur, UtilisateurView, IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, System.Guid> RolesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Lanlavik.CFGIP.Common.Application> ApplicationsProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEntrepriseProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEtablissementProperty;

        static UtilisateurView()
        {
            UtilisateurViewInstance = new EntityInstanceProperty<Utilisateur, UtilisateurView>();
            IdProperty = new EntityValueProperty<Utilisateur, UtilisateurView, System.Guid>("Id");
            IdentificationProperty = new EntityReferenceProperty<Utilisateur, UtilisateurView, IdentificationUtilisateur, IdentificationUtilisateurView>("Identification");
            RolesProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, System.Guid>("Roles");
            ApplicationsProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Lanlavik.CFGIP.Common.Application>("Applications");
            RolesEntrepriseProperty = new EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView>("RolesEntreprise");
            RolesEtablissementProperty = new EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView>("RolesEtablissement");
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IdentificationUtilisateurView Identification
        {
            get
            {
                return base.GetValue<IdentificationUtilisateurView>(IdentificationProperty);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Guid> Roles
        {
            get
            {
                return base.GetValue<IList<Guid>>(RolesProperty);
            }
            set
            {
                base.SetValue<IList<Guid>>(RolesProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Application> Applications
        {
            get
            {
                return base.GetValue<IList<Application>>(ApplicationsProperty);
            }
            set
            {
                base.SetValue<IList<Application>>(ApplicationsProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RoleEntrepriseView> RolesEntreprise
        {
            get
            {
                return base.GetValue<ListView<RoleEntrepriseView>>(RolesEntrepriseProperty);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RoleEntrepriseView> RolesEtablissement
        {
            get
            {
                return base.GetValue<ListView<RoleEntrepriseView>>(RolesEtablissementProperty);
            }
        }
        #endregion
    }
}
