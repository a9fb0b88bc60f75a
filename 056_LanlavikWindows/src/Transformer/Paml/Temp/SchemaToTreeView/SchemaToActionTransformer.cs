using Lanlavik.Windows.Input;
using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
	/**
     * Classe convertissant les éléments d'un schéma en actions insérées dans un ActionControl.
     */
    public class SchemaToActionTransformer : SchemaTransformerBase<SchemaToActionTransformer>
    {
        #region Properties
        private ActionControl _result;
        /// <summary>
        /// Created on first access and afterwards always the same instance, so holders of it see
        /// later rebuilds. MinWidth and tree-view mode are set only at creation.
        /// </summary>
        public ActionControl Result
        {
            get
            {
                if (_result == null)
                {
                    _result = new ActionControl()
                        {
                            MinWidth = 200,
                            Mode = ActionControlMode.TreeView
                        };
                }

                return _result;
            }
        }
		#endregion

		#region Methods

		/// <summary>
		/// Constructeur de la classe
		/// </summary>
        public SchemaToActionTransformer()
        {
            // On définit le template racine
            RootTemplate = new PamlCompositeTemplate<SchemaToActionTransformer>();
            // The root template keeps a back-reference to the transformer that owns it.
            RootTemplate.Transformer = this;
        }

		#endregion
    }
}
