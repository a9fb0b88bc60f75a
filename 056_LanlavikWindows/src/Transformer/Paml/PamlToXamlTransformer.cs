using System.Xml;
using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml
{
	/// <summary>
	/// Classe permettant de tranformer un document paml en un fichier xaml.
	/// Le résultat est placé dans un flux qui est ensuite ouvert en lecture.
    /// </summary>
    public class PamlToXamlTransformer : PamlTransformerBase<PamlToXamlTransformer>
	{
		#region Methods

		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public PamlToXamlTransformer()
		{
            // On définit le template racine
            this.RootTemplate = new PamlCompositeTemplate<PamlToXamlTransformer>();
            // The root template keeps a back-reference to the transformer that owns it.
            this.RootTemplate.Transformer = this;
		}

		#endregion

		#region Properties

        private XmlWriter _result;
        /// <summary>
        /// Output writer for one run; PamlToXamlManager sets it before transforming and sets it
        /// back to null after flushing.
        /// </summary>
        public XmlWriter Result
        {
            set
            {
                _result = value;
            }
            get
            {
                return _result;
            }
        }

		#endregion
    }
}
