namespace Lanlavik.Transformer.Base
{
    public abstract class Transformer<TSelf, TNode>
        where TSelf : Transformer<TSelf, TNode>
        where TNode : class
    {
        #region Public Methods

        public bool Transform(TNode node)
        {
            return RootTemplate.Transform(node);
        }

        /// <summary>
        /// Registers a template as either a subtemplate of the root template or a subtemplate of one of
        /// the root template's subtemplates.
        /// </summary>
        /// <param name="template">The template to register</param>
        /// <param name="insertFirst">If true, the template will be tested before any other templates</param>
        public void Register(ITemplate<TNode, TSelf> template, bool insertFirst = true)
        {
            RootTemplate.RegisterSubTemplate(template, insertFirst);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the root template.
        /// </summary>
        /// <value>The root template.</value>
        public abstract CompositeTemplate<TNode, TSelf> RootTemplate { get; set; }

        #endregion

    }
}
