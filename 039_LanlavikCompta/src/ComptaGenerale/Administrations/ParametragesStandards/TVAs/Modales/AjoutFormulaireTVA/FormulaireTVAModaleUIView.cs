/*
 * Exposes a view over the FormulaireTVAModaleUI entity with two string values, Code and Libelle,
 * for the modal that adds a VAT form. Each value is declared once as a static descriptor. The
 * instance properties read and write only through those descriptors, via GetValue and SetValue
 * from EntityViewBase, so storage and change handling stay in the base class.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales.AjoutFormulaireTVA
{
    public class FormulaireTVAModaleUIView : EntityViewBase<FormulaireTVAModaleUI>
    {
        #region Descripteurs

        /// <summary>
        /// A static descriptor shared by every view instance, typed on both the entity and this
        /// view.
        /// </summary>
        public static readonly EntityInstanceProperty<FormulaireTVAModaleUI, FormulaireTVAModaleUIView> FormulaireTVAModaleUIViewInstance = new EntityInstanceProperty<FormulaireTVAModaleUI, FormulaireTVAModaleUIView>();

        public static readonly EntityValueProperty<FormulaireTVAModaleUI, FormulaireTVAModaleUIView, string> CodeProperty = new EntityValueProperty<FormulaireTVAModaleUI, FormulaireTVAModaleUIView, string>("Code");

        public static readonly EntityValueProperty<FormulaireTVAModaleUI, FormulaireTVAModaleUIView, string> LibelleProperty = new EntityValueProperty<FormulaireTVAModaleUI, FormulaireTVAModaleUIView, string>("Libelle");
        #endregion

        #region Propriétés
        
        /// <summary>
        /// The getter and setter both go through CodeProperty, so code that uses the descriptor
        /// directly sees the same value as this property.
        /// </summary>
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }
            set
            {
                this.SetValue(CodeProperty, value);
            }
        }
        
        
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }
        #endregion
    }
}
