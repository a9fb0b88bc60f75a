using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Ged;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs
{
    /// <summary>
    /// Rules for the document archive settings of reports and booklets: empty and complete checks,
    /// merging, path placeholders and pruning.
    /// </summary>
    public static class ParamGedRules
    {
        /// <summary>
        /// Longueur maximale possible dans l'interface pour le libellé des états et des plaquettes.
        /// </summary>
        public static readonly int LongueurMaximaleLibelle = 50;

        /// <summary>
        /// Méthode permettant de s'assurer que les données envoyées par l'utilisateur sont conformes aux besoins de l'application
        /// </summary>
        /// <param name="paramGedDonneesEtat">Données d'un état envoyées par l'utilisateur</param>
        public static bool EstDonneeVide(ParamGedDonneesEtat paramGedDonneesEtat)
        {
            if (!paramGedDonneesEtat.Action.HasValue
                && string.IsNullOrEmpty(paramGedDonneesEtat.CodeSectionBellatroOffice)
                && string.IsNullOrEmpty(paramGedDonneesEtat.CodeSectionPdf)
                && string.IsNullOrEmpty(paramGedDonneesEtat.CodeSectionPublication)
                && !paramGedDonneesEtat.ConfirmationUtilisateur.HasValue
                && !paramGedDonneesEtat.EstDossierPermanent.HasValue
                && string.IsNullOrEmpty(paramGedDonneesEtat.MotsCles)
                && string.IsNullOrEmpty(paramGedDonneesEtat.Propriete)
                && string.IsNullOrEmpty(paramGedDonneesEtat.TypeDoc))
            {
                return true;
            }
            return false;
        } // End

        /// <summary>
        /// Méthode permettant de s'assurer que les données envoyées par l'utilisateur sont conformes aux besoins de l'application
        /// </summary>
        /// <param name="paramGedDonneesPlaquette">Données d'une plaquette envoyées par l'utilisateur</param>
        public static bool EstDonneeVide(ParamGedDonneesPlaquette paramGedDonneesPlaquette)
        {
            if (!paramGedDonneesPlaquette.Action.HasValue
                && string.IsNullOrEmpty(paramGedDonneesPlaquette.CodeSectionPdf)
                && string.IsNullOrEmpty(paramGedDonneesPlaquette.CodeSectionPublication)
                && !paramGedDonneesPlaquette.ConfirmationUtilisateur.HasValue
                && !paramGedDonneesPlaquette.EstDossierPermanent.HasValue
                && string.IsNullOrEmpty(paramGedDonneesPlaquette.MotsCles)
                && string.IsNullOrEmpty(paramGedDonneesPlaquette.Propriete)
                && string.IsNullOrEmpty(paramGedDonneesPlaquette.TypeDoc))
            {
                return true;
            }
            return false;
        } // End

        /// <summary>
        /// Returns the placeholders of the applicable list that appear in the path, in list order,
        /// not in path order. Matching is case-sensitive and ordinal. A null path throws.
        /// </summary>
        public static List<string> RecupererJokers(string cheminEmplacementDocGed, bool estIndiv)
        {
            var listeSansChampsVides = new List<string>();

            var listeJokers = ObtenirListeJokersRepertories(estIndiv);

            foreach (var joker in listeJokers)
            {
                if (cheminEmplacementDocGed.Contains(joker))
                {
                    listeSansChampsVides.Add(joker);
                }
            }
            return listeSansChampsVides;
        } // End

        /// <summary>
        /// Every key is replaced wherever it appears, in dictionary order. A null value removes the
        /// key text from the path.
        /// </summary>
        public static string RemplacerJokersParValeur(Dictionary<string, string> listeValeursJokers, string cheminEmplacementDocGed)
        {
            var joker = string.Empty;

            foreach (var cleJoker in listeValeursJokers.Keys)
            {
                listeValeursJokers.TryGetValue(cleJoker, out joker);
                cheminEmplacementDocGed = cheminEmplacementDocGed.Replace(cleJoker, joker);
            }

            return cheminEmplacementDocGed;
        } // End

        /// <summary>
        /// A new list is built on each call, so callers may change it. %GROUPE% and %SITE% apply
        /// only when estIndiv is false.
        /// </summary>
        public static List<string> ObtenirListeJokersRepertories(bool estIndiv)
        {
            List<string> listeJokers = new List<string>
            {
                "%DOSSIER%",
                "%LIB_DOSSIER%",
                "%FIN_EXO%",
                "%FOJUR%",
                "%CATEG%",
                "%JOUR_FIN_EXO%",
                "%MOIS_FIN_EXO%",
                "%ANNEE_FIN_EXO%",
                "%JOUR_DEBUT_EXO%",
                "%MOIS_DEBUT_EXO%",
                "%ANNEE_DEBUT_EXO%"
            };

            if (!estIndiv)
            {
                listeJokers.Add("%GROUPE%");
                listeJokers.Add("%SITE%");
            }

            return listeJokers;
        }

        /// <summary>
        /// Méthode permettant de s'assurer que les données envoyées par l'utilisateur sont conformes aux besoins de l'application
        /// </summary>
        /// <param name="paramGedDonneesEtat">Données d'un état envoyées par l'utilisateur</param>
        public static bool EstDonneeComplete(ParamGedDonneesEtat paramGedDonneesEtat)
        {
            if (paramGedDonneesEtat.Action.HasValue
                && !string.IsNullOrEmpty(paramGedDonneesEtat.CodeSectionBellatroOffice)
                && !string.IsNullOrEmpty(paramGedDonneesEtat.CodeSectionPdf)
                && !string.IsNullOrEmpty(paramGedDonneesEtat.CodeSectionPublication)
                && paramGedDonneesEtat.ConfirmationUtilisateur.HasValue
                && paramGedDonneesEtat.EstDossierPermanent.HasValue
                && !string.IsNullOrEmpty(paramGedDonneesEtat.MotsCles)
                && !string.IsNullOrEmpty(paramGedDonneesEtat.Propriete)
                && !string.IsNullOrEmpty(paramGedDonneesEtat.TypeDoc))
            {
                return true;
            }
            return false;
        } // End

        /// <summary>
        /// Méthode permettant de s'assurer que les données envoyées par l'utilisateur sont conformes aux besoins de l'application
        /// </summary>
        /// <param name="paramGedDonneesPlaquette">Données d'une plaquette envoyées par l'utilisateur</param>
        public static bool EstDonneeComplete(ParamGedDonneesPlaquette paramGedDonneesPlaquette)
        {
            if (paramGedDonneesPlaquette.Action.HasValue
                && !string.IsNullOrEmpty(paramGedDonneesPlaquette.CodeSectionPdf)
                && !string.IsNullOrEmpty(paramGedDonneesPlaquette.CodeSectionPublication)
                && paramGedDonneesPlaquette.ConfirmationUtilisateur.HasValue
                && paramGedDonneesPlaquette.EstDossierPermanent.HasValue
                && !string.IsNullOrEmpty(paramGedDonneesPlaquette.MotsCles)
                && !string.IsNullOrEmpty(paramGedDonneesPlaquette.Propriete)
                && !string.IsNullOrEmpty(paramGedDonneesPlaquette.TypeDoc))
            {
                return true;
            }
            return false;
        } // End

        /// <summary>
        /// Méthode permettant de combiner les données d'un état fournies par l'utilisateur avec les données de référence.
        /// </summary>
        /// <param name="donneesEtatRef">Les données d'un état fournies en tant que référence (Données de l'utilisateur connecté)</param>
        /// <param name="donneesEtatCompl">Les données d'un état fournies en tant que complément (Données de l'utilisateur administrateur)</param>
        public static ParamGedDonneesEtat FusionnerParamGedDonneesEtat(ParamGedDonneesEtat donneesEtatRef, ParamGedDonneesEtat donneesEtatCompl)
        {
            return new ParamGedDonneesEtat
            {
                CodeSectionPdf = string.IsNullOrEmpty(donneesEtatRef.CodeSectionPdf) ? donneesEtatCompl.CodeSectionPdf : donneesEtatRef.CodeSectionPdf,
                CodeSectionBellatroOffice = string.IsNullOrEmpty(donneesEtatRef.CodeSectionBellatroOffice) ? donneesEtatCompl.CodeSectionBellatroOffice : donneesEtatRef.CodeSectionBellatroOffice,
                CodeSectionPublication = string.IsNullOrEmpty(donneesEtatRef.CodeSectionPublication) ? donneesEtatCompl.CodeSectionPublication : donneesEtatRef.CodeSectionPublication,
                Action = !donneesEtatRef.Action.HasValue ? donneesEtatCompl.Action : donneesEtatRef.Action,
                ConfirmationUtilisateur = !donneesEtatRef.ConfirmationUtilisateur.HasValue ? donneesEtatCompl.ConfirmationUtilisateur : donneesEtatRef.ConfirmationUtilisateur,
                Propriete = string.IsNullOrEmpty(donneesEtatRef.Propriete) ? donneesEtatCompl.Propriete : donneesEtatRef.Propriete,
                MotsCles = string.IsNullOrEmpty(donneesEtatRef.MotsCles) ? donneesEtatCompl.MotsCles : donneesEtatRef.MotsCles,
                EstDossierPermanent = !donneesEtatRef.EstDossierPermanent.HasValue ? donneesEtatCompl.EstDossierPermanent : donneesEtatRef.EstDossierPermanent,
                TypeDoc = string.IsNullOrEmpty(donneesEtatRef.TypeDoc) ? donneesEtatCompl.TypeDoc : donneesEtatRef.TypeDoc
            };
        } // End

        /// <summary>
        /// Méthode permettant de combiner les données d'une plaquette fournies par l'utilisateur avec les données de référence.
        /// </summary>
        /// <param name="donneesPlaquetteRef">Les données d'une plaquette fournies en tant que référence (Données de l'utilisateur connecté)</param>
        /// <param name="donneesPlaquetteCompl">Les données d'une plaquette fournies en tant que complément (Données de l'utilisateur administrateur)</param>
        public static ParamGedDonneesPlaquette FusionnerParamGedDonneesPlaquette(ParamGedDonneesPlaquette donneesPlaquetteRef, ParamGedDonneesPlaquette donneesPlaquetteCompl)
        {
            return new ParamGedDonneesPlaquette
            {
                CodeSectionPdf = string.IsNullOrEmpty(donneesPlaquetteRef.CodeSectionPdf) ? donneesPlaquetteCompl.CodeSectionPdf : donneesPlaquetteRef.CodeSectionPdf,
                CodeSectionPublication = string.IsNullOrEmpty(donneesPlaquetteRef.CodeSectionPublication) ? donneesPlaquetteCompl.CodeSectionPublication : donneesPlaquetteRef.CodeSectionPublication,
                Action = !donneesPlaquetteRef.Action.HasValue ? donneesPlaquetteCompl.Action : donneesPlaquetteRef.Action,
                ConfirmationUtilisateur = !donneesPlaquetteRef.ConfirmationUtilisateur.HasValue ? donneesPlaquetteCompl.ConfirmationUtilisateur : donneesPlaquetteRef.ConfirmationUtilisateur,
                Propriete = string.IsNullOrEmpty(donneesPlaquetteRef.Propriete) ? donneesPlaquetteCompl.Propriete : donneesPlaquetteRef.Propriete,
                MotsCles = string.IsNullOrEmpty(donneesPlaquetteRef.MotsCles) ? donneesPlaquetteCompl.MotsCles : donneesPlaquetteRef.MotsCles,
                EstDossierPermanent = !donneesPlaquetteRef.EstDossierPermanent.HasValue ? donneesPlaquetteCompl.EstDossierPermanent : donneesPlaquetteRef.EstDossierPermanent,
                TypeDoc = string.IsNullOrEmpty(donneesPlaquetteRef.TypeDoc) ? donneesPlaquetteCompl.TypeDoc : donneesPlaquetteRef.TypeDoc
            };
        } // End

        /// <summary>
        /// Méthode permettant de supprimer dans la liste des états fournie, les éléments détenant des données vides.
        /// </summary>
        /// <param name="paramGedEtat">Données des états disponibles dans le paramétrage</param>
        public static void SupprimerElementsVides(ParamGedEtat paramGedEtat)
        {
            // Empty report entries are removed first. A report type is then removed only for its
            // own empty data, even when it still has reports or has lost all of them.
            if (paramGedEtat != null)
            {
                // The count is gathered but not returned.
                int nombreElementsSupprimes = 0;

                foreach (var typeEtatDetail in paramGedEtat.TypeEtatDetails)
                {
                    nombreElementsSupprimes += typeEtatDetail.EtatDetails.RemoveAll(etat => etat.Donnees == null || EstDonneeVide(etat.Donnees));
                }

                paramGedEtat.TypeEtatDetails.RemoveAll(typeEtat => typeEtat.Donnees == null || EstDonneeVide(typeEtat.Donnees));
            }
        } // End

        /// <summary>
        /// Méthode permettant de supprimer dans la liste des plaquettes fournie, les éléments détenant des données vides.
        /// </summary>
        /// <param name="paramGedPlaquette">Données des plaquettes disponibles dans le paramétrage</param>
        public static void SupprimerElementsVides(ParamGedPlaquette paramGedPlaquette)
        {
            if (paramGedPlaquette != null)
            {
                paramGedPlaquette.Details.RemoveAll(detail => detail.Donnees == null || EstDonneeVide(detail.Donnees));
            }
        } // End
    }
}
