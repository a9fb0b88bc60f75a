namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Contrôle de la caisse en compta collaborative.
    /// </summary>
    public enum TypeControleCaisse
    {
        PasDeControle,
        AControler,
        ControlePartiel,
        ControleSilencieux
    }
}
