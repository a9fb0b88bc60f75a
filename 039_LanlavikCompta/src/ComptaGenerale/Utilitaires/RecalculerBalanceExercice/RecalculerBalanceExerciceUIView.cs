using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RecalculerBalanceExercice
{
    public class RecalculerBalanceExerciceUIView : EntityViewBase<RecalculerBalanceExerciceUI>
    {

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RecalculerBalanceExerciceUI, RecalculerBalanceExerciceUIView> RecalculerBalanceExerciceUIViewInstance = new EntityInstanceProperty<RecalculerBalanceExerciceUI, RecalculerBalanceExerciceUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RecalculerBalanceExerciceUI, RecalculerBalanceExerciceUIView, Nullable<Guid>> ExerciceIDProperty = new EntityValueProperty<RecalculerBalanceExerciceUI, RecalculerBalanceExerciceUIView, Nullable<Guid>>("ExerciceID");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> ExerciceID
        {
            get
            {
                return this.GetValue(ExerciceIDProperty);
            }
            set
            {
                this.SetValue(ExerciceIDProperty, value);
            }
        }
    }
}
