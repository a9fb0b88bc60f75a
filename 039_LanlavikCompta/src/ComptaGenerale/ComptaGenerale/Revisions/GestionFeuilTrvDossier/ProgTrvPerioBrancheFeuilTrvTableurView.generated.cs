using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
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
    /// Classe ProgTrvPerioBrancheFeuilTrvTableurView.
    /// </summary>
    public class ProgTrvPerioBrancheFeuilTrvTableurView : EntityViewBase<ProgTrvPerioBrancheFeuilTrvTableur>
    {
        #region EntityViewProperties
        /// <summary>
        /// Property Descriptor for the <see cref="ProgTrvPerioBrancheFeuilTrvTableurViewInstance"/> comptaGenerale.Revisions.GestionFeuilTrvDossier.ProgTrvPerioBrancheFeuilTrvTableur Entity.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView> ProgTrvPerioBrancheFeuilTrvTableurViewInstance = new EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView>();

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.BrancheId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Guid>("BrancheId");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.DomaineId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, Nullable<System.Int32>> DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, Nullable<System.Int32>>("DomaineId");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.DossierId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Guid> DossierIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Guid>("DossierId");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.listeCodesDico"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.String> listeCodesDicoProperty = new EntityListPrimitiveProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.String>("listeCodesDico");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.PeriodeId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Guid> PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Guid>("PeriodeId");

        /// <summary>
        /// Property Descriptor for the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.Tableur"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Byte[]> TableurProperty = new EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, System.Byte[]>("Tableur");

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.BrancheId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get { return GetValue<System.Guid>(BrancheIdProperty); }
            set { SetValue(BrancheIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.DomaineId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Int32> DomaineId
        {
            get { return GetValue<Nullable<System.Int32>>(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.DossierId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.listeCodesDico"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<System.String> listeCodesDico
        {
            get { return GetValue<IList<System.String>>(listeCodesDicoProperty); }
            set { SetValue(listeCodesDicoProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.PeriodeId"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get { return GetValue<System.Guid>(PeriodeIdProperty); }
            set { SetValue(PeriodeIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Entity <see cref="ProgTrvPerioBrancheFeuilTrvTableur.Tableur"/> property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Byte[] Tableur
        {
            get { return GetValue<System.Byte[]>(TableurProperty); }
            set { SetValue(TableurProperty, value); }
        }
        #endregion

    }
}
