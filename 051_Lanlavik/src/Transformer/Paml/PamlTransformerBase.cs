using System.Collections.Generic;
using System.Xml;
using Lanlavik.Transformer.Base;

namespace Lanlavik.Transformer.Paml
{
    /// <summary>
    /// Clase de base d’un transformer pour la technologie WPF.
    /// </summary>
    /// <typeparam name="TSelf">Type de l’autre tranformateur utilisé via la fonction Transform pour le pattern decorators.</typeparam>
    public abstract class PamlTransformerBase<TSelf> : Transformer<TSelf, XmlNode>
        where TSelf : PamlTransformerBase<TSelf>
    {
        /// <summary>
        /// Racine du pattern composite.
        /// </summary>
        private CompositeTemplate<XmlNode, TSelf> _rootTemplate;

        /// <summary>
        /// Les "Settings" à transformer.
        /// </summary>
        private Dictionary<string, XmlNode> _inputSettings;

        /// <summary>
        /// Les "Values" à transformer.
        /// </summary>
        private Dictionary<string, XmlNode> _values;

        /// <summary>
        /// Racine du pattern composité.
        /// </summary>
        public override CompositeTemplate<XmlNode, TSelf> RootTemplate
        {
            get
            {
                return _rootTemplate;
            }

            set
            {
                _rootTemplate = value;
            }
        }

        /// <summary>
        /// Les "Settings" à transformer.
        /// </summary>
        public Dictionary<string, XmlNode> InputSettings
        {
            get
            {
                // Created on first read, so callers never see null.
                if (_inputSettings == null)
                {
                    _inputSettings = new Dictionary<string, XmlNode>();
                }

                return _inputSettings;
            }
        }

        /// <summary>
        /// Ajoute ou écrase le "Setting" (le remplace si un "Setting" du même "Id" existe déjà).
        /// </summary>
        /// <param name="setting">Le XmlNode du "Setting".</param>
        public void AddOrReplaceSetting(XmlNode setting)
        {
            // A node without an Id attribute, or with an empty one, is ignored without error. Keys
            // use the default case-sensitive comparer, so "Name" and "name" are two entries.
            string settingId = setting.Attributes["Id"] != null ? setting.Attributes["Id"].Value : null;
            if (!string.IsNullOrEmpty(settingId))
            {
                // Remove does nothing when the key is absent. Removing first lets Add replace an
                // existing entry instead of throwing on a duplicate key.
                InputSettings.Remove(settingId);
                InputSettings.Add(settingId, setting);
            }
        }

        /// <summary>
        /// Les "Values" à transformer.
        /// </summary>
        public Dictionary<string, XmlNode> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = new Dictionary<string, XmlNode>();
                }

                return _values;
            }
        }

        /// <summary>
        /// Ajoute ou écrase la "value" (la remplace si une "value" du même "Id" existe déjà).
        /// </summary>
        /// <param name="value">Le XmlNode de la "value".</param>
        public void AddOrReplaceValue(XmlNode value)
        {
            // Same rule as AddOrReplaceSetting: no Id means no entry, and for a repeated Id the
            // last node wins.
            string valueId = value.Attributes["Id"] != null ? value.Attributes["Id"].Value : null;
            if (!string.IsNullOrEmpty(valueId))
            {
                Values.Remove(valueId);
                Values.Add(valueId, value);
            }
        }
    }
}
