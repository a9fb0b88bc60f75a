using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    /// <summary>
    ///     View de l'EcriRegulUI
    /// </summary>
    public class EcriRegulUIView : EntityViewBase<EcriRegulUI>
    {
        #region Constantes

        #region Membres

        /// <summary>
        ///     PropertyDescription de l'instance (EntityInstance)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcriRegulUI, EcriRegulUIView> EcriRegulUIViewInstance =
            new EntityInstanceProperty<EcriRegulUI, EcriRegulUIView>();

        /// <summary>
        ///     PropertyDescription de la propriete EcritureId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcriRegulUI, EcriRegulUIView, Guid> EcritureIdProperty =
            new EntityValueProperty<EcriRegulUI, EcriRegulUIView, Guid>("EcritureId");

        /// <summary>
        ///     PropertyDescription de la propriete JournaId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcriRegulUI, EcriRegulUIView, Guid> JournaIdProperty =
            new EntityValueProperty<EcriRegulUI, EcriRegulUIView, Guid>("JournaId");

        #endregion

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur de type View
        /// </summary>
        public EcriRegulUIView()
        {
        }

        #endregion

        #region Proprietes

        /// <summary>
        ///     Get - Set la propriete EcritureId de type System.Guid
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EcritureId
        {
            get
            {
				return GetValue(EcritureIdProperty);
			}
			set
			{
				SetValue(EcritureIdProperty, value);
			}
        }

        /// <summary>
        ///     Get - Set la propriete JournaId de type System.Guid
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid JournaId
        {
            get
            {
				return GetValue(JournaIdProperty);
			}
			set
			{
				SetValue(JournaIdProperty, value);
			}
        }

        #endregion
    }
}
