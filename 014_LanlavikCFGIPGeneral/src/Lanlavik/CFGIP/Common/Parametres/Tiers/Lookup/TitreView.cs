/*
 * Exposes a Titre entity through four typed properties: Id as a Guid, and Code, LibelleListe and
 * Libelle as strings. Each property's getter and setter passes a static descriptor to GetValue or
 * SetValue inherited from EntityViewBase<Titre>, so the view declares no backing fields of its
 * own. The descriptors are static and shared by every TitreView instance, while values are kept
 * per instance by the base class.
 */
namespace Lanlavik.CFGIP.Common.Parametres.Tiers.Lookup
{
    using System.Runtime.CompilerServices;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Derives from EntityViewBase&lt;Titre&gt;, which provides the GetValue and SetValue calls
    /// used by every property below.
    /// </summary>
    public class TitreView : EntityViewBase<Titre>
    {
        #region Static Members
        
        /// <summary>
        /// Unlike the value descriptors, this one takes no property name and no value type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Titre, TitreView> TitreViewInstance = new EntityInstanceProperty<Titre, TitreView>();
        
        /// <summary>
        /// The name string passed here is the property name "Id", and the Guid type argument fixes
        /// the type that GetValue returns and SetValue accepts.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Titre, TitreView, global::System.Guid> IdProperty = new EntityValueProperty<Titre, TitreView, global::System.Guid>("Id");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Titre, TitreView, string> CodeProperty = new EntityValueProperty<Titre, TitreView, string>("Code");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Titre, TitreView, string> LibelleListeProperty = new EntityValueProperty<Titre, TitreView, string>("LibelleListe");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Titre, TitreView, string> LibelleProperty = new EntityValueProperty<Titre, TitreView, string>("Libelle");

        #endregion
        
        #region Constructors

        /// <summary>
        /// Has no body, so each property value starts as whatever the base class holds for it.
        /// </summary>
        public TitreView()
        {
        }

        #endregion

        #region Property Id
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public global::System.Guid Id
        {
            get
            {
                // Reads this instance's value through the shared static descriptor rather than a
                // field.
                return GetValue(IdProperty);
            }
            set
            {
                // Writes through the same descriptor that the getter reads, so a set value is what
                // a later get returns.
                SetValue(IdProperty, value);
            }
        }

        #endregion

        #region Property Code
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }

        #endregion

        #region Property LibelleListe
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string LibelleListe
        {
            get
            {
                // LibelleListe is stored apart from Libelle, with its own descriptor named
                // "LibelleListe".
                return GetValue(LibelleListeProperty);
            }
            set
            {
                SetValue(LibelleListeProperty, value);
            }
        }

        #endregion

        #region Property Libelle
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                // Like the other setters, this only forwards to SetValue and does no checks of its
                // own, so null or empty strings are passed on as they are.
                SetValue(LibelleProperty, value);
            }
        }

        #endregion

    }
}
