using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class UIOrdreValeurNupleView : EntityViewBase<UIOrdreValeurNuple>
    {
        #region Property Descriptors
        /// <summary>
        /// Describes the <see cref="UIOrdreValeurNupleViewInstance">UIOrdreValeurNupleViewInstance</see> property of the <see cref="UIOrdreValeurNuple">UIOrdreValeurNuple</see> entity.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView> UIOrdreValeurNupleViewInstance = new EntityInstanceProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView>();
        /// <summary>
        /// Describes the <see cref="Id">Id</see> property of the <see cref="UIOrdreValeurNuple">UIOrdreValeurNuple</see> entity.
        /// </summary>
       [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
       public static readonly EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid> IdProperty = new EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid>("Id");
        /// <summary>
        /// Describes the <see cref="OrdreLigne">OrdreLigne</see> property of the <see cref="UIOrdreValeurNuple">UIOrdreValeurNuple</see> entity.
        /// </summary>
       [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
       public static readonly EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Nullable<int>> OrdreLigneProperty = new EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Nullable<int>>("OrdreLigne");
        /// <summary>
        /// Describes the <see cref="PerimetreId">PerimetreId</see> property of the <see cref="UIOrdreValeurNuple">UIOrdreValeurNuple</see> entity.
        /// </summary>
       [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
       public static readonly EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid> PerimetreIdProperty = new EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid>("PerimetreId");
        /// <summary>
        /// Describes the <see cref="LigneInstanceNupleId">LigneInstanceNupleId</see> property of the <see cref="UIOrdreValeurNuple">UIOrdreValeurNuple</see> entity.
        /// </summary>
       [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
       public static readonly EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid> LigneInstanceNupleIdProperty = new EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid>("LigneInstanceNupleId");
        /// <summary>
        /// Describes the <see cref="InstanceNupleId">InstanceNupleId</see> property of the <see cref="UIOrdreValeurNuple">UIOrdreValeurNuple</see> entity.
        /// </summary>
       [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
       public static readonly EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid> InstanceNupleIdProperty = new EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid>("InstanceNupleId");
        /// <summary>
        /// Describes the <see cref="LigneId">LigneId</see> property of the <see cref="UIOrdreValeurNuple">UIOrdreValeurNuple</see> entity.
        /// </summary>
       [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
       public static readonly EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid> LigneIdProperty = new EntityValueProperty<UIOrdreValeurNuple, UIOrdreValeurNupleView, System.Guid>("LigneId");
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        /// Gets or sets property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> OrdreLigne
        {
            get
            {
                return this.GetValue(OrdreLigneProperty);
            }
            set
            {
                this.SetValue(OrdreLigneProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid LigneInstanceNupleId
        {
            get
            {
                return this.GetValue(LigneInstanceNupleIdProperty);
            }
            set
            {
                this.SetValue(LigneInstanceNupleIdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid InstanceNupleId
        {
            get
            {
                return this.GetValue(InstanceNupleIdProperty);
            }
            set
            {
                this.SetValue(InstanceNupleIdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid LigneId
        {
            get
            {
                return this.GetValue(LigneIdProperty);
            }
            set
            {
                this.SetValue(LigneIdProperty, value);
            }
        }
        #endregion
    }
}
