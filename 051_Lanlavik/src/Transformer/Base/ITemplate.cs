namespace Lanlavik.Transformer.Base
{
    /// <summary>
    /// Modèle de transformation d'un nœud par un transformateur.
    /// </summary>
    /// <typeparam name="TNode">Type des nœuds transformés.</typeparam>
    /// <typeparam name="TTransformer">Type du transformateur.</typeparam>
    public interface ITemplate<TNode, TTransformer>
        where TNode : class
        where TTransformer : Transformer<TTransformer, TNode>
    {
        /// <summary>
        /// Transformateur qui applique le modèle.
        /// </summary>
        TTransformer Transformer { get; set; }

        /// <summary>
        /// Transforme <paramref name="node"/> ; faux si le modèle ne s'y applique pas.
        /// </summary>
        bool Transform(TNode node);
    }
}
