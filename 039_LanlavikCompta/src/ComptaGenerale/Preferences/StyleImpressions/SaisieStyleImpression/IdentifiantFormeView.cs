using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Mod = Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression
{
    /// <summary>
    /// Description de l'entité visuelle IdentifiantFormeView
    /// </summary>
    public class IdentifiantFormeView : Lanlavik.Windows.Data.EntityViewBase<IdentifiantForme>
    {
        /// <summary>
        /// Description de IdentifiantFormeView.IdentifiantFormeViewInstance
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IdentifiantForme,IdentifiantFormeView> IdentifiantFormeViewInstance = new EntityInstanceProperty<IdentifiantForme,IdentifiantFormeView>();

        /// <summary>
        /// Description de IdentifiantFormeView.PerimetreId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentifiantForme,IdentifiantFormeView,System.Guid> PerimetreIdProperty = new EntityValueProperty<IdentifiantForme,IdentifiantFormeView,System.Guid>("PerimetreId");
        /// <summary>
        /// Obtient ou initialise la valeur de IdentifiantFormeView.PerimetreId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Description de IdentifiantFormeView.TypeForme
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentifiantForme,IdentifiantFormeView,Mod.TypeForme> TypeFormeProperty = new EntityValueProperty<IdentifiantForme,IdentifiantFormeView,Mod.TypeForme>("TypeForme");
        /// <summary>
        /// Obtient ou initialise la valeur de IdentifiantFormeView.TypeForme
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Mod.TypeForme TypeForme
        {
            get
            {
                return this.GetValue(TypeFormeProperty);
            }
            set
            {
                this.SetValue(TypeFormeProperty, value);
            }
        }

        /// <summary>
        /// Description de IdentifiantFormeView.Code
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentifiantForme,IdentifiantFormeView,string> CodeProperty = new EntityValueProperty<IdentifiantForme,IdentifiantFormeView,string>("Code");
        /// <summary>
        /// Obtient ou initialise la valeur de IdentifiantFormeView.Code
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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

    }
}
