using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires.Parametrages
{
    /// <summary>
    /// Paramétre à envoyer pour l'archivage des comptes BI
    /// </summary>
    public class ParamDesactiverComptesBI
        : DossierPlateforme
    {
        /// <summary>
        /// Comptes à désactiver
        /// </summary>
        public List<ComptePlateforme> ComptesADesactiver { get; } = new List<ComptePlateforme>();
    }

    /// <summary>
    /// Paramétrage permettant d'obtenir la liste des comptes associés au dossier de la plateforme.
    /// </summary>
    public class ParamFournirListeComptePlateforme
        : DossierPlateforme
    {
        /// <summary>
        /// Si true on force la mise à jour des comptes
        /// </summary>
        public bool ForcerMiseAJourCompte { get; set; }
    }

    /// <summary>
    /// Paramétrage permettant de modifier la date de début de transfert d'un compte de la plateforme.
    /// </summary>
    public class ParamModifDateTransfertCompte 
        : DossierPlateforme
    {
        /// <summary>
        /// Identifiant du compte dans la plateforme
        /// </summary>
        public int ComptePlateformeId { get; set; }

        /// <summary>
        /// Date de début de transfert du compte
        /// </summary>
        public DateTime DateDebutTransfert { get; set; }
    }
}
