using System;
using System.CodeDom.Compiler;
using System.Windows;

using Lanlavik.Diagnostics;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossier;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossier
{
    /// <summary>
    /// Classe ProgTrvPerioBrancheFeuilTrvCriteresView.
    /// </summary>
    public class ProgTrvPerioBrancheFeuilTrvCriteresView : EntityViewBase<ProgTrvPerioBrancheFeuilTrvCriteres>
    {
        #region EntityViewProperties
        /// <summary>
        /// Property Descriptor for the <see cref="ProgTrvPerioBrancheFeuilTrvCriteresViewInstance"/> comptaGenerale.Revisions.GestionFeuilTrvDossier.ProgTrvPerioBrancheFeuilTrvCriteres Entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView> ProgTrvPerioBrancheFeuilTrvCriteresViewInstance = new EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView>();

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.BrancheId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Guid>("BrancheId");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.CFormeCode"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.String> CFormeCodeProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.String>("CFormeCode");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.CFormePropriete"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.String> CFormeProprieteProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.String>("CFormePropriete");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.CFormeTypeEdition"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.String> CFormeTypeEditionProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.String>("CFormeTypeEdition");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.Criteres"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Byte[]> CriteresProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Byte[]>("Criteres");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.DomaineId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, Nullable<System.Int32>> DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, Nullable<System.Int32>>("DomaineId");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.DossierId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Guid> DossierIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Guid>("DossierId");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.PeriodeId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Guid> PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, System.Guid>("PeriodeId");

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.BrancheId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get { return GetValue<System.Guid>(BrancheIdProperty); }
            set { SetValue(BrancheIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.CFormeCode"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CFormeCode
        {
            get { return GetValue<System.String>(CFormeCodeProperty); }
            set { SetValue(CFormeCodeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.CFormePropriete"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CFormePropriete
        {
            get { return GetValue<System.String>(CFormeProprieteProperty); }
            set { SetValue(CFormeProprieteProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.CFormeTypeEdition"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CFormeTypeEdition
        {
            get { return GetValue<System.String>(CFormeTypeEditionProperty); }
            set { SetValue(CFormeTypeEditionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.Criteres"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Byte[] Criteres
        {
            get { return GetValue<System.Byte[]>(CriteresProperty); }
            set { SetValue(CriteresProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.DomaineId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Int32> DomaineId
        {
            get { return GetValue<Nullable<System.Int32>>(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.DossierId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvCriteres.PeriodeId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get { return GetValue<System.Guid>(PeriodeIdProperty); }
            set { SetValue(PeriodeIdProperty, value); }
        }
        #endregion

    }
}
