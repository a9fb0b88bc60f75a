namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.DeclotureExercice
{
    /// <summary>
    /// Class that exposes a view of <see cref="ParamContexteDecloture"/> entity.
    /// </summary>
    public partial class ParamContexteDeclotureView
    {
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.DeclotureExercice
{
    /// <summary>
    /// Class that exposes a view of <see cref="ParamContexteDecloture"/> entity.
    /// </summary>
    public partial class ParamContexteDeclotureView
    {
        /// <summary>
        /// Provides a strongly typed property description of the view instance itself.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamContexteDecloture, ParamContexteDeclotureView> ParamContexteDeclotureViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamContexteDecloture, ParamContexteDeclotureView>();

        /// <summary>
        /// Provides a strongly typed property description to get and set the value of the <see cref="DossierId"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Guid>("DossierId");

        /// <summary>
        /// Provides a strongly typed property description to get and set the value of the <see cref="ExerciceId"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Guid>("ExerciceId");

        /// <summary>
        /// Provides a strongly typed property description to get and set the value of the <see cref="SupprimerExtournes"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>> SupprimerExtournesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>>("SupprimerExtournes");

        /// <summary>
        /// Provides a strongly typed property description to get and set the value of the <see cref="SupprimerANouveaux"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>> SupprimerANouveauxProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>>("SupprimerANouveaux");

        /// <summary>
        /// Provides a strongly typed property description to get and set the value of the <see cref="EstDeclotureImmos"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>> EstDeclotureImmosProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>>("EstDeclotureImmos");

        /// <summary>
        /// Provides a strongly typed property description to get and set the value of the <see cref="EstDeclotureStocks"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>> EstDeclotureStocksProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>>("EstDeclotureStocks");

        /// <summary>
        /// Provides a strongly typed property description to get and set the value of the <see cref="EstDeclotureEmpruntsContrats"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>> EstDeclotureEmpruntsContratsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamContexteDecloture, ParamContexteDeclotureView, System.Nullable<bool>>("EstDeclotureEmpruntsContrats");

        /// <summary>
        /// Gets or sets the value of the <c>DossierId</c> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                SetValue<System.Guid>(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of the <c>ExerciceId</c> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return GetValue<System.Guid>(ExerciceIdProperty);
            }
            set
            {
                SetValue<System.Guid>(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of the <c>SupprimerExtournes</c> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> SupprimerExtournes
        {
            get
            {
                return GetValue<System.Nullable<bool>>(SupprimerExtournesProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(SupprimerExtournesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of the <c>SupprimerANouveaux</c> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> SupprimerANouveaux
        {
            get
            {
                return GetValue<System.Nullable<bool>>(SupprimerANouveauxProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(SupprimerANouveauxProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of the <c>EstDeclotureImmos</c> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstDeclotureImmos
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstDeclotureImmosProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(EstDeclotureImmosProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of the <c>EstDeclotureStocks</c> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstDeclotureStocks
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstDeclotureStocksProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(EstDeclotureStocksProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of the <c>EstDeclotureEmpruntsContrats</c> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstDeclotureEmpruntsContrats
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstDeclotureEmpruntsContratsProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(EstDeclotureEmpruntsContratsProperty, value);
            }
        }
    }
}
