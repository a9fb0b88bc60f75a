using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.SaisieIntervalleDateExercice
{
    public class IntervalleDateExerciceUIView : EntityViewBase<IntervalleDateExerciceUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IntervalleDateExerciceUI, IntervalleDateExerciceUIView> IntervalleDateExerciceUIViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDateExerciceUI, IntervalleDateExerciceUIView, DateTime?> DateDebutProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDateExerciceUI, IntervalleDateExerciceUIView, DateTime?> DateFinProperty;
        
        static IntervalleDateExerciceUIView()
        {
            IntervalleDateExerciceUIViewInstance = new EntityInstanceProperty<IntervalleDateExerciceUI, IntervalleDateExerciceUIView>();
            DateDebutProperty = new EntityValueProperty<IntervalleDateExerciceUI, IntervalleDateExerciceUIView, DateTime?>("DateDebut");
            DateFinProperty = new EntityValueProperty<IntervalleDateExerciceUI, IntervalleDateExerciceUIView, DateTime?>("DateFin");
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebut
        {
            get
            {
                return this.GetValue(DateDebutProperty);
            }
            set
            {
                this.SetValue(DateDebutProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFin
        {
            get
            {
                return this.GetValue(DateFinProperty);
            }
            set
            {
                this.SetValue(DateFinProperty, value);
            }
        }
    }
}
