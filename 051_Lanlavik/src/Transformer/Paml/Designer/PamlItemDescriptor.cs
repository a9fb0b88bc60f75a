using System;

namespace Lanlavik.Transformer.Paml.Designer
{
    /// <summary>
    /// Identifiant un type d’élément dans la liste des choses que l’on peut ajouter à l’intérieur d’un env.
    /// </summary>
    public class PamlItemDescriptor
    {
        /// <summary>
        /// Accesseur.
        /// </summary>
        public string PamlName { get; set; }

        /// <summary>
        /// Accesseur.
        /// </summary>
        public Type EntityType { get; set; }
    }
}
