using System.Collections.Generic;

namespace Lanlavik.Transformer.Base
{
    public abstract class CompositeTemplate<TNode, TTransformer> : Template<TNode, TTransformer>
        where TNode : class
        where TTransformer : Transformer<TTransformer, TNode>
    {
        #region Members

        private List<ITemplate<TNode, TTransformer>> _templates;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the CompositeTemplate class.
        /// </summary>
        public CompositeTemplate()
        {
            RegisterSubTemplates();
        }

        public override TTransformer Transformer
        {
            get
            {
                return base.Transformer;
            }
            set
            {
                base.Transformer = value;
                foreach (var item in Templates)
                {
                    item.Transformer = value;
                }
            }
        }
        /// <summary>
        /// Transforms the current node
        /// </summary>
        /// <param name="node">The node to transform</param>
        /// <returns>
        /// true if the node has transformed by this template or one of its subtemplates
        /// false if the node was not transformed
        /// </returns>
        public override bool Transform(TNode node)
        {
            foreach (ITemplate<TNode, TTransformer> template in Templates)
            {
                if (template.Transform(node))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Protected Properties

        public List<ITemplate<TNode, TTransformer>> Templates
        {
            get
            {
                if (_templates == null)
                {
                    _templates = new List<ITemplate<TNode, TTransformer>>();
                }
                return _templates;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Registers a subtemplate, template wich will be called if this template does not transform node
        /// </summary>
        /// <param name="template">The template to register</param>
        /// <param name="insertFirst">true means this template will be called first; false it will be called after the other subtemplates have been tested</param>
        public void RegisterSubTemplate(ITemplate<TNode, TTransformer> template, bool insertFirst = false)
        {
            if (insertFirst)
            {
                Templates.Insert(0, template);
            }
            else
            {
                Templates.Add(template);
            }

            template.Transformer = this.Transformer;
        }

        /// <summary>
        /// Registers subtemplates here.
        /// </summary>
        protected virtual void RegisterSubTemplates()
        {
            
        }

        #endregion
    }
}
