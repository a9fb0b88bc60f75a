/*
 * Defines a fixed catalogue of dotted string codes, one public static readonly field per code,
 * with no methods or state beyond them. Every value is the prefix held in Racine followed by the
 * field's exact name, so CompteInvalide holds Racine plus "CompteInvalide". The private constants
 * show how that prefix is built, but each public value repeats it as a full literal rather than
 * concatenating Racine. Editing Namespace or ResourceName therefore changes no code, and every
 * literal has to be kept in step by hand.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public static class ComptesErrorsCodes
    {
        #region Constantes

        /// <summary>
        /// Namespace is the C# namespace above without its leading Lanlavik.Compta. part.
        /// ResourceNameComplet is Namespace, a dot and ResourceName, and Racine is
        /// ResourceNameComplet plus a trailing dot, so Racine + "CompteInexistant" equals the
        /// CompteInexistant value exactly.
        /// </summary>
        private const string Namespace = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes";
        private const string ResourceName = "ComptesErrors";
        private const string ResourceNameComplet = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors";
        private const string Racine = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.";

        #endregion

        #region Codes d'erreur

        /// <summary>
        /// These strings are static readonly rather than const, so they are read from this class at
        /// run time. Callers in other assemblies see an edited literal without being recompiled,
        /// but none of these values can serve as a switch case label or an attribute argument.
        /// </summary>
        public static readonly string CompteNonNumerique = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteNonNumerique";
        public static readonly string CompteInexistant = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteInexistant";
        public static readonly string CompteInvalide = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteInvalide";
        public static readonly string ClasseCompteNonAutorisee = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.ClasseCompteNonAutorisee";
        public static readonly string RadicalCompteNonNumerique = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.RadicalCompteNonNumerique";
        public static readonly string CompteNonCorrespondFiltre = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteNonCorrespondFiltre";
        public static readonly string NumeroCompteSuperieurTailleDossier = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.NumeroCompteSuperieurTailleDossier";
        /// <summary>
        /// This differs from CreationSousCompteNonAutorisee below only by that field's trailing e.
        /// The two values are distinct strings, so an == or ordinal comparison against one never
        /// matches the other.
        /// </summary>
        public static readonly string CreationSousCompteNonAutorise = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CreationSousCompteNonAutorise";
        public static readonly string NbChiffreCreationSousCptVide = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.NbChiffreCreationSousCptVide";
        public static readonly string NbChiffreCreationSousCptImpossible = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.NbChiffreCreationSousCptImpossible";
        public static readonly string CompteDejaExistant = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteDejaExistant";
        public static readonly string CompteCentralisateurObligatoire = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteCentralisateurObligatoire";


        public static readonly string CompteNonAutoriseSaisie = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteNonAutoriseSaisie";
        public static readonly string CreationSousCompteNonAutorisee = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CreationSousCompteNonAutorisee";
        public static readonly string CompteCentralisateurCompteInexistant = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteCentralisateurCompteInexistant";
        public static readonly string CompteCreationAutoEchouee = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteCreationAutoEchouee";

        public static readonly string TypeCompteNonModifiable = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.TypeCompteNonModifiable";

        public static readonly string CompteAssocieInvalide = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteAssocieInvalide";

        public static readonly string CreationSousCompteEtalonNonAutorisee = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CreationSousCompteEtalonNonAutorisee";
        public static readonly string AucunCompteCentralisateur = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.AucunCompteCentralisateur";
        public static readonly string CodeAlphaExistant = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CodeAlphaExistant";
        #endregion
    }
}
