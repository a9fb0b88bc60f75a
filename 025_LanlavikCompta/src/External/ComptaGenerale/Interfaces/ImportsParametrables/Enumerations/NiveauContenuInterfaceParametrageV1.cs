/*
 * Flag set choosing which parts of a parameterised import setup are included; Base, 0, is the bare
 * setup and each other part has its own bit.
 */
using System;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    [Flags]
    public enum NiveauContenuInterfaceParametrageV1
    {
        /// <summary>
        /// Being zero, Base cannot be detected with a bitwise and; it means no part is set.
        /// </summary>
        Base = 0,
        CorrespondanceCompte = 1,
        CorrespondanceCompteAuxiliaire = 2,
        CorrespondanceJournal = 4,
        CorrespondanceTVA = 8,
        CorrespondanceActivite = 16,
        Commentaire = 32,
        Colonne = 64,
        ColonneFin = 128,
        IgnorerLigneSelonRadical = 256,
        /// <summary>
        /// Parts run as powers of two from 1 to 1024, so all eleven together make 2047.
        /// </summary>
        Segment = 512,
        SeparateurLigne = 1024,
        /// <summary>
        /// Each Liste name aliases the bit of its single form, so ListeColonne | ColonneFin is 64 +
        /// 128 = 192.
        /// </summary>
        ListeSeparateurLigne = SeparateurLigne,
        ListeColonne = Colonne,
        ListeColonneFin = ColonneFin,
        ListeSegment = Segment,
        ListeCorrespondanceActivite = CorrespondanceActivite,
        ListeCorrespondanceCompte = CorrespondanceCompte,
        ListeCorrespondanceCompteAuxiliaire = CorrespondanceCompteAuxiliaire,
        ListeCorrespondanceJnl = CorrespondanceJournal,
        ListeCorrespondanceTVA = CorrespondanceTVA,
        ListeRadicalAIgnorer = IgnorerLigneSelonRadical
    }
}
