namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.CreationExerciceAnterieur
{
    /// <summary>
    /// Vue sur l'entité métier <see cref="CreationExerciceAnterieurUI"/>.
    /// </summary>
    public partial class CreationExerciceAnterieurUIView
    {
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.CreationExerciceAnterieur
{
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
    
    /// <summary>
    /// Vue sur l'entité métier <see cref="CreationExerciceAnterieurUI"/>.
    /// </summary>
    public partial class CreationExerciceAnterieurUIView
    {
        /// <summary>
        /// Fournit une description fortement typée de l'instance de la vue elle-même.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView> CreationExerciceAnterieurUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView>();

        /// <summary>
        /// Fournit une description de propriété fortement typée permettant de récupérer ou de définir la valeur de la propriété correspondante.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView, Exercice, ExerciceView> ExerciceNProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView, Exercice, ExerciceView>("ExerciceN");

        /// <summary>
        /// Fournit une description de propriété fortement typée permettant de récupérer ou de définir la valeur de la propriété correspondante.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView, Exercice, ExerciceView> ExerciceAnterieurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView, Exercice, ExerciceView>("ExerciceAnterieur");

        /// <summary>
        /// Récupère la valeur de la propriété <c>ExerciceN</c> cible.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ExerciceView ExerciceN
        {
            get
            {
                return GetValue<ExerciceView>(ExerciceNProperty);
            }
        }

        /// <summary>
        /// Récupère la valeur de la propriété <c>ExerciceAnterieur</c> cible.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ExerciceView ExerciceAnterieur
        {
            get
            {
                return GetValue<ExerciceView>(ExerciceAnterieurProperty);
            }
        }
    }
}
