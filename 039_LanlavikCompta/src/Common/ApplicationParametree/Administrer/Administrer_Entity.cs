using System;

using Lanlavik.Windows.Data.PropertyDescription;

#pragma warning disable 1591

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Entity View for DonneeDefinitionDansNuple
    /// </summary>
    public class DonneeDefinitionDansNupleView : Lanlavik.Windows.Data.EntityViewBase<DonneeDefinitionDansNuple>
    {
        /// <summary>The PropertyDescriptor for the Instance property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView> DonneeDefinitionDansNupleViewInstance = new EntityInstanceProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView>();

        /// <summary>The PropertyDescriptor for the Id property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Guid> IdProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Guid>("Id");

        /// <summary>The PropertyDescriptor for the TypeDonneeDefinition property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee> TypeDonneeDefinitionProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee>("TypeDonneeDefinition");

        /// <summary>The PropertyDescriptor for the Format property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.String> FormatProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.String>("Format");

        /// <summary>The PropertyDescriptor for the CodeMetier property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.String> CodeMetierProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.String>("CodeMetier");

        /// <summary>The PropertyDescriptor for the Libelle property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.String> LibelleProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.String>("Libelle");

        /// <summary>The PropertyDescriptor for the EstSurchargeablePlanComptable property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Nullable<bool>> EstSurchargeablePlanComptableProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Nullable<bool>>("EstSurchargeablePlanComptable");

        /// <summary>The PropertyDescriptor for the EstUnique property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Nullable<bool>> EstUniqueProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Nullable<bool>>("EstUnique");

        /// <summary>The PropertyDescriptor for the OrdreColonne property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Nullable<int>> OrdreColonneProperty = new EntityValueProperty<DonneeDefinitionDansNuple, DonneeDefinitionDansNupleView, System.Nullable<int>>("OrdreColonne");

        /// <summary>Gets or sets the Id of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }

            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>Gets or sets the TypeDonneeDefinition of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee TypeDonneeDefinition
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee>(TypeDonneeDefinitionProperty);
            }

            set
            {
                this.SetValue(TypeDonneeDefinitionProperty, value);
            }
        }

        /// <summary>Gets or sets the Format of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Format
        {
            get
            {
                return this.GetValue<System.String>(FormatProperty);
            }

            set
            {
                this.SetValue(FormatProperty, value);
            }
        }

        /// <summary>Gets or sets the CodeMetier of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeMetier
        {
            get
            {
                return this.GetValue<System.String>(CodeMetierProperty);
            }

            set
            {
                this.SetValue(CodeMetierProperty, value);
            }
        }

        /// <summary>Gets or sets the Libelle of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get
            {
                return this.GetValue<System.String>(LibelleProperty);
            }

            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>Gets or sets the EstSurchargeablePlanComptable of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSurchargeablePlanComptable
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstSurchargeablePlanComptableProperty);
            }

            set
            {
                this.SetValue(EstSurchargeablePlanComptableProperty, value);
            }
        }

        /// <summary>Gets or sets the EstUnique of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstUnique
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstUniqueProperty);
            }

            set
            {
                this.SetValue(EstUniqueProperty, value);
            }
        }

        /// <summary>Gets or sets the OrdreColonne of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> OrdreColonne
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(OrdreColonneProperty);
            }

            set
            {
                this.SetValue(OrdreColonneProperty, value);
            }
        }
    }

    /// <summary>
    /// Entity View for NupleDonneeDefinition
    /// </summary>
    public class NupleDonneeDefinitionView : Lanlavik.Windows.Data.EntityViewBase<NupleDonneeDefinition>
    {
        /// <summary>The PropertyDescriptor for the Instance property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NupleDonneeDefinition, NupleDonneeDefinitionView> NupleDonneeDefinitionViewInstance = new EntityInstanceProperty<NupleDonneeDefinition, NupleDonneeDefinitionView>();

        /// <summary>The PropertyDescriptor for the DonneeDefinitionId property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Guid> DonneeDefinitionIdProperty = new EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Guid>("DonneeDefinitionId");

        /// <summary>The PropertyDescriptor for the NupleId property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Guid> NupleIdProperty = new EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Guid>("NupleId");

        /// <summary>The PropertyDescriptor for the OrdreColonne property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Nullable<int>> OrdreColonneProperty = new EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Nullable<int>>("OrdreColonne");

        /// <summary>The PropertyDescriptor for the PerimetreId property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Guid> PerimetreIdProperty = new EntityValueProperty<NupleDonneeDefinition, NupleDonneeDefinitionView, System.Guid>("PerimetreId");

        /// <summary>Gets or sets the DonneeDefinitionId of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DonneeDefinitionId
        {
            get
            {
                return this.GetValue<System.Guid>(DonneeDefinitionIdProperty);
            }

            set
            {
                this.SetValue(DonneeDefinitionIdProperty, value);
            }
        }

        /// <summary>Gets or sets the NupleId of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid NupleId
        {
            get
            {
                return this.GetValue<System.Guid>(NupleIdProperty);
            }

            set
            {
                this.SetValue(NupleIdProperty, value);
            }
        }

        /// <summary>Gets or sets the OrdreColonne of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> OrdreColonne
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(OrdreColonneProperty);
            }

            set
            {
                this.SetValue(OrdreColonneProperty, value);
            }
        }

        /// <summary>Gets or sets the PerimetreId of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue<System.Guid>(PerimetreIdProperty);
            }

            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }
    }

    /// <summary>
    /// Entity View for OrdreValeurNuple
    /// </summary>
    public class OrdreValeurNupleView : Lanlavik.Windows.Data.EntityViewBase<OrdreValeurNuple>
    {
        /// <summary>The PropertyDescriptor for the Instance property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<OrdreValeurNuple, OrdreValeurNupleView> OrdreValeurNupleViewInstance = new EntityInstanceProperty<OrdreValeurNuple, OrdreValeurNupleView>();

        /// <summary>The PropertyDescriptor for the Id property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Guid> IdProperty = new EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Guid>("Id");

        /// <summary>The PropertyDescriptor for the OrdreLigne property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Nullable<int>> OrdreLigneProperty = new EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Nullable<int>>("OrdreLigne");

        /// <summary>The PropertyDescriptor for the PerimetreId property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Guid> PerimetreIdProperty = new EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Guid>("PerimetreId");

        /// <summary>The PropertyDescriptor for the LigneInstanceNupleId property.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Guid> LigneInstanceNupleIdProperty = new EntityValueProperty<OrdreValeurNuple, OrdreValeurNupleView, System.Guid>("LigneInstanceNupleId");

        /// <summary>Gets or sets the Id of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }

            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>Gets or sets the OrdreLigne of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> OrdreLigne
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(OrdreLigneProperty);
            }

            set
            {
                this.SetValue(OrdreLigneProperty, value);
            }
        }

        /// <summary>Gets or sets the PerimetreId of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue<System.Guid>(PerimetreIdProperty);
            }

            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        /// <summary>Gets or sets the LigneInstanceNupleId of this instance.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid LigneInstanceNupleId
        {
            get
            {
                return this.GetValue<System.Guid>(LigneInstanceNupleIdProperty);
            }

            set
            {
                this.SetValue(LigneInstanceNupleIdProperty, value);
            }
        }
    }
}
#pragma warning restore 1591
