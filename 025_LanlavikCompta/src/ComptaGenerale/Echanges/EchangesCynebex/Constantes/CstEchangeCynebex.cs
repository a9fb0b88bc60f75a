/*
 * Holds the shared strings of the Cynebex exchange: one file name, the keys for entity and
 * modification flags, the identifiers that carry the ISNT_ prefix, and composite format patterns
 * for output text file names. Callers fill the patterns with string.Format.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes
{
    public static class CstEchangeCynebex
    {
       /// <summary>
       /// These are static readonly rather than const, so other assemblies read the current value
       /// at run time instead of copying it in when they compile.
       /// </summary>
       public static readonly string FichierCynebex = "CYNEBEX.ISNT";
       public static readonly string ENTITE = "Entite";
       public static readonly string ESTAJOUT = "EstAjout";
            public static readonly string NONMODIFIABLE = "NonModifiable";
        public static readonly string TYPEMODIFICATION = "TypeModification";


        /// <summary>
        /// Each identifier is the ISNT_ prefix followed by an upper-case name, so any code that
        /// compares against these strings sees exactly this spelling and case.
        /// </summary>
        public static readonly string FICHIERRAPPBANCAIRE = "ISNT_RAPPBANCAIRE";
        public static readonly string FICHIERMODELEECRITURE = "ISNT_MODELEECRITURE";
        public static readonly string FICHIERENTETE = "ISNT_ENTETE";
        public static readonly string FICHIERRECOBAN = "ISNT_RECOBAN";
        public static readonly string FICHIERCOMPTE = "ISNT_COMPTE";
        public static readonly string FICHIEREXERCICE =  "ISNT_EXERCICE";
        public static readonly string FICHIERANALYTIQUE = "ISNT_ANALYTIQUE";
        public static readonly string FICHIERTVA = "ISNT_TVA";
        public static readonly string FICHIERJOURNAL = "ISNT_JOURNAL";
        public static readonly string FICHIERLETTRAGE = "ISNT_LETTRAGE";
        public static readonly string FICHIERECRITURE = "ISNT_ECRITURE";
        public static readonly string FICHIERLIBAUTO = "ISNT_LIBAUTO";
        public static readonly string FICHIERPARAMDOSDIV = "ISNT_PARAMDOSDIV";

        public static readonly string FICHIERPARAMDOS = "ISNT_PARAMDOS";
    public static readonly string FICHIERPARAMRADTIERS = "ISNT_PARAMRADTIERS";
    public static readonly string FICHIERETALON = "ISNT_ETALON";

        /// <summary>
        /// Composite format with a single placeholder: string.Format(NOMFICHIERISANETPARAMDOSSIER,
        /// "A") gives "A-paramdossier.txt".
        /// </summary>
        public static readonly string NOMFICHIERISANETPARAMDOSSIER = "{0}-paramdossier.txt";

        /// <summary>
        /// Two placeholders joined by hyphens: for the arguments "A" and "B" the result is
        /// "A-B-paramexercice.txt". The ecriture, lettrage and rapprochementsbancaires patterns
        /// below take their arguments in the same order.
        /// </summary>
        public static readonly string NOMFICHIERISANETPARAMEXERCICE = "{0}-{1}-paramexercice.txt";

        public static readonly string NOMFICHIERISANETECRITURE = "{0}-{1}-ecriture.txt";

        public static readonly string NOMFICHIERISANETLETTRAGE = "{0}-{1}-lettrage.txt";

        public static readonly string NOMFICHIERISANETRAPPBAN = "{0}-{1}-rapprochementsbancaires.txt";
    }

}
