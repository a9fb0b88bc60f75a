using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    /// <summary>View associée à UINupleBool</summary>
    /// <remarks>Ce code a été généré automatiquement par le développeur de chgts techniques. </remarks>
    public class UINupleBoolView : EntityViewBase<UINupleBool> {        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UINupleBool, UINupleBoolView>
        UINupleBoolViewInstance = new EntityInstanceProperty<UINupleBool, UINupleBoolView>();
        
        /// <summary>Propriété associée à l'attribut ValeurId de l'entité UINupleBool</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UINupleBool, UINupleBoolView, System.Guid>
        ValeurIdProperty = new EntityValueProperty<UINupleBool, UINupleBoolView, System.Guid>("ValeurId");
        
        /// <summary>Représente la valeur de la propriété ValeurId de UINupleBool attachée à la vue UINupleBool</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ValeurId
        {
            get { return this.GetValue<System.Guid>(ValeurIdProperty); }
            set { this.SetValue<System.Guid>(ValeurIdProperty, value); }
        }
        
        /// <summary>Propriété associée à l'attribut Booleen de l'entité UINupleBool</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UINupleBool, UINupleBoolView, System.Nullable<System.Boolean>>
        BooleenProperty = new EntityValueProperty<UINupleBool, UINupleBoolView, System.Nullable<System.Boolean>>("Booleen");
        
        /// <summary>Représente la valeur de la propriété Booleen de UINupleBool attachée à la vue UINupleBool</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> Booleen
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(BooleenProperty); }
            set { this.SetValue<System.Nullable<System.Boolean>>(BooleenProperty, value); }
        }
        }
}
