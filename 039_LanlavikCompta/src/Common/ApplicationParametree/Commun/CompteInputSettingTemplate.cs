/*
 * Turns a PAML account input-setting node into a Lookup control or an ExtendedDataGridLookupColumn
 * for account entry. Both transforms write through the shared Transformer in a fixed order. They
 * open the element, declare the localCommun namespace, and write the control or column properties,
 * the lookup kind, the optional two-way key binding and automatic input mode. They then write the
 * account filter and input properties before closing the element. RenseignerFiltreCompte relies on
 * the declared prefix for its attached properties.
 */
using Lanlavik.Transformer.Base;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml;
using System;
using System.Globalization;
using System.Xml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Configure la transformation de la saisie d'un compte
    /// </summary>
    public class CompteInputSettingTemplate : InputSettingTemplate
    {
        protected override bool Match(XmlNode node)
        {
            // Only nodes whose name equals the account input-setting name exactly, case included,
            // use this template.
            return string.Equals(node.Name, PamlDescription.CompteInputSetting.InputCompteSetting, StringComparison.Ordinal);
        }

        protected override void TransformToInput(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<Lookup>(this.Transformer, "i");
            // The localCommun prefix declared here is the one the FiltreCompteInput attached
            // properties, written later, refer to.
            PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.CurrentUICulture, "xmlns:{0}", "localCommun"), "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
            PamlHelper.WriteControlProperties(Transformer, parentNode);
            PamlHelper.WriteProperty(Transformer, Lookup.KindProperty.Name, PamlDescription.CompteInputSetting.CompteIntervalleLookupKind);
            if (valueNode != null)
            {
                // When a value node is given it must carry a Path attribute. For example,
                // Path="CompteDebit" yields "{i:DataLink CompteDebit,Mode=TwoWay}".
                PamlHelper.WriteProperty(Transformer, Lookup.SelectedKeyProperty.Name, "{i:DataLink " + valueNode.Attributes["Path"].Value + ",Mode=TwoWay}");
            }
            PamlHelper.WriteProperty(Transformer, Lookup.InputModeProperty.Name, LookupInputMode.Auto.ToString());
            RenseignerFiltreCompte(node);
            WriteInputProperties(node, null);
            // The context menu is written after every attribute, just before the element is
            // closed.
            PamlHelper.WriteContextMenu<Lookup>(this.Transformer, parentNode, "i");
            PamlHelper.WriteEndElement(this.Transformer);
        }

        /// <summary>
        /// Appliquer le template en colonne.
        /// </summary>
        /// <param name="node">Noeud à appliquer.</param>
        /// <param name="parentNode">Noeud parent de la colonne.</param>
        /// <param name="valueNode">Noeud de la valeur (DataLink).</param>
        protected override void TransformToInputColumn(XmlNode node, XmlNode parentNode, XmlNode valueNode)
        {
            PamlHelper.WriteStartElement<ExtendedDataGridLookupColumn>(this.Transformer, "i");
            PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.CurrentUICulture, "xmlns:{0}", "localCommun"), "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
            WriteColumnProperties(parentNode, valueNode);
            PamlHelper.WriteProperty(Transformer, ExtendedDataGridLookupColumn.KindProperty.Name, PamlDescription.CompteInputSetting.CompteIntervalleLookupKind);
            if (valueNode != null)
            {
                // The column takes its binding through a property named SelectedKeyBinding rather
                // than through the lookup's SelectedKey property.
                PamlHelper.WriteProperty(Transformer, "SelectedKeyBinding", "{i:DataLink " + valueNode.Attributes["Path"].Value + ",Mode=TwoWay}");
            }
            PamlHelper.WriteProperty(Transformer, ExtendedDataGridLookupColumn.InputModeProperty.Name, LookupInputMode.Auto.ToString());
            RenseignerFiltreCompte(node);
            WriteInputColumnProperties(node, parentNode);
            PamlHelper.WriteEndElement(this.Transformer);
        }
        /// <summary>
        /// Initialiser le filtre du compte
        /// </summary>
        /// <param name="node">Noeud à appliquer.</param>
        private void RenseignerFiltreCompte(XmlNode node)
        {
            if (node.Attributes[PamlDescription.CompteInputSetting.CompteDebut] != null && !string.IsNullOrEmpty(node.Attributes[PamlDescription.CompteInputSetting.CompteDebut].Value))
            {
                PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.InvariantCulture, "{0}:FiltreCompteInput.{1}", "localCommun", FiltreCompteInput.CompteDebutProperty.Name), node.Attributes[PamlDescription.CompteInputSetting.CompteDebut].Value);
            }

            if (node.Attributes[PamlDescription.CompteInputSetting.CompteFin] != null && !string.IsNullOrEmpty(node.Attributes[PamlDescription.CompteInputSetting.CompteFin].Value))
            {
                PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.InvariantCulture, "{0}:FiltreCompteInput.{1}", "localCommun", FiltreCompteInput.CompteFinProperty.Name), node.Attributes[PamlDescription.CompteInputSetting.CompteFin].Value);
            }
            if (node.Attributes[PamlDescription.CompteInputSetting.CaractereCompletion] != null && !string.IsNullOrEmpty(node.Attributes[PamlDescription.CompteInputSetting.CaractereCompletion].Value))
            {
                PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.InvariantCulture, "{0}:FiltreCompteInput.{1}", "localCommun", FiltreCompteInput.CaractereCompletionProperty.Name), node.Attributes[PamlDescription.CompteInputSetting.CaractereCompletion].Value);
            }
        }

    }
}
