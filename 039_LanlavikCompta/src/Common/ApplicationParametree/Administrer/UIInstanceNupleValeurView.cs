using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    /// <summary>View associée à UIInstanceNupleValeur</summary>
    /// <remarks>Ce code a été généré automatiquement par le développeur de chgts techniques. </remarks>
    public class UIInstanceNupleValeurView : EntityViewBase<UIInstanceNupleValeur> {        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView>
        UIInstanceNupleValeurViewInstance = new EntityInstanceProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView>();
        
        /// <summary>Propriété associée à l'attribut ListeString de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleString, UINupleStringView>
        ListeStringProperty = new EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleString, UINupleStringView>("ListeString");
        
        /// <summary>Représente la valeur de la propriété ListeString de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<UINupleStringView> ListeString
        {
            get { return this.GetValue<ListView<UINupleStringView>>(ListeStringProperty); }
        }
        
        /// <summary>Propriété associée à l'attribut ListeBool de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleBool, UINupleBoolView>
        ListeBoolProperty = new EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleBool, UINupleBoolView>("ListeBool");
        
        /// <summary>Représente la valeur de la propriété ListeBool de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<UINupleBoolView> ListeBool
        {
            get { return this.GetValue<ListView<UINupleBoolView>>(ListeBoolProperty); }
        }
        
        /// <summary>Propriété associée à l'attribut ListeNum de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleDoubleNullable, UINupleDoubleNullableView>
        ListeNumProperty = new EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleDoubleNullable, UINupleDoubleNullableView>("ListeNum");
        
        /// <summary>Représente la valeur de la propriété ListeNum de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<UINupleDoubleNullableView> ListeNum
        {
            get { return this.GetValue<ListView<UINupleDoubleNullableView>>(ListeNumProperty); }
        }
        
        /// <summary>Propriété associée à l'attribut ListeDate de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleDateTimeNullable, UINupleDateTimeNullableView>
        ListeDateProperty = new EntityListProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, UINupleDateTimeNullable, UINupleDateTimeNullableView>("ListeDate");
        
        /// <summary>Représente la valeur de la propriété ListeDate de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<UINupleDateTimeNullableView> ListeDate
        {
            get { return this.GetValue<ListView<UINupleDateTimeNullableView>>(ListeDateProperty); }
        }
        
        /// <summary>Propriété associée à l'attribut OrdreValeurNupleId de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>
        OrdreValeurNupleIdProperty = new EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>("OrdreValeurNupleId");
        
        /// <summary>Représente la valeur de la propriété OrdreValeurNupleId de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid OrdreValeurNupleId
        {
            get { return this.GetValue<System.Guid>(OrdreValeurNupleIdProperty); }
            set { this.SetValue<System.Guid>(OrdreValeurNupleIdProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut OrdreLigne de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Nullable<System.Int32>>
        OrdreLigneProperty = new EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Nullable<System.Int32>>("OrdreLigne");
        
        /// <summary>Représente la valeur de la propriété OrdreLigne de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int32> OrdreLigne
        {
            get { return this.GetValue<System.Nullable<System.Int32>>(OrdreLigneProperty); }
            set { this.SetValue<System.Nullable<System.Int32>>(OrdreLigneProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut InstanceNupleId de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>
        InstanceNupleIdProperty = new EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>("InstanceNupleId");
        
        /// <summary>Représente la valeur de la propriété InstanceNupleId de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid InstanceNupleId
        {
            get { return this.GetValue<System.Guid>(InstanceNupleIdProperty); }
            set { this.SetValue<System.Guid>(InstanceNupleIdProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut EstLigneVisible de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Nullable<System.Boolean>>
        EstLigneVisibleProperty = new EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Nullable<System.Boolean>>("EstLigneVisible");
        
        /// <summary>Représente la valeur de la propriété EstLigneVisible de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstLigneVisible
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstLigneVisibleProperty); }
            set { this.SetValue<System.Nullable<System.Boolean>>(EstLigneVisibleProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut LigneInstanceNupleId de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>
        LigneInstanceNupleIdProperty = new EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>("LigneInstanceNupleId");
        
        /// <summary>Représente la valeur de la propriété LigneInstanceNupleId de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid LigneInstanceNupleId
        {
            get { return this.GetValue<System.Guid>(LigneInstanceNupleIdProperty); }
            set { this.SetValue<System.Guid>(LigneInstanceNupleIdProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut LigneId de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>
        LigneIdProperty = new EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Guid>("LigneId");
        
        /// <summary>Représente la valeur de la propriété LigneId de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid LigneId
        {
            get { return this.GetValue<System.Guid>(LigneIdProperty); }
            set { this.SetValue<System.Guid>(LigneIdProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut EstLigneLivree de l'entité UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Nullable<System.Boolean>>
        EstLigneLivreeProperty = new EntityValueProperty<UIInstanceNupleValeur, UIInstanceNupleValeurView, System.Nullable<System.Boolean>>("EstLigneLivree");
        
        /// <summary>Représente la valeur de la propriété EstLigneLivree de UIInstanceNupleValeur attachée à la vue UIInstanceNupleValeur</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstLigneLivree
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstLigneLivreeProperty); }
            set { this.SetValue<System.Nullable<System.Boolean>>(EstLigneLivreeProperty, value); }
        }
        
        static UIInstanceNupleValeurView()
        {
            UIInstanceNupleValeurViewInstance.SetDefaultValues += UIInstanceNupleValeurViewInstance_SetDefaultValues;
        }
        private static void UIInstanceNupleValeurViewInstance_SetDefaultValues(
        object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIInstanceNupleValeur, UIInstanceNupleValeurView> e)
        {
            if (e.NewEntity.ListeBool == null)
                e.NewEntity.ListeBool = new System.Collections.Generic.List<UINupleBool>();
            if (e.NewEntity.ListeDate == null)
                e.NewEntity.ListeDate = new System.Collections.Generic.List<UINupleDateTimeNullable>();
            if (e.NewEntity.ListeNum == null)
                e.NewEntity.ListeNum = new System.Collections.Generic.List<UINupleDoubleNullable>();
            if (e.NewEntity.ListeString == null)
                e.NewEntity.ListeString = new System.Collections.Generic.List<UINupleString>();
        }
    }
}
