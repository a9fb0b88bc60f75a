using Lanlavik.Transformer;
using Lanlavik.Transformer.Paml;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe représentant un element de PAML de type InputSetting pour une adresse.
    /// </summary>
    public class AddressInputSettingElement : InputSettingBaseType, IInputSettingElement
    {
        #region Constructor

        /// <summary>
        /// Constructeur.
        /// </summary>
        public AddressInputSettingElement()
        {
            // The address type attribute is added first, then the flag that controls whether the
            // map link is shown in the designer.
            Attributes.Add(new AddressTypeEnumAttribute(Commun.PamlDescription.ComposantAdresse.AddressTypeProperty));
            Attributes.Add(new BoolAttribute(Commun.PamlDescription.ComposantAdresse.ViewBingMapsLinkProperty));
        }
        #endregion
    }
}
