namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.NombreEcritureDoublon
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class DossierNombreEcritureDoublonView : EntityViewBase<DossierNombreEcritureDoublon>
    {
        #region Properties

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAplhaExercice
        {
            get
            {
                return this.GetValue(CodeAplhaExerciceProperty);
            }
            set
            {
                this.SetValue(CodeAplhaExerciceProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossier
        {
            get
            {
                return this.GetValue(CodeDossierProperty);
            }
            set
            {
                this.SetValue(CodeDossierProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NombreEcritureDoublon
        {
            get
            {
                return this.GetValue(NombreEcritureDoublonProperty);
            }
            set
            {
                this.SetValue(NombreEcritureDoublonProperty, value);
            }
        }

        #endregion

        #region Property descriptions

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView> DossierNombreEcritureDoublonViewInstance = new EntityInstanceProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView, string> CodeAplhaExerciceProperty = new EntityValueProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView, string>("CodeAplhaExercice");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView, string> CodeDossierProperty = new EntityValueProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView, string>("CodeDossier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView, System.Nullable<int>> NombreEcritureDoublonProperty = new EntityValueProperty<DossierNombreEcritureDoublon, DossierNombreEcritureDoublonView, System.Nullable<int>>("NombreEcritureDoublon");

        #endregion
    }
}
