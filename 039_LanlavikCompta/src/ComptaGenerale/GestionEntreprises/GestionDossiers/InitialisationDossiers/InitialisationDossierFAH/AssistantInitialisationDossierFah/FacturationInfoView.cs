using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
    /// <summary>
    /// Vue pour l'entité <b>FacturationInfo</b>
    /// </summary>
    public class FacturationInfoView : Windows.Data.EntityViewBase<FacturationInfo>
    {
        #region Propriétés générées

        #region FacturationInfoViewInstance
        /// <summary>
        /// Propriété pour l'instance de la vue <b>FacturationInfoView</b>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FacturationInfo, FacturationInfoView> FacturationInfoViewInstance = new EntityInstanceProperty<FacturationInfo, FacturationInfoView>();
        #endregion

        #region EstDemandeFacturationCOProperty
        /// <summary>
        /// Propriété pour la propriété <see cref="FacturationInfoView.EstDemandeFacturationCO"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FacturationInfo, FacturationInfoView, bool?> EstDemandeFacturationCOProperty = new EntityValueProperty<FacturationInfo, FacturationInfoView, System.Boolean?>(nameof(FacturationInfoView.EstDemandeFacturationCO));
        /// <summary>
        /// Obtient ou définit la valeur de EstDemandeFacturationCO.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstDemandeFacturationCO
        {
            get
            {
                return this.GetValue(EstDemandeFacturationCOProperty);
            }
            set
            {
                this.SetValue(EstDemandeFacturationCOProperty, value);
            }
        }
        #endregion

        #region EstDemandeFacturationGCProperty
        /// <summary>
        /// Propriété pour la propriété <see cref="FacturationInfoView.EstDemandeFacturationGC"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FacturationInfo, FacturationInfoView, bool?> EstDemandeFacturationGCProperty = new EntityValueProperty<FacturationInfo, FacturationInfoView, System.Boolean?>(nameof(FacturationInfoView.EstDemandeFacturationGC));
        /// <summary>
        /// Obtient ou définit la valeur de EstDemandeFacturationGC.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstDemandeFacturationGC
        {
            get
            {
                return this.GetValue(EstDemandeFacturationGCProperty);
            }
            set
            {
                this.SetValue(EstDemandeFacturationGCProperty, value);
            }
        }
        #endregion

        #region EstFacturationAccepteProperty
        /// <summary>
        /// Propriété pour la propriété <see cref="FacturationInfoView.EstFacturationAccepte"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FacturationInfo, FacturationInfoView, bool?> EstFacturationAccepteProperty = new EntityValueProperty<FacturationInfo, FacturationInfoView, System.Boolean?>(nameof(FacturationInfoView.EstFacturationAccepte));
        /// <summary>
        /// Obtient ou définit la valeur de EstFacturationAccepte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstFacturationAccepte
        {
            get
            {
                return this.GetValue(EstFacturationAccepteProperty);
            }
            set
            {
                this.SetValue(EstFacturationAccepteProperty, value);
            }
        }
        #endregion
        #endregion
    }
}
