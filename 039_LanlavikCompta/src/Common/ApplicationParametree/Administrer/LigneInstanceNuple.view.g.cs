namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    
    
    /// <summary>
    /// View of LigneInstanceNuple entity
    /// </summary>
    public partial class LigneInstanceNupleView : global::Lanlavik.Windows.Data.EntityViewBase<LigneInstanceNuple>
    {
        
        /// <summary>
        /// Reference to the view itself
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneInstanceNuple, LigneInstanceNupleView> LigneInstanceNupleViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneInstanceNuple, LigneInstanceNupleView>();
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="Id" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Guid> IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Guid>("Id");
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="InstanceNupleId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Guid> InstanceNupleIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Guid>("InstanceNupleId");
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="LigneId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Guid> LigneIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Guid>("LigneId");
        
        /// <summary>
        /// <see cref="global::System.Nullable<T />{Boolean}" /> value property <see cref="EstLigneVisible" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Nullable<bool>> EstLigneVisibleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Nullable<bool>>("EstLigneVisible");
        
        /// <summary>
        /// <see cref="global::System.Nullable<T />{Boolean}" /> value property <see cref="EstLivree" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Nullable<bool>> EstLivreeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneInstanceNuple, LigneInstanceNupleView, global::System.Nullable<bool>>("EstLivree");
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="Id" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id
        {
            get
            {
                return this.GetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.IdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.IdProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="InstanceNupleId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid InstanceNupleId
        {
            get
            {
                return this.GetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.InstanceNupleIdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.InstanceNupleIdProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Guid" /> value property <see cref="LigneId" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid LigneId
        {
            get
            {
                return this.GetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.LigneIdProperty);
            }
            set
            {
                this.SetValue<global::System.Guid>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.LigneIdProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Nullable<T />{Boolean}" /> value property <see cref="EstLigneVisible" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstLigneVisible
        {
            get
            {
                return this.GetValue<global::System.Nullable<bool>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.EstLigneVisibleProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<bool>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.EstLigneVisibleProperty, value);
            }
        }
        
        /// <summary>
        /// <see cref="global::System.Nullable<T />{Boolean}" /> value property <see cref="EstLivree" />
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstLivree
        {
            get
            {
                return this.GetValue<global::System.Nullable<bool>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.EstLivreeProperty);
            }
            set
            {
                this.SetValue<global::System.Nullable<bool>>(global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNupleView.EstLivreeProperty, value);
            }
        }
    }
}
