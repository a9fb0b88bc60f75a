namespace Lanlavik.Transformer.Base
{
    public abstract class Template<TNode, TTransformer> : ITemplate<TNode, TTransformer>
        where TNode : class
        where TTransformer : Transformer<TTransformer, TNode>
    {
        #region Members

        public virtual TTransformer Transformer { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Transforms the current node
        /// </summary>
        /// <param name="node">The node to transform</param>
        /// <returns>
        /// true if the node has transformed by this template or one of its subtemplates
        /// false if the node was not transformed
        /// </returns>
        public abstract bool Transform(TNode node);

        #endregion
    }
}
