namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
    using Lanlavik.CFGIP.General.Parametres.Droits;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>Représente la vue associée à l'entité "RoleEntreprise".</summary>
    public class RoleEntrepriseView : EntityViewBase<RoleEntreprise>
    {
        /// <summary>Instance de la propriété "RoleEntrepriseViewInstance".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<RoleEntreprise, RoleEntrepriseView> RoleEntrepriseViewInstance = new EntityInstanceProperty<RoleEntreprise, RoleEntrepriseView>();

        /// <summary>Instance de la propriété "EntrepriseTiersId".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<RoleEntreprise, RoleEntrepriseView, System.Guid> EntrepriseTiersIdProperty = new EntityValueProperty<RoleEntreprise, RoleEntrepriseView, System.Guid>("EntrepriseTiersId");

        /// <summary>Instance de la propriété "Roles".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListPrimitiveProperty<RoleEntreprise, RoleEntrepriseView, System.Guid> RolesProperty = new EntityListPrimitiveProperty<RoleEntreprise, RoleEntrepriseView, System.Guid>("Roles");

        /// <summary>Obtient ou définit la valeur de la propriété "EntrepriseTiersId".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid EntrepriseTiersId
        {
            get
            {
                return this.GetValue<System.Guid>(EntrepriseTiersIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(EntrepriseTiersIdProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété "Roles".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public IList<System.Guid> Roles
        {
            get
            {
                return this.GetValue<IList<System.Guid>>(RolesProperty);
            }
            set
            {
                this.SetValue<IList<System.Guid>>(RolesProperty, value);
            }
        }
    }

    /// <summary>Représente la vue associée à l'entité "RoleEntrepriseEtablissementVisuel".</summary>
    public class RoleEntrepriseEtablissementVisuelView : EntityViewBase<RoleEntrepriseEtablissementVisuel>
    {
        /// <summary>Instance de la propriété "EstModifiable".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<RoleEntrepriseEtablissementVisuel>.ViewValueProperty<RoleEntrepriseEtablissementVisuelView, Lanlavik.Rights.RightType> EstModifiableProperty = new Lanlavik.Windows.Data.Internal.ViewBase<RoleEntrepriseEtablissementVisuel>.ViewValueProperty<RoleEntrepriseEtablissementVisuelView, Lanlavik.Rights.RightType>("EstModifiable", Lanlavik.Rights.RightType.None);

        /// <summary>Instance de la propriété "RoleEntrepriseEtablissementVisuelViewInstance".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView> RoleEntrepriseEtablissementVisuelViewInstance = new EntityInstanceProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView>();

        /// <summary>Instance de la propriété "Id".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, System.Guid> IdProperty = new EntityValueProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, System.Guid>("Id");

        /// <summary>Instance de la propriété "Libelle".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, string> LibelleProperty = new EntityValueProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, string>("Libelle");

        /// <summary>Instance de la propriété "EstActif".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, System.Nullable<bool>> EstActifProperty = new EntityValueProperty<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, System.Nullable<bool>>("EstActif");

        /// <summary>Obtient ou définit la valeur de la propriété "EstModifiable".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        public Lanlavik.Rights.RightType EstModifiable
        {
            get
            {
                return this.GetValue<Lanlavik.Rights.RightType>(EstModifiableProperty);
            }

            set
            {
                this.SetValue<Lanlavik.Rights.RightType>(EstModifiableProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété "Id".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété "Libelle".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue<string>(LibelleProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété "EstActif".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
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
    }

    /// <summary>Représente la vue associée à l'entité "SaisieUtilisateurCfgipVisuel".</summary>
    public class SaisieUtilisateurCfgipVisuelView : EntityViewBase<SaisieUtilisateurCfgipVisuel>
    {
        /// <summary>Instance de la propriété "SaisieUtilisateurCfgipVisuelViewInstance".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<SaisieUtilisateurCfgipVisuel, SaisieUtilisateurCfgipVisuelView> SaisieUtilisateurCfgipVisuelViewInstance;

        /// <summary>Instance de la propriété "UtilisateurVisuel".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<SaisieUtilisateurCfgipVisuel, SaisieUtilisateurCfgipVisuelView, UtilisateurVisuel, UtilisateurVisuelView> UtilisateurVisuelProperty;

        /// <summary>Initialise les valeurs statiques pour la classe SaisieUtilisateurCfgipVisuelView.</summary>
        static SaisieUtilisateurCfgipVisuelView()
        {
            SaisieUtilisateurCfgipVisuelViewInstance = new EntityInstanceProperty<SaisieUtilisateurCfgipVisuel, SaisieUtilisateurCfgipVisuelView>();
            UtilisateurVisuelProperty = new EntityReferenceProperty<SaisieUtilisateurCfgipVisuel, SaisieUtilisateurCfgipVisuelView, UtilisateurVisuel, UtilisateurVisuelView>("UtilisateurVisuel");
            SaisieUtilisateurCfgipVisuelViewInstance.SetDefaultValues += SaisieUtilisateurCfgipVisuelViewInstance_SetDefaultValues;
        }

        private static void SaisieUtilisateurCfgipVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SaisieUtilisateurCfgipVisuel, SaisieUtilisateurCfgipVisuelView> e)
        {
            e.NewEntity.UtilisateurVisuel = new UtilisateurVisuel();
        }

        /// <summary>Obtient la valeur de la propriété "UtilisateurVisuel".</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public UtilisateurVisuelView UtilisateurVisuel
        {
            get
            {
                return this.GetValue<UtilisateurVisuelView>(UtilisateurVisuelProperty);
            }
        }
    }

    /// <summary>Représente la vue associée à l'entité "Utilisateur".</summary>
    public class UtilisateurView : EntityViewBase<Utilisateur>
    {
        /// <summary>Instance de la propriété "UtilisateurViewInstance".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Utilisateur, UtilisateurView> UtilisateurViewInstance;

        /// <summary>Instance de la propriété "Id".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Utilisateur, UtilisateurView, System.Guid> IdProperty;

        /// <summary>Instance de la propriété "Identification".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<Utilisateur, UtilisateurView, IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationProperty;

        /// <summary>Instance de la propriété "Roles".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, System.Guid> RolesProperty;

        /// <summary>Instance de la propriété "Applications".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Lanlavik.CFGIP.Common.Application> ApplicationsProperty;

        /// <summary>Instance de la propriété "RolesEntreprise".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEntrepriseProperty;

        /// <summary>Instance de la propriété "RolesEtablissement".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEtablissementProperty;

        /// <summary>Initialise les valeurs statiques pour la classe UtilisateurView.</summary>
        static UtilisateurView()
        {
            UtilisateurViewInstance = new EntityInstanceProperty<Utilisateur, UtilisateurView>();
            IdProperty = new EntityValueProperty<Utilisateur, UtilisateurView, System.Guid>("Id");
            IdentificationProperty = new EntityReferenceProperty<Utilisateur, UtilisateurView, IdentificationUtilisateur, IdentificationUtilisateurView>("Identification");
            RolesProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, System.Guid>("Roles");
            ApplicationsProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, Lanlavik.CFGIP.Common.Application>("Applications");
            RolesEntrepriseProperty = new EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView>("RolesEntreprise");
            RolesEtablissementProperty = new EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView>("RolesEtablissement");
            UtilisateurViewInstance.SetDefaultValues += UtilisateurViewInstance_SetDefaultValues;
        }

        private static void UtilisateurViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Utilisateur, UtilisateurView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
        }

        /// <summary>Obtient ou définit la valeur de la propriété "Id".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>Obtient la valeur de la propriété "Identification".</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public IdentificationUtilisateurView Identification
        {
            get
            {
                return this.GetValue<IdentificationUtilisateurView>(IdentificationProperty);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété "Roles".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public IList<System.Guid> Roles
        {
            get
            {
                return this.GetValue<IList<System.Guid>>(RolesProperty);
            }
            set
            {
                this.SetValue<IList<System.Guid>>(RolesProperty, value);
            }
        }

        /// <summary>Obtient ou définit la valeur de la propriété "Applications".</summary>
        /// <remarks>Cette propriété est inscriptible.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public IList<Lanlavik.CFGIP.Common.Application> Applications
        {
            get
            {
                return this.GetValue<IList<Lanlavik.CFGIP.Common.Application>>(ApplicationsProperty);
            }
            set
            {
                this.SetValue<IList<Lanlavik.CFGIP.Common.Application>>(ApplicationsProperty, value);
            }
        }

        /// <summary>Obtient la valeur de la propriété "RolesEntreprise".</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public ListView<RoleEntrepriseView> RolesEntreprise
        {
            get
            {
                return this.GetValue<ListView<RoleEntrepriseView>>(RolesEntrepriseProperty);
            }
        }

        /// <summary>Obtient la valeur de la propriété "RolesEtablissement".</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public ListView<RoleEntrepriseView> RolesEtablissement
        {
            get
            {
                return this.GetValue<ListView<RoleEntrepriseView>>(RolesEtablissementProperty);
            }
        }
    }
}
