using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Values are fixed explicitly; EnvoiDossier keeps the description key "TransfertDossier", so
    /// the two names differ on purpose.
    /// </summary>
    public enum TypeRapportTransfPS
    {
        [EnumValueDescription("TransfertDossier", 0)]
        EnvoiDossier = 0,

        [EnumValueDescription("ReceptionDossier", 1)]
        ReceptionDossier = 1,

        [EnumValueDescription("ModifStatut", 2)]
        ModifStatut = 2,

        [EnumValueDescription("EnvoiMAJ", 3)]
        EnvoiMAJ = 3,

        [EnumValueDescription("ReceptionMAJ", 4)]
        ReceptionMAJ = 4

    }
}
