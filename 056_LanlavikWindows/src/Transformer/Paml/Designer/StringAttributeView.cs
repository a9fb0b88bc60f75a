#if CLIENT
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de base des vues d'attributs d'éléments de paml manipulant des chaines de caractères</para>
    /// <para>EN : Base viewer for attribute representation</para>
    /// </summary>
    /// <typeparam name="TEntity">Type concret de l'attribut</typeparam>
    public class StringAttributeView<TEntity> : SingleValueAttributeView<TEntity, string> where TEntity : StringAttribute
    {
        /// <summary>
        /// Expression régulière(xsd:pattern) utilisé pour la validation du champ
        /// </summary>
        public static readonly EntityValueProperty<StringAttributeView<TEntity>, string> ValidationPatternProperty =
            new EntityValueProperty<StringAttributeView<TEntity>, string>("ValidationPattern");

        /// <summary>
        /// Expression régulière(xsd:pattern) utilisé pour la validation du champ
        /// </summary>
        public string ValidationPattern
        {
            get
            {
                return GetValue(ValidationPatternProperty);
            }
            set
            {
                SetValue(ValidationPatternProperty, value);
            }
        }

        /// <summary>
        /// Indique s'il y a une expression régulière(xsd:pattern) utilisé pour la validation du champ
        /// </summary>
        [DependOn("ValidationPattern")]
        public bool HasValidationPattern
        {
            get { return !string.IsNullOrEmpty(ValidationPattern); }
        }

        public StringAttributeView()
        {
            
        }
    }

    public class StringAttributeView : StringAttributeView<StringAttribute> 
    {
        protected override bool HasValueSetToDefault()
        {
            return string.IsNullOrEmpty(Value);
        }
    }
}
#endif
