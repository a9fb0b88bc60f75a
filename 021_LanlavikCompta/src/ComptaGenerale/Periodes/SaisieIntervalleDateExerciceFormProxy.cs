using Lanlavik.Windows;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    public class SaisieIntervalleDateExerciceFormProxy : UIFormProxy<SaisieIntervalleDateExerciceFormProxy>
    {
        /// <summary>
        /// The form type name must match the UI form exactly, or every invoke below fails.
        /// </summary>
        public SaisieIntervalleDateExerciceFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.SaisieIntervalleDateExerciceForm")
        {
        }

        /// <summary>
        /// Méthode permettant d'afficher la fenêtre modale d'aide à la saisie d'un intervalle de dates.
        /// </summary>
        /// <param name="parametres"></param>
        /// <returns></returns>
        public IntervalleDateExerciceUI ShowModale(ParametresSaisieIntervalleDateExoUI parametres)
        {
            // The result is a hard cast. A null return yields null, and any other type throws
            // InvalidCastException.
            object[] parameters = new object[] { parametres};
            return (IntervalleDateExerciceUI)InvokeFunction("ShowModale", parameters);
        }

        /// <summary>
        /// Test l'ouverture de l'écran pour s'assurer qu'il n'y a pas d'erreur technique
        /// </summary>
        /// <returns></returns>
        public BusinessResult SaisieIntervalleDateExerciceFormTestOuverture()
        {
            // Opens the screen only to check it loads. The form must return a BusinessResult, or
            // the cast throws.
            return (BusinessResult)InvokeFunction("SaisieIntervalleDateExerciceFormTestOuverture");
        }
    }
}
