using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesCollaboratif
{
    /// <summary>
    /// Classe de vue sur la classe (entité) <see cref="ConsultationExerciceCollaboratif" />.
    /// </summary>
    public class ConsultationExerciceCollaboratifView : EntityViewBase<ConsultationExerciceCollaboratif>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultationExerciceCollaboratif, ConsultationExerciceCollaboratifView> ConsultationExerciceCollaboratifViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConsultationExerciceCollaboratif, ConsultationExerciceCollaboratifView, Exercice, ExerciceView> ExerciceProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationExerciceCollaboratif, ConsultationExerciceCollaboratifView, bool?> EstExoTravailCollaboratifProperty;

        static ConsultationExerciceCollaboratifView()
        {
            ConsultationExerciceCollaboratifViewInstance = new EntityInstanceProperty<ConsultationExerciceCollaboratif, ConsultationExerciceCollaboratifView>();
            ExerciceProperty = new EntityReferenceProperty<ConsultationExerciceCollaboratif, ConsultationExerciceCollaboratifView, Exercice, ExerciceView>("Exercice");
            EstExoTravailCollaboratifProperty = new EntityValueProperty<ConsultationExerciceCollaboratif, ConsultationExerciceCollaboratifView, bool?>("EstExoTravailCollaboratif");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ExerciceView Exercice
        {
            get { return base.GetValue<ExerciceView>(ExerciceProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstExoTravailCollaboratif
        {
            get { return base.GetValue<bool?>(EstExoTravailCollaboratifProperty); }
            set { base.SetValue<bool?>(EstExoTravailCollaboratifProperty, value); }
        }
    }
}
