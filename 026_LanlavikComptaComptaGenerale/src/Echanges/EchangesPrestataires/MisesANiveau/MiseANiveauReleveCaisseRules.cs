using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Mise à niveau des Relevés caisse
    /// </summary>
    public static class MiseANiveauReleveCaisseRules
    {
        #region Méthode EstUnReleveAModifier
        /// <summary>
        /// Permet de savoir si on récupère le relevé de caisse du fichier
        /// </summary>
        /// <param name="releveFichier">relevé récupéré du fichier</param>
        /// <param name="releveBase">relevé en base</param>
        /// <returns>True si il faut modifier ou false sinon</returns>
        public static bool EstUnReleveAModifier(ReleveCaisse releveFichier, ReleveCaisse releveBase)
        {
            // Unknown state pairs, such as an update-level stored statement meeting a level 2
            // file, keep this false, so the stored statement is kept.
            bool retour = false;

            //cas 1 : les 2 sont niveau 2
            if (releveFichier.EtatReleve == EtatReleveCaisse.Niveau2 && releveBase.EtatReleve == EtatReleveCaisse.Niveau2)
            {
                // Only a strictly later modification date replaces the stored statement; equal
                // dates keep it.
                if (releveFichier.DtModifReleve.IsGreaterThan(releveBase.DtModifReleve))
                {
                    retour = true;
                }
                else
                {
                    retour = false;
                }
            }

            //cas 2 : le fichier est niveau 2 mais pas la mise à jour
            if (releveFichier.EtatReleve == EtatReleveCaisse.Niveau2 && releveBase.EtatReleve == EtatReleveCaisse.NiveauMiseAJour)
            {
                retour = false;
            }

            //cas 3 : le fichier est mise à jour et pas la base
            if (releveFichier.EtatReleve == EtatReleveCaisse.NiveauMiseAJour && releveBase.EtatReleve == EtatReleveCaisse.Niveau2)
            {
                // An update-level file always wins over a level 2 stored statement, whatever the
                // dates.
                retour = true;
            }

            //cas 4 : les 2 sont niveau mise à jour
            if (releveFichier.EtatReleve == EtatReleveCaisse.NiveauMiseAJour && releveBase.EtatReleve == EtatReleveCaisse.NiveauMiseAJour)
            {
                if (releveFichier.DtModifReleve.IsGreaterThan(releveBase.DtModifReleve))
                {
                    retour = true;
                }
                else
                {
                    retour = false;
                }
            }

            return retour;
        }
        #endregion

        #region Méthodes CalculChiffreAffaireTTC
        /// <summary>
        /// Calcul du chiffre d'affaires
        /// Fonction commune à l'import TXT et l'import XML
        /// </summary>
        /// <param name="releveCaisse">le relevé Caisse</param>
        /// <returns>la somme des montants des ventes</returns>
        public static Decimal CalculChiffreAffaireTTC(ReleveCaisse releveCaisse)
        {
            // Sales with no TTC amount are skipped, so a statement with no usable sales gives
            // zero; a null sales list throws.
            Decimal ChiffreAffaireTTC = new Decimal();

            foreach (ReleveVenteCaisse releveVenteCaisse in releveCaisse.ListeReleveVentes)
            {
                if (releveVenteCaisse.MontantTTC.HasValue)
                {
                    // For example 12.50 and 7.50 with one empty amount give 20.00.
                    ChiffreAffaireTTC += releveVenteCaisse.MontantTTC.Value;
                }
            }

            return ChiffreAffaireTTC;
        }
        #endregion

        #region Méthode CalculPanierMoyenTTC
        /// <summary>
        /// Permet de remplir le panier moyen
        /// </summary>
        /// <param name="releveCaisse">Relevé de Caisse</param>
        /// <returns>retourne le panier moyen</returns>
        public static Decimal? CalculPanierMoyenTTC(ReleveCaisse releveCaisse)
        {
            // A missing or zero customer count yields null rather than dividing by zero.
            if (releveCaisse.NbClient.HasValue && releveCaisse.NbClient > 0)
            {
                // Uses the stored total, not a fresh sum, so the total must be computed first; a
                // missing total counts as zero, e.g. 150.00 for 4 customers gives 37.50.
                return releveCaisse.ChiffreAffaireTTC.GetValueOrDefault() / releveCaisse.NbClient;
            }
            else
            {
                return null;
            }
        }


        #endregion
    }
}
