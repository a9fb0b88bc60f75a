/*
 * Extends the layout inherited from EchangeCOFTWAnalytique with a Pourcentage field on a local
 * decimal column, and declares its own table name.
 */
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangeCOFTWAnaMvt : EchangeCOFTWAnalytique
    {
        #region Constantes
        private const string _pourcentage = "Pourcentage";
        #endregion

        public virtual string NomTable { get { return "AnaMvt"; } }
        /// <summary>
        /// Ten characters from 54, right-aligned and trimmed. It is the only description in these
        /// layouts that sets LongueurVariable.
        /// </summary>
        public virtual DescriptionChampCOFTW Pourcentage
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_pourcentage, typeof(decimal)),
                    IndiceDeDepart = 54,
                    Longueur = 10,
                    SupprimerEspace = true,
                    LongueurVariable = true
                };
            }
        }
    }
}
