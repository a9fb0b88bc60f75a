using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable
{
    /// <summary>
    /// Vue sur le <see cref="DeploiementVariableUI" /> pour modifier le deploiement d'une variable dictionnaire
    /// </summary>
    public class DeploiementVariableUIView : EntityViewBase<DeploiementVariableUI>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView> DeploiementVariableUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView, System.Nullable<int>> ColonneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView, System.Nullable<int>>("Colonne");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView, System.Nullable<int>> LigneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView, System.Nullable<int>>("Ligne");

        #region Constructeur

        /// <summary>
        /// Initialise les évènements
        /// </summary>
        static DeploiementVariableUIView()
        {
            LigneProperty.Changing += LigneProperty_Changing;
            ColonneProperty.Changing += ColonneProperty_Changing;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Evenement lorsque la valeur de paramétrage d'une variable est modifiée
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Evenement qui survient lors du changement de <see cref="ColonneProperty"/></param>
        private static void ColonneProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView, System.Nullable<int>> e)
        {
            if (!e.ProposedValue.HasValue || e.ProposedValue < 1 || e.ProposedValue > 9999)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.Colonne, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.AccesValeursDico.DeploiementVariableForm.NombreColonneHorsInterval", 1, 9999);
            }
        }

        /// <summary>
        /// Evenement lorsque la valeur de paramétrage d'une variable est modifiée
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Evenement qui survient lors du changement de <see cref="LigneProperty"/></param>
        private static void LigneProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView, System.Nullable<int>> e)
        {
            if (!e.ProposedValue.HasValue || e.ProposedValue < 1 || e.ProposedValue > 9999)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.Ligne, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.AccesValeursDico.DeploiementVariableForm.NombreLigneHorsInterval", 1, 9999);
            }
        }

        #endregion

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Colonne
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView.ColonneProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView.ColonneProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ligne
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView.LigneProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView.LigneProperty, value);
            }
        }
    }
}
