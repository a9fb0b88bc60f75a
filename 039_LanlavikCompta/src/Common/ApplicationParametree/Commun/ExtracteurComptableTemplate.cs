using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Xml;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Transformer.Paml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Définit un template de type Extracteur comptable.
    /// </summary>
    public class ExtracteurComptableTemplate : ButtonTemplate
    {
        #region Proprietes

        private Dictionary<string, Type> _dicoPropType;

        /// <summary>
        /// Retourne le dictionnaire contenant les différentes propriétés attachées à la commande. 
        /// </summary>
        protected Dictionary<string, Type> DicoPropType
        {
            get
            {
                return _dicoPropType;
            }
        }

        private List<string> _listeProprieteAttachee;

        /// <summary>
        /// Liste contenant les différentes propriétés attachées à la commande. 
        /// </summary>
        protected List<string> ListeProprieteAttachee
        {
            get
            {
                return _listeProprieteAttachee;
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExtracteurComptableTemplate"/>.
        /// </summary>
        public ExtracteurComptableTemplate()
        {
            // Insertion order of this dictionary fixes the segment order of the command parameter:
            // formula, path, maximum line count, then the subclass entries.
            _dicoPropType = new Dictionary<string, Type>{
                { PamlDescription.ExtracteurComptable.FormuleExtraction, typeof(string) },
                { PamlDescription.ExtracteurComptable.Path, typeof(Binding) },
                { PamlDescription.ExtracteurComptable.NbLignesMax, typeof(string) },
            };
            // Attributes listed here become attached properties on the button instead of command
            // parameter segments.
            _listeProprieteAttachee = new List<string>
            {
                PamlDescription.ExtracteurComptable.MiseAJourAuto
            };
        }

        #endregion
        /// <summary>
        /// Nom de la commande. 
        /// </summary>
        protected virtual string NomCommande
        {
            get
            {
                return PamlDescription.ExtracteurComptable.NomCommande;
            }
        }

        /// <summary>
        /// Retourne true si le nom est identique à celui de l'ExtracteurComptableTemplate.
        /// </summary>
        /// <param name="nom">Nom à vérifier.</param>
        /// <returns>Résultat de la valeur.</returns>
        protected virtual bool VerifierEstExtracteurComptable(string nom)
        {
            return string.Equals(nom, PamlDescription.ExtracteurComptable.NomComposant, StringComparison.Ordinal);
        }

        #region Configuration de l'élément Paml

        /// <summary>
        /// Effectue la transformation du template.
        /// </summary>
        /// <param name="node">L'XmlNode contenant la syntaxe PaML du composant.</param>
        /// <returns>Retourne True si la transformation a été effectuée.</returns>
        public override bool Transform(XmlNode node)
        {
            // Returning false lets the transformer offer the node to other templates.
            if (!VerifierEstExtracteurComptable(node.Name))
            {
                return false;
            }

            PamlHelper.WriteStartElement<ExtendedButton>(Transformer, "i");
            PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.CurrentUICulture, @"xmlns:{0}", "localCommun"), @"clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI");
            PamlHelper.WriteControlProperties(Transformer, node);

            PamlHelper.WriteDynamicResourceProperty(Transformer, node, "Icon", "Icon");
            PamlHelper.WriteProperty(Transformer, node, ContentControl.ContentProperty.Name, ContentControl.ContentProperty.Name, null);

            PamlHelper.SetPamlPathProperty(Transformer, node);
            // Attached properties are written before the command, both while the button element is
            // still open.
            AjouterProprieteAttache(node);
            ConstituerCommand(NomCommande, node);
            PamlHelper.WriteEndElement(Transformer);
            return true;
        }

        #endregion

        /// <summary>
        /// Construit la propriété de la commande attachée à l'extracteur.
        /// </summary>
        /// <param name="nomCommande">Nom de la commande.</param>
        /// <param name="node">Contient l'ensemble des attributs attachés à la commande.</param>
        private void ConstituerCommand(string nomCommande, XmlNode node)
        {
            var constructeur = new StringBuilder();
            XmlAttribute sousAttribut;
            bool valeurBooleenne;
            foreach (KeyValuePair<string, Type> proprieteCommande in DicoPropType)
            {
                sousAttribut = node.Attributes[proprieteCommande.Key];
                if (sousAttribut != null)
                {
                    if (proprieteCommande.Value == typeof(string))
                    {
                        // Strings are copied as is; a value containing § would shift every
                        // following segment.
                        constructeur.Append(sousAttribut.Value);
                    }
                    else if (proprieteCommande.Value == typeof(Binding))
                    {
                        XmlNode value = null;
                        // A braced value such as {name} is looked up among the transformer's
                        // values and replaced by that node's Path; an unknown name is kept as
                        // written, braces included.
                        if (Transformer.Values.TryGetValue(sousAttribut.Value.Trim('{', '}'), out value))
                        {
                            constructeur.Append(value.Attributes["Path"].Value);
                        }
                        else
                        {
                            constructeur.Append(sousAttribut.Value);
                        }
                    }

                    else if (proprieteCommande.Value.IsEnum)
                    {
                        // Enum values are sent as their integer, for example a member with value 3
                        // becomes "3"; an unknown name makes Enum.Parse throw.
                        constructeur.Append(((int)Enum.Parse(proprieteCommande.Value, sousAttribut.Value)).ToString(CultureInfo.InvariantCulture));
                    }
                    else if (proprieteCommande.Value == typeof(bool) && bool.TryParse(sousAttribut.Value, out valeurBooleenne))
                    {
                        // An unparsable boolean leaves the segment empty without raising an error.
                        constructeur.Append(valeurBooleenne ? "1" : "0");
                    }
                }

                // The separator is appended even when the attribute is absent, so every key keeps
                // its position; three keys with only the last set give "§§50".
                constructeur.Append("§");
            }

            // Drops the trailing separator; DicoPropType is never empty here, so there is always
            // one to remove.
            constructeur.Remove(constructeur.Length - 1, 1);

            PamlHelper.WriteProperty(Transformer, ButtonBase.CommandProperty.Name, @"{i:CommandLink Path=Module." + nomCommande + @"Command}");
            PamlHelper.WriteProperty(Transformer, ButtonBase.CommandParameterProperty.Name, constructeur.ToString());
        }

        /// <summary>
        /// Ajout aux dépendences les propriétés attachées à la commande.
        /// </summary>
        /// <param name="node">Contient l'ensemble des attributs attachés à la commande.</param>
        private void AjouterProprieteAttache(XmlNode node)
        {
            foreach (var nomPropriete in ListeProprieteAttachee)
            {
                if (node.Attributes[nomPropriete] != null)
                {
                    // Only MiseAJourAuto is written, whatever the loop name is, so a new entry in
                    // the list would rewrite that same property instead of its own.
                    PamlHelper.WriteProperty(Transformer, string.Format(CultureInfo.InvariantCulture, @"{0}:{1}.{2}", "localCommun", nameof(ExtracteurComptableComposant), ExtracteurComptableComposant.MiseAJourAutoProperty.Name), node.Attributes[PamlDescription.ExtracteurComptable.MiseAJourAuto].Value);
                }
            }
        }
    }
}
