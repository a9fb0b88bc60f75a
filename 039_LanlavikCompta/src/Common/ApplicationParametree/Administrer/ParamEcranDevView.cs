namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Classe qui étend <see cref="T:Lanlavik.Windows.Data.EntityViewBase"/>.
    /// <para>
    /// Contexte de l'entité : Coplateforme
    /// </para>
    /// </summary>
    public  class ParamEcranDevView: EntityViewBase<ParamEcranDev>
    {
        // Membres d'instance
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamEcranDev, ParamEcranDevView> ParamEcranDevViewInstance = new EntityInstanceProperty<ParamEcranDev, ParamEcranDevView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranDev, ParamEcranDevView, string> AssemblyProperty = new EntityValueProperty<ParamEcranDev, ParamEcranDevView, string>("Assembly");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranDev, ParamEcranDevView, string> NomFormProperty = new EntityValueProperty<ParamEcranDev, ParamEcranDevView, string>("NomForm");

        static ParamEcranDevView()
        {
            ParamEcranDevViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ParamEcranDev, ParamEcranDevView>>(ParamEcranDevViewInstance_Validating);
        }

        /// <summary>
        /// Valider les propriétés de l'entité.
        /// </summary>
        /// <param name="sender">Instance depuis laquelle la valeur est assignée.</param>
        /// <param name="e">Argument des évènements d'affectation sur l'entité.</param>
        private static void ParamEcranDevViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamEcranDev, ParamEcranDevView> e)
        {
            var paramEcran = e.EntityView.Entity;
            var view = e.EntityView;

            // Assembly est obligatoire
            if (string.IsNullOrWhiteSpace(view.Assembly))
            {
                e.BusinessResult.AddError(() => paramEcran.Assembly, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            // NomForm est obligatoire
            if (string.IsNullOrWhiteSpace(view.NomForm))
            {
                e.BusinessResult.AddError(() => paramEcran.NomForm, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Assembly 
        { 
            get
            {
                return this.GetValue(AssemblyProperty);
            }
            set
            {
                this.SetValue(AssemblyProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomForm 
        { 
            get
            {
                return this.GetValue(NomFormProperty);
            }
            set
            {
                this.SetValue(NomFormProperty, value);
            }
        }
    }
}
