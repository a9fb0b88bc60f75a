/*
 * Each member is a distinct power of two, so several contents combine with bitwise OR. For
 * example, Minimum | Reduit gives 2 + 4 = 6. Aucun is zero, so HasFlag(Aucun) is true for every
 * value. NonDefini is bit 1 and combines like any other part.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations
{
    /// <summary>
    /// Contenu d'une synchronisation collaborative ; les parties se combinent.
    /// </summary>
    [Flags]
    public enum NiveauContenuSynchronisation
    {
        Aucun = 0,
        NonDefini = 1,
        Minimum = 2,
        Reduit = 4,
        Complete = 8,
        DossierComplet = 16,
        DossierCollaboratifSansDonnees = 32,
        ConsultationPlus = 64,
        ConsultationPlusSansLignesDePieces = 128,
        DescriptionPlus = 256,
        DescriptionSansDroit = 512,
        DescriptionSansLignesPiecesSansDroit = 1024,
        EchangesConceptsCollaboratifs = 2048,
        EchangesDossierEtalon = 4096,
        Entreprises = 8192,
        RegexpIpaEtFamilleAgricole = 16384,
        TableauxBordEditiques = 32768,
        TransfertPlus = 65536
    }
}
