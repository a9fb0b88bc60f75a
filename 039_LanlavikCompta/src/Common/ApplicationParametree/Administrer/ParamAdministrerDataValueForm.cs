using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Paramètre pour la saisie d'un paml "DataValue"
    /// </summary>
    public class ParamAdministrerDataValueForm
    {
        /// <summary>
        /// ChemiNpoureTransmissionServeur du composant source
        /// </summary>
        public UIPamlBaliseValue InformationsPourCheminComposant { get; set; }

        /// <summary>
        /// Type des données à retourner
        /// </summary>
        public System.Type TypeSetting { get; set; }

        /// <summary>
        /// Type du Computed field
        /// Nullable car non pertinent dans le cas de Settings.
        /// </summary>
        public EnumComputedField? TypeComputedtField { get; set; }

        /// <summary>
        /// Contenu de l'attribut du composant fils
        /// </summary>
		public AttributeBase AttributDuComposantSource { get; set; }

        /// <summary>
        /// ID du Nuple concerné.
        /// Seulement si fonctionneement multinuple.
        /// </summary>
        public System.Nullable<System.Guid> NuplePresenteId { get; set; }
	}
}
