using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe représentant la valeur d'une ligne du contrôle de la TVA
    /// </summary>
    [DataContract]
    public class CtrlTVAValeurLigne
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="ctrlTVALigne">Paramètre de la ligne du contrôle TVA</param>
        public CtrlTVAValeurLigne(CtrlTVALigne ctrlTVALigne)
        {
            // Both lists start empty so that AjouterCtrlTVAValeurLigneDetail and callers can add
            // to them without null checks.
            CtrlTVALigne = ctrlTVALigne;
            ListeCtrlTVAValeurLigneDetail = new List<CtrlTVAValeurLigneDetail>();
            ListeCtrlTVAValeurLigneTaux = new List<CtrlTVAValeurLigneTaux>();
        }
        #endregion Constructeurs

        #region Méthodes

        /// <summary>
        /// Permet d'ajouter une ligne de détail à une ligne du CtrlTVAValeurLigne
        /// </summary>
        /// <param name="numeroCompte">Le numéro de compte client</param>
        /// <param name="numeroCompteCentralisateur">Le numéro de compte centralisateur (optionnel)</param>
        /// <param name="listeCompte">La liste des comptes du dossier (id codifié compte , Numéro de compte)</param>
        /// <returns>La ligne du détail ajoutée</returns>
        public CtrlTVAValeurLigneDetail AjouterCtrlTVAValeurLigneDetail(string numeroCompte, string numeroCompteCentralisateur, Dictionary<string, string> listeCompte)
        {
            // Validation des paramètres
            if (string.IsNullOrEmpty(numeroCompte))
            {
                // Empty string is rejected as well as null, both reported as
                // ArgumentNullException.
                throw new ArgumentNullException("numeroCompte", "Le numeroCompte doit être renseigné");
            }

            if (listeCompte == null)
            {
                throw new ArgumentNullException("listeCompte", "listeCompte doit être renseigné");
            }

            // Initialisation des variables
            string compteResultat = string.Empty;
            string libelleResulat = string.Empty;

            // Traitrment on vérifie si le compte est un compte centralisateur ou non
            if (string.IsNullOrWhiteSpace(numeroCompteCentralisateur))
            {
                compteResultat = numeroCompte;
                // Throws KeyNotFoundException when numeroCompte is absent from listeCompte;
                // callers must pass the full account list of the file.
                libelleResulat = listeCompte[numeroCompte];
            }
            else
            {
                // With a centralising account, the detail is filed under that account and the
                // label keeps the individual account in front, e.g. "411DUPONT-Dupont SA".
                compteResultat = numeroCompteCentralisateur;
                libelleResulat = numeroCompte + "-" + listeCompte[numeroCompte];
            }

            // Starts at zero; amounts and rates are filled in later by the caller through the
            // returned instance.
            var ctrlTVAValeurLigneDetailRes = new CtrlTVAValeurLigneDetail
            {
                Compte = compteResultat,
                Libelle = libelleResulat,
                Montant = 0,
                ListeCtrlTVAValeurLigneTaux = new List<CtrlTVAValeurLigneTaux>(),
            };

            // The detail is kept on this line before being returned, so changes made through the
            // returned reference show up here.
            ListeCtrlTVAValeurLigneDetail.Add(ctrlTVAValeurLigneDetailRes);

            return ctrlTVAValeurLigneDetailRes;
        }
        #endregion Méthodes

        #region Propriétés

        [DataMember]
        public bool EstModifieManuellement { get; set; }

        [DataMember]
        public bool EstSaisieDetail { get; set; }

        [DataMember]
        public decimal Montant { get; set; }

        [DataMember]
        public CtrlTVALigne CtrlTVALigne { get; set; }

        [DataMember]
        public List<CtrlTVAValeurLigneTaux> ListeCtrlTVAValeurLigneTaux { get; set; }

        [DataMember]
        public List<CtrlTVAValeurLigneDetail> ListeCtrlTVAValeurLigneDetail { get; set; }

        #endregion Propriétés
    }
}
