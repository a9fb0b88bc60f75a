/*
 * Presents a UIPamlAction entity as typed view properties: a name, a parameter, an instance path,
 * an action value of type EnumActionBouton and a list of screen views. Each property hands its
 * static descriptor field to the base class's GetValue or SetValue, so each property is tied to
 * the descriptor declared for it above. The four scalar members can be read and written, while the
 * ListeEcran list has only a getter. Its items are reached through the returned ListView rather
 * than replaced as a whole.
 */
#region using Directives

using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// This class is a part of UIPamlAction business entity in its view representation.
    /// </summary>
    public class UIPamlActionView : EntityViewBase<UIPamlAction>
    {
        #region Properties definition

        /// <summary>
        /// Descriptor for the entity itself, built without a name string, unlike the member
        /// descriptors that follow.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIPamlAction, UIPamlActionView> UIPamlActionViewInstance = new EntityInstanceProperty<UIPamlAction, UIPamlActionView>();

        /// <summary>
        /// String descriptor named "Nom" that the Nom property reads and writes through.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlAction, UIPamlActionView, string> NomProperty = new EntityValueProperty<UIPamlAction, UIPamlActionView, string>("Nom");

        /// <summary>
        /// String descriptor for Parametre; the view adds no check, so null as well as any text can
        /// be passed to SetValue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlAction, UIPamlActionView, string> ParametreProperty = new EntityValueProperty<UIPamlAction, UIPamlActionView, string>("Parametre");

        /// <summary>
        /// List descriptor whose items are ParamEcranView entries; only the read-only ListeEcran
        /// property uses it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIPamlAction, UIPamlActionView, ParamEcran, ParamEcranView> ListeEcranProperty = new EntityListProperty<UIPamlAction, UIPamlActionView, ParamEcran, ParamEcranView>("ListeEcran");

        /// <summary>
        /// String descriptor for CheminInstance, stored as plain text with no format check in this
        /// view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlAction, UIPamlActionView, string> CheminInstanceProperty = new EntityValueProperty<UIPamlAction, UIPamlActionView, string>("CheminInstance");

        /// <summary>
        /// Descriptor typed with the non-nullable EnumActionBouton, so unlike the string members
        /// this value can't be null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIPamlAction, UIPamlActionView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumActionBouton> NomActionProperty = new EntityValueProperty<UIPamlAction, UIPamlActionView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumActionBouton>("NomAction");

        /// <summary>
        /// The setter passes the value straight to SetValue, with no trimming or validation in
        /// between.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get
            {
                return GetValue(NomProperty);
            }
            set
            {
                SetValue(NomProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes the Parametre text unchanged through its descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Parametre
        {
            get
            {
                return GetValue(ParametreProperty);
            }
            set
            {
                SetValue(ParametreProperty, value);
            }
        }

        /// <summary>
        /// Only a getter is defined, so the list itself can't be replaced through this view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<ParamEcranView> ListeEcran
        {
            get
            {
                return GetValue(ListeEcranProperty);
            }
        }

        /// <summary>
        /// Reads and writes CheminInstance unchanged through its descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CheminInstance
        {
            get
            {
                return GetValue(CheminInstanceProperty);
            }
            set
            {
                SetValue(CheminInstanceProperty, value);
            }
        }

        /// <summary>
        /// Despite the Nom prefix, this holds an EnumActionBouton value, not text, and it is
        /// distinct from the string Nom property above.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumActionBouton NomAction
        {
            get
            {
                return GetValue(NomActionProperty);
            }
            set
            {
                SetValue(NomActionProperty, value);
            }
        }

        #endregion
    }
}
