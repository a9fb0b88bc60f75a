namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// ITransformeur
    /// </summary>
    public interface ITransformateurPatchEnGenere
    {
        /// <summary>
        /// Utilisation d'autre power shell pour l'unpatch
        /// </summary>
        /// <param name="patchPackageFileName"></param>
        bool TransformerPatchEnGenerer(string patchPackageFileName);
    }
}
