using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// The described value is taken from the member through a cast, so it always equals the enum
    /// value.
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeTransfPSDossier")]
    public enum TypeDossierTransfert
    {
        /// <summary>
        /// Dossier original
        /// </summary>
        [EnumValueDescription("Original", (int) Original)]
        Original = 0,

        /// <summary>
        /// Copie du dossier
        /// </summary>
        [EnumValueDescription("Copie", (int) Copie)]
        Copie = 1,

        /// <summary>
        /// Dossier restauré
        /// </summary>
        [EnumValueDescription("Restaure", (int) Restaure)]
        Restaure = 2,

        /// <summary>
        /// Type de dossier inconnu
        /// </summary>
        [EnumValueDescription("Inconnu", (int) Inconnu)]
        Inconnu = 3,

        /// <summary>
        /// Dossier serveur transféré sur un poste
        /// </summary>
        [EnumValueDescription("DossierServeurPoste", (int) DossierServeurPoste)]
        DossierServeurPoste = 4,

        /// <summary>
        /// Dossier transféré sans blocage
        /// </summary>
        [EnumValueDescription("Ok", (int) Ok)]
        Ok = 5
    }
}
