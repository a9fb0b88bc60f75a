using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views
{
    public partial class CodeActiviteView
    {
        /// <summary>
        /// Code sous forme de chaîne de caractères
        /// </summary>
        public static readonly ViewValueProperty<CodeActiviteView, string> CodeFusionProperty;

        /// <summary>
        /// Sets the input rules shared by every instance of the view, once per type, before any
        /// instance is built.
        /// </summary>
        static CodeActiviteView()
        {
            CodeFusionProperty = new ViewValueProperty<CodeActiviteView, string>("CodeFusion", ViewPropertyOptions.NeedEdit);
            CodeFusionProperty.MaxLength = CodeActiviteRules.DonnerTailleMax(true);
            CodeFusionProperty.CharacterCasing = CharacterCasing.Upper;
            // Upper casing is applied to typed text, so lower-case letters are accepted as their
            // upper-case forms; anything outside this list is refused.
            CodeFusionProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ.?*%";
        }

        /// <summary>
        ///     Constructeur standard
        /// </summary>
        public CodeActiviteView()
        {
            // The handlers are attached on the shared static properties, so they are added again
            // by each new view.
            CodeActiviteViewInstance.Initialized += CodeActiviteViewInstance_Initialized;
            CodeFusionProperty.Changing += CodeFusionProperty_Changing;
            CodeFusionProperty.Changed += CodeFusionProperty_Changed;
        }

        /// <summary>
        /// Code sous forme de chaîne de caractères
        /// </summary>
        public string CodeFusion
        {
            get { return GetValue<string>(CodeFusionProperty); }
            set { SetValue<string>(CodeFusionProperty, value); }
        }

        /// <summary>
        /// Lors de l'initialisation de la vue 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodeActiviteViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<CodeActivite, CodeActiviteView> e)
        {
            // A view loaded from the model keeps the stored merged code; only other
            // initializations rebuild it from Code and Decoupe.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            CodeFusion = CodeActiviteRules.AssemblerCodeActivite(this);
        }

        /// <summary>
        /// Lors du changement du code fusion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodeFusionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            // Opens an edit before the value changes so the change and the split into Code and
            // Decoupe fall in one edit.
            if (!IsEditing)
            {
                BeginEdit();
            }
        }

        /// <summary>
        /// Quand le code fusion a été changé on décompose les sous codes (Code et découpe)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodeFusionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            CodeActivite codeActivite = null;
            BeginEdit();
            // An empty or null merged code clears both sub-codes rather than keeping stale ones.
            if (string.IsNullOrEmpty(e.CurrentValue))
            {
                e.EntityView.Code = null;
                e.EntityView.Decoupe = null;
                return;
            }
            codeActivite = CodeActiviteRules.DecouperCodeActivite(e.CurrentValue);
            // When the split returns null, Code and Decoupe keep their previous values.
            if (codeActivite != null)
            {
                e.EntityView.Code = codeActivite.Code;
                e.EntityView.Decoupe = codeActivite.Decoupe;
            }
        }
    }
}
