using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public static class ReportValeurRules
    {
        /// <summary>
        /// Est-ce-que le mode de fonctionnement n'est pas envisagée avec des cas dans lequel l'accès au paramétrage '<code>RepriseValeurDico</code>' est interdite
        /// </summary>
        public static bool EsRepriseValeurDicoAccessible(ModeFonctionnementApplication modeFonctionnement, bool estModeFAH)
        {
            // Access is refused only in individual mode when the FAH flag is set; every other
            // combination allows it.
            return !(object.Equals(modeFonctionnement, ModeFonctionnementApplication.Individuel) && estModeFAH);
        }
    }
}
