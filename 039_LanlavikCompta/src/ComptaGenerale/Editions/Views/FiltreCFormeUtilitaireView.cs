namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Provides entity view facility for <see cref="FiltreCFormeUtilitaire"/> entity.
    /// </summary>
    public class FiltreCFormeUtilitaireView : EntityViewBase<FiltreCFormeUtilitaire>
    {
        /// <summary>
        /// Class providing dependency property for FiltreCFormeUtilitaireView in order to support binding
        /// </summary>
        /// <remarks>
        /// The class FiltreCFormeUtilitaireViewInstance is an entity instance property class (of <see cref="FiltreCFormeUtilitaireView"/>).
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView> FiltreCFormeUtilitaireViewInstance;
        /// <summary>
        /// Class providing dependency property for Code to support binding
        /// </summary>
        /// <remarks>
        /// The class CodeProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Code</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, string> CodeProperty;
        /// <summary>
        /// Class providing dependency property for DateModification to support binding
        /// </summary>
        /// <remarks>
        /// The class DateModificationProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>DateModification</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, DateTime?> DateModificationProperty;
        /// <summary>
        /// Class providing dependency property for Libelle to support binding
        /// </summary>
        /// <remarks>
        /// The class LibelleProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Libelle</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, string> LibelleProperty;
        /// <summary>
        /// Class providing dependency property for TypeForme to support binding
        /// </summary>
        /// <remarks>
        /// The class TypeFormeProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>TypeForme</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, TypeForme?> TypeFormeProperty;
        /// <summary>
        /// FiltreCFormeUtilitaireView class static constructor.
        /// </summary>
		static FiltreCFormeUtilitaireView()
        {
            FiltreCFormeUtilitaireViewInstance = new EntityInstanceProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView>();
            CodeProperty = new EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, string>("Code");
            DateModificationProperty = new EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, DateTime?>("DateModification");
            LibelleProperty = new EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, string>("Libelle");
            TypeFormeProperty = new EntityValueProperty<FiltreCFormeUtilitaire, FiltreCFormeUtilitaireView, TypeForme?>("TypeForme");

            CodeProperty.MaxLength = 10;
            LibelleProperty.MaxLength = 30;
            TypeFormeProperty.IsNullable = true;
        }
        /// <summary>
        /// Gets or sets Code property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
        {
            get {
                    return GetValue<string>(CodeProperty);
            }
            set {
                    SetValue<string>(CodeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets DateModification property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateModification
        {
            get {
                    return GetValue<DateTime?>(DateModificationProperty);
            }
            set {
                    SetValue<DateTime?>(DateModificationProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets Libelle property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
        {
            get {
                    return GetValue<string>(LibelleProperty);
            }
            set {
                    SetValue<string>(LibelleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets TypeForme property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeForme? TypeForme
        {
            get {
                    return GetValue<TypeForme?>(TypeFormeProperty);
            }
            set {
                    SetValue<TypeForme?>(TypeFormeProperty, value);
            }
        }
    }
}
