using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Transformer.Paml.Designer.Transformation
{
    /// <summary>
    /// Cette classe permet d’initialiser le gestionnaire des indexés.
    /// </summary>
    internal static class PamlIndexedNameHelper
    {
        /// <summary>
        /// Préfixe des noms indexés.
        /// </summary>
        private const string _baseName = "PamlElement";

        #region Fields
        /// <summary>
        /// Compteur pour le nommage des îles.
        /// </summary>
        private static int _nameIndex = 0;

        /// <summary>
        /// Liste des éléments qui n’ont pas d’identifiants.
        /// </summary>
        private static readonly List<ElementBase> _elementsToRegister = new List<ElementBase>();

        /// <summary>
        /// Liste des éléments ayant un identifiants indexés.
        /// </summary>
        private static readonly Dictionary<string, List<ElementBase>> _registeredElementsDictionary = new Dictionary<string, List<ElementBase>>();

        /// <summary>
        /// Nom d’attribut de l’Id indexé
        /// </summary>
        internal const string IndexAttributeName = "IndexedName";
        #endregion Fields

        /// <summary>
        /// Enregistrement d’un élément dans le gestionnaire des indexés ( pour l’élément qui ont un Id )
        /// </summary>
        /// <param name="element">Element à enregistrer.</param>
        internal static void RegisterForIndexing( ElementBase element )
        {
            if( element != null )
            {
                // An element without an IndexedName attribute is ignored entirely. One with an
                // empty value is deferred to FinalizeIndexing.
                AttributeBase indexAttribute = element.GetAttributeByName( IndexAttributeName );

                if( indexAttribute != null )
                {
                    string innerValue = indexAttribute.GetStringFromValue();
                    if( !string.IsNullOrEmpty( innerValue ) )
                    {
                        if( _registeredElementsDictionary.ContainsKey( innerValue ) )
                        {
                            _registeredElementsDictionary[ innerValue ].Add( element );
                        }
                        else
                        {
                            _registeredElementsDictionary.Add( innerValue, new List<ElementBase>() { element } );
                        }
                        // The first 11 characters are dropped by length, whether or not they spell
                        // the prefix, and a value no longer than the prefix is parsed whole. So
                        // "PamlElement7" leaves "7" and "12" stays "12".
                        string innerIndex = innerValue.Length > _baseName.Length ? innerValue.Remove(0, _baseName.Length) : innerValue;
                        int innerIntValue = _nameIndex;
                        if ( int.TryParse(innerIndex, out innerIntValue))
                        {
                            // Moves the counter past the highest number already used, so after
                            // "PamlElement7" the next generated name is "PamlElement8". Lower or
                            // negative numbers leave it unchanged, and int.MaxValue is skipped so
                            // the +1 cannot overflow.
                            if (innerIntValue >= _nameIndex && innerIntValue < int.MaxValue)
                            {
                                _nameIndex = innerIntValue + 1;
                            }
                        }
                    }
                    else
                    {
                        // Naming is deferred until every explicit number has been seen. Naming now
                        // could reuse a number registered later.
                        _elementsToRegister.Add( element );
                    }
                }
            }
        }

        /// <summary>
        /// Finalisation de l’indexage automatique des ids, à appeler après avoir enregitrer les éléments.
        /// </summary>
        internal static void FinalizeIndexing()
        {
            // Call this only after every element is registered. Names are handed out in
            // registration order, starting above the highest index seen.
            foreach( ElementBase element in _elementsToRegister )
            {
                SetIndexedName( element );
            }

            // The counter is not reset here; InitializeIndexing does that before the next file.
            _elementsToRegister.Clear();
            _registeredElementsDictionary.Clear();
        }

        /// <summary>
        /// Définir le nom indexé d’un élément.
        /// </summary>
        /// <param name="element">Element concerné.</param>
        internal static void SetIndexedName( ElementBase element )
        {
            if( element != null )
            {
                AttributeBase indexAttribute = element.GetAttributeByName( IndexAttributeName );

                // Only an empty value is overwritten, so an element already named keeps its name.
                if( indexAttribute != null && string.IsNullOrEmpty( indexAttribute.GetStringFromValue() ) )
                {
                    indexAttribute.SetValueFromString( _baseName + _nameIndex.ToString( CultureInfo.InvariantCulture ) );
                    indexAttribute.IsDefaultValue = false;
                    _nameIndex++;
                }
            }
        }

        /// <summary>
        /// Initialisation de la gestion des identifiants indexés, à appeler à chaque début de génération d’un fichier PAML.
        /// </summary>
        internal static void InitializeIndexing()
        {
            // All state is static and shared by every caller. Each PAML file must start here, or
            // it inherits the previous file's counter and pending elements.
            _nameIndex = 0;
            _elementsToRegister.Clear();
            _registeredElementsDictionary.Clear();
        }
    }
}
