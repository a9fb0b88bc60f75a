namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Type de contrôle de la caisse en compta collaborative
    /// </summary>
    public enum TypeControleCaisseV1
    {
        PasDeControle,
        AControler,
        ControlePartiel,
        ControleSilencieux
    }
}
