using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Contexte d'utilisation des libellés automatiques. Saisie et Reconnaissance se combinent ;
    /// les contextes de saisie portent Saisie, les autres valeurs désignent un contexte nommé,
    /// sans l'un ni l'autre.
    /// </summary>
    [Flags]
    public enum ContexteLibelleAuto
    {
        Saisie = 1,
        Dossier = 4,
        Ecritures = 8,
        LibelleSaisieOuCritereReconnaissance = Saisie | Reconnaissance,
        Reconnaissance = 2,
        ReleveBancaire = 16,
        Ecriture = 32,
        EcrituresValidees = 64,
        LibelleEcriture = 128,
        LookupParametrageLiaisonComptable = Saisie | 256,
        ParametrageLibelleReco = 512,
        SaisiePieceManuelle = Saisie | 1024,
        SaisieRapide = Saisie | 2048,
        Tresorerie = 4096
    }
}
