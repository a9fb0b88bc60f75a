namespace Lanlavik.Compta.External.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Type d'un poste pour les transferts poste serveur
    /// </summary>
    public enum TypePosteV1
    {
        TypeDeploiement,
        TypeMajPatch,
        TypeMajSetup
    }
}
