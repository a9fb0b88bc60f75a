using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Types de dossier à sauvegarder ; ils se combinent.
    /// </summary>
    [Flags]
    public enum TypeDossierSauvegarde
    {
        Dossier = 1,
        DossierTravail = 2,
        Test = 4,
        Etalon = 8,
        Poste = 16,
        Serveur = 32,
        BanqueCommune = 64,
        Referentiel = 128
    }
}
