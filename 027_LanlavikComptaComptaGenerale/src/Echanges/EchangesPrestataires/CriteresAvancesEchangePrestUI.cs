/*
 * Holds the advanced criteria for a provider exchange as plain auto-properties: one TypeCaracteres
 * value, five Selectionne flags for which kinds of data are included, and six flags for which
 * settings may be changed. No property checks or updates another, so a new instance has every flag
 * false and TypeCaracteres at the enum's value 0 until a caller assigns them.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class CriteresAvancesEchangePrestUI
    {
        #region Proprietes

        #region TypeCaracteres 
        /// <summary>
        /// Defaults to the value 0 of TypeCaracteres, whether or not that enum names a member for
        /// it.
        /// </summary>
        public TypeCaracteres TypeCaracteres
        {
            get;
            set;
        }
        #endregion

        #region EstComptesTvaJournauxSelectionne
        public bool EstComptesTvaJournauxSelectionne
        {
            get;
            set;
        }
        #endregion
        #region EstAutresDonneesCptSelectionne
        public bool EstAutresDonneesCptSelectionne
        {
            get;
            set;
        }
        #endregion
        #region EstParametrageAnalytiqueSelectionne
        public bool EstParametrageAnalytiqueSelectionne
        {
            get;
            set;
        }
        #endregion
        #region EstEcrituresSelectionne
        public bool EstEcrituresSelectionne
        {
            get;
            set;
        }
        #endregion
        #region EstCommentairesSelectionne
        public bool EstCommentairesSelectionne
        {
            get;
            set;
        }
        #endregion

        #region EstComptesModifiable
        /// <summary>
        /// The Modifiable flags are separate from the Selectionne flags above, and nothing here
        /// ties one kind to the other.
        /// </summary>
        public bool EstComptesModifiable
        {
            get;
            set;
        }
        #endregion
        #region EstJournauxModifiable
        public bool EstJournauxModifiable
        {
            get;
            set;
        }
        #endregion
        #region EstTvaModifiable
        public bool EstTvaModifiable
        {
            get;
            set;
        }
        #endregion
        #region EstParametrageAnalytiqueModifiabe
        public bool EstParametrageAnalytiqueModifiable
        {
            get;
            set;
        }
        #endregion
        #region EstEclaterProrataModifiabe
        /// <summary>
        /// The name ends in Modifiabe, so anything that binds to it by name must use that exact
        /// spelling.
        /// </summary>
        public bool EstEclaterProrataModifiabe
        {
            get;
            set;
        }
        #endregion
        #region EstTransfertANouveauxModifiable
        public bool EstTransfertANouveauxModifiable
        {
            get;
            set;
        } 
        #endregion
        #endregion //Proprietes
    }
}
