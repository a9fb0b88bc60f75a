using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Security;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{
    /// <summary>
    /// "View" generated class for the @name@ entity
    /// </summary>
    public partial class EtatFormeDestinataireView : EntityViewBase<EtatFormeDestinataire>
    {
        #region Property descriptors

        /// <summary>
        /// The EtatFormeDestinataireViewInstance instance property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView> EtatFormeDestinataireViewInstance = new EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView>();
        /// <summary>
        /// The DestinataireProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition> DestinataireProperty = new EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition>("Destinataire");

        #endregion

        #region Property presenters
        /// <summary>
        /// Gets or sets the Destinataire value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DestinataireEdition Destinataire
        {
           get
            {
                return GetValue(DestinataireProperty);
            }
            set
            {
                SetValue(DestinataireProperty, value);
            }
        }
        #endregion
    }
}
