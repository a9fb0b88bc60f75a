/*
 * Lists the kinds of line in a Cynebex exchange. No values are assigned, so members number from 0
 * in declaration order: ActiviteAnalytique is 0, Dossiers 5 and Version 28. Inserting a member
 * shifts every later value.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Enumerations
{
    /// <summary>
    /// Type d'une ligne d'un échange Cynebex.
    /// </summary>
    public enum TypeLigneCynebex
    {
        ActiviteAnalytique,
        AFFANALMV,
        CompteEtalon,
        CompteEtalonAnalytique,
        Comptes,
        /// <summary>
        /// The text of Dossiers, DossiersDivers, Exercice and Tva matches the NomTable strings of
        /// the table descriptions.
        /// </summary>
        Dossiers,
        DossiersDivers,
        Etalon,
        Exercice,
        EcheanceMouvement,
        Ecriture,
        FMOUV,
        Journal,
        Lettrage,
        LibelleAuto,
        LigneModeleEcriture,
        LigneModeleMouvement,
        LigneRepartitionAnalytique,
        ModeRapprochementBancaire,
        Mouvement,
        POST,
        ParametresDossier,
        QuantiteAnalytique,
        RadicauxTiers,
        RapprochementBancaire,
        STRUCDOSSDIV,
        Tiers,
        Tva,
        Version
    }
}
