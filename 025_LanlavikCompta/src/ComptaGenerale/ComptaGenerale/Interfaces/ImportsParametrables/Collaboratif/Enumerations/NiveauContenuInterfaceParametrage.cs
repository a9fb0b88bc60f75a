/*
 * Names the parts of an import interface setup as bit flags, so one value can combine several
 * parts. Each member takes its own power of two, and Aucun is 0.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération NiveauContenuInterfaceParametrage (valeurs nommées par le code).
    /// </summary>
    [Flags]
    public enum NiveauContenuInterfaceParametrage
    {
        /// <summary>
        /// Zero sets no bit, so HasFlag(Aucun) is true for every value.
        /// </summary>
        Aucun = 0,
        ListeCorrespondanceActivite = 1,
        ListeCorrespondanceCompte = 2,
        ListeCorrespondanceTva = 4,
        ListeSegment = 8,
        Commentaire = 16,
        ListeColonne = 32,
        ListeColonneFin = 64,
        /// <summary>
        /// Separate bit from ListeCorrespondanceCptAuxiliaire (32768). Likewise,
        /// ListeCorrespondanceJournal (256) and ListeCorrespondanceJnl (65536) are distinct bits.
        /// </summary>
        ListeCorrespondanceCompteAuxiliaire = 128,
        ListeCorrespondanceJournal = 256,
        ListeRadicalAIgnorer = 512,
        /// <summary>
        /// Separate bit from ListeSeparateursLigne (262144).
        /// </summary>
        ListeSeparateurLigne = 1024,
        EnregistrementMouvementNis = 2048,
        ExecutionMacro = 4096,
        GeneratationAutomatiqueLibelle = 8192,
        ImportDEcriture = 16384,
        ListeCorrespondanceCptAuxiliaire = 32768,
        ListeCorrespondanceJnl = 65536,
        ListeIgnorerLigneSelonRadical = 131072,
        ListeSeparateursLigne = 262144,
        MiseEnCorrespondanceDebitCredit = 524288,
        OptionsGenerales = 1048576,
        PrefixeFichier = 2097152,
        Separateur = 4194304,
        TypeDeFichier = 8388608,
        VerificationCoherencePieces = 16777216,
        /// <summary>
        /// This is 2^25, the highest bit, so all members together give 67108863. A new member needs
        /// an unused power of two, the next being 67108864.
        /// </summary>
        VerifierCoherencePiecesAvecMessageEnCasErreur = 33554432
    }
}
