using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe de paramètres de la modale permettant la saisie d'une action de Paml
    /// </summary>
	public class ParamAdministrerActionPamlForm
	{
        /// <summary>
        /// Defintition de l'action à modifier.
        /// </summary>
        public UIPamlAction DefinitionAction { get; set; }
    }
}
