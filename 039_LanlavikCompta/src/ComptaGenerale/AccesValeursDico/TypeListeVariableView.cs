/*
 * Wraps a TypeListeVariable entity in a view with four stored properties, Code, Proprietaire,
 * Libelle and FlAjout. Each of these reads and writes through a static descriptor passed to the
 * inherited GetValue and SetValue. A fifth, read-only property, ProprietaireLibelle, has no
 * descriptor. It computes a display string from Proprietaire by looking up a resource key in
 * ApplicationResources for the current UI culture.
 */
using System.Windows;
using System.Xml.Serialization;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	public class TypeListeVariableView : EntityViewBase<TypeListeVariable>
	{
        /// <summary>
        /// This instance descriptor carries no name and no value type, only the entity and view
        /// types. Nothing in this file reads it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TypeListeVariable, TypeListeVariableView> TypeListeVariableViewInstance = new EntityInstanceProperty<TypeListeVariable, TypeListeVariableView>();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeListeVariable, TypeListeVariableView, string> CodeProperty = new EntityValueProperty<TypeListeVariable, TypeListeVariableView, string>("Code");
        
        /// <summary>
        /// This descriptor's value type, TypePropriete, comes from the Editions enumerations
        /// namespace. ProprietaireLibelle switches on the same type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeListeVariable, TypeListeVariableView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete> ProprietaireProperty = new EntityValueProperty<TypeListeVariable, TypeListeVariableView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>("Proprietaire");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeListeVariable, TypeListeVariableView, string> LibelleProperty = new EntityValueProperty<TypeListeVariable, TypeListeVariableView, string>("Libelle");
        
        /// <summary>
        /// FlAjout is a nullable boolean, so it can be true, false or null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeListeVariable, TypeListeVariableView, bool?> FlAjoutProperty = new EntityValueProperty<TypeListeVariable, TypeListeVariableView, bool?>("FlAjout");

		/// <summary>
		/// The DependOn attribute names Proprietaire, the only stored value this label is computed
		/// from. The property has no setter and no descriptor, and its text is looked up again on
		/// every read.
		/// </summary>
		[DependOn("Proprietaire")]
		public string ProprietaireLibelle
		{
			get
			{
				// Each case selects a resource key and resolves it with CurrentUICulture. For
				// example, when Proprietaire is UT, the result is the string stored under the key
				// ending in TypePropriete.UT for the current UI language.
				switch (Proprietaire)
				{
					case TypePropriete.IS: return ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Editions.MoteurImpression.TypePropriete.IS", System.Globalization.CultureInfo.CurrentUICulture);
					case TypePropriete.UT: return ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Editions.MoteurImpression.TypePropriete.UT", System.Globalization.CultureInfo.CurrentUICulture);
					// Any Proprietaire value other than IS or UT uses the same key as IS, so those
					// values show the IS label.
					default: return ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Editions.MoteurImpression.TypePropriete.IS", System.Globalization.CultureInfo.CurrentUICulture);
				}
			}
		}

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue<string>(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }
        
        /// <summary>
        /// The enum type here must stay the same as in ProprietaireProperty, because GetValue is
        /// asked for exactly that type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete Proprietaire
        {
            get
            {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete>(ProprietaireProperty);
            }
            set
            {
                base.SetValue(ProprietaireProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue<string>(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }
        
        /// <summary>
        /// Both accessors pass the nullable boolean through FlAjoutProperty unchanged.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? FlAjout
        {
            get
            {
                return base.GetValue<bool?>(FlAjoutProperty);
            }
            set
            {
                base.SetValue(FlAjoutProperty, value);
            }
        }
    }
}
