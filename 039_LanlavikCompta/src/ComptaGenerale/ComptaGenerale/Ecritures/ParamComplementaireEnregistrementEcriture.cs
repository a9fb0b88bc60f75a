using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.GED;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    ///   Contient des informations complementaires necessaires aux traitements d'enregistrement d'une ecriture.
    /// </summary>
    public class ParamComplementaireEnregistrementEcriture
    {

        /// <summary>
        ///   Constructeur.
        /// </summary>
        /// <param name="modeAffichageJnl"> Mode d'affichage des journaux </param>
        /// <param name="cptContrepartieVisibleEntete">Vrai si le compte de contrepartie est visible dans l'entete</param>
        /// <param name="cptContrepartieVisibleMaitre">Vrai si le compte de contrepartie est visible dans le maitre</param>
        /// <param name="cheminGed">Chemin de GED associe au domaine courant</param>
        public ParamComplementaireEnregistrementEcriture(ModeAffichageJournal modeAffichageJnl, bool cptContrepartieVisibleEntete,
            bool cptContrepartieVisibleMaitre, InfosEmplacementDocumentsGed cheminGed)
        {
            // Captured once at construction; the setters are private, so these flags cannot change
            // after SauverEcriture starts using them.
            this.EstCompteContrepartieVisibleEcriture = cptContrepartieVisibleEntete;
            this.EstCompteContrepartieVisibleMaitre = cptContrepartieVisibleMaitre;
            // SauverEcriture excludes CompteId from the extra-accounting comparison only when this
            // is Contrepartie or ContrepartieOptimisee and the header counterpart account is
            // hidden.
            this.ModeAffichageJournal = modeAffichageJnl;
            // May be null; in that case links are still updated but the physical files of unlinked
            // documents are never deleted.
            this.CheminGed = cheminGed;
        }

        /// <summary>
        ///   Vrai si le compte de contrepartie est visible dans l'entete
        /// </summary>
        public Boolean EstCompteContrepartieVisibleEcriture
        {
            get;
            private set;
        }

        /// <summary>
        ///   Vrai si le compte de contrepartie est visible dans le maitre
        /// </summary>
        public Boolean EstCompteContrepartieVisibleMaitre
        {
            get;
            private set;
        }

        /// <summary>
        ///   Mode d'affichage des journaux
        /// </summary>
        public ModeAffichageJournal ModeAffichageJournal
        {
            get;
            private set;
        }

        /// <summary>
        ///   Chemin de GED associe au domaine courant
        /// </summary>
        public InfosEmplacementDocumentsGed CheminGed
        {
            get;
            private set;
        }
    }
}
