using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique
{
    /// <summary>
    /// <b>View</b> designer file for <see cref="ParamSaisieAffectationColonneUI"/>.
    /// </summary>
    public partial class ParamSaisieAffectationColonneUIView : Lanlavik.Windows.Data.EntityViewBase<ParamSaisieAffectationColonneUI>
    {
        #region Properties

        #region Specific to the EntityInstanceProperty

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView> ParamSaisieAffectationColonneUIViewInstance = new EntityInstanceProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView>();

        #endregion

        #region Specific to the EntityDescriptorProperty. Do not modify the name of the properties, as they are used in the PropertyComparer.

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView, System.Guid> AxeIdProperty = new EntityValueProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView, System.Guid>("AxeId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView, System.String> TitreProperty = new EntityValueProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView, System.String>("Titre");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView, System.String> InfoBulleProperty = new EntityValueProperty<ParamSaisieAffectationColonneUI, ParamSaisieAffectationColonneUIView, System.String>("InfoBulle");

        /// <summary>
        /// Obtient ou définit l'identifiant de l'axe de la colonne
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid AxeId
        {
            get
            {
                return GetValue<System.Guid>(AxeIdProperty);
            }
            set
            {
                SetValue<System.Guid>(AxeIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le titre de la colonne
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Titre
        {
            get
            {
                return GetValue<System.String>(TitreProperty);
            }
            set
            {
                SetValue<System.String>(TitreProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le message de l'info bulle de la colonne
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String InfoBulle
        {
            get
            {
                return GetValue<System.String>(InfoBulleProperty);
            }
            set
            {
                SetValue<System.String>(InfoBulleProperty, value);
            }
        }

        #endregion

        #endregion
    }
}
