/*
 * Implements ITransformateurPatchEnGenere by passing the patch package file name to
 * DeploymentUtils.TransformPatchAsGenerated and returning its boolean result.
 */
using Lanlavik.Progiciel.Deployment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public class TransformateurPatchEnGenere : ITransformateurPatchEnGenere
    {
        public bool TransformerPatchEnGenerer(string patchPackageFileName)
        {
            return DeploymentUtils.TransformPatchAsGenerated(patchPackageFileName);
        }
    }
}
