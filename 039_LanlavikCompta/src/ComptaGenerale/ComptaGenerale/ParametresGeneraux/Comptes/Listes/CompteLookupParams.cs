using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    /// Paramètres de la liste de choix des comptes.
    /// </summary>
    public class CompteLookupParams : IEtalonLookupParams
    {
        /// <summary>
        /// Filtre appliqué au chargement des comptes (dossier, exercice, intervalles...).
        /// </summary>
        public FiltreVisuelCompte Filtres { get; set; }

        /// <summary>
        /// Active la recherche dans le plan comptable étalon.
        /// </summary>
        public bool ActiverGestionEtalon { get; set; }

        /// <summary>
        /// Autorise la création automatique d'un compte depuis l'étalon.
        /// </summary>
        public bool AutoriseCreationAutomatique { get; set; }

        /// <summary>
        /// Autorise la création manuelle d'un compte.
        /// </summary>
        public bool AutoriseCreationManuelle { get; set; }

        /// <summary>
        /// Autorise la saisie d'un numéro de compte inexistant.
        /// </summary>
        public bool AutoriseSaisieInexistant { get; set; }

        /// <summary>
        /// Indique si la saisie d'un compte est obligatoire.
        /// </summary>
        public bool EstCompteObligatoire { get; set; }

        /// <summary>
        /// Caractère de complétion du numéro de compte.
        /// </summary>
        public CaractereCompletionCompte? CaractereCompletion { get; set; }

        /// <summary>
        /// Filtre personnalisé appliqué aux comptes du dossier.
        /// </summary>
        public Func<Compte, bool> FiltrePersoLookup { get; set; }

        /// <summary>
        /// Filtre personnalisé appliqué aux comptes du plan comptable étalon.
        /// </summary>
        public Func<CompteEtalon, bool> FiltrePersoLookupEtalon { get; set; }

        /// <summary>
        /// Indique si le filtre n'empêche pas la saisie d'un compte hors filtre.
        /// </summary>
        public bool EstFiltreNonBloquant { get; set; }

        /// <summary>
        /// Indique si la liste est utilisée en saisie d'écriture.
        /// </summary>
        public bool EstEnSaisieEcriture { get; set; }

        /// <summary>
        /// Indique si la liste est utilisée en saisie d'intervalle.
        /// </summary>
        public bool EstEnSaisieIntervalle { get; set; }

        /// <summary>
        /// Indique si la création d'un tiers est possible depuis la liste.
        /// </summary>
        public bool EstCreationTiersPossible { get; set; }

        /// <summary>
        /// Indique si la création d'un tiers coopérateur est possible depuis la liste.
        /// </summary>
        public bool EstCreationTiersCooperateurPossible { get; set; }

        /// <summary>
        /// Recherche le compte suivant lorsque le compte saisi n'existe pas.
        /// </summary>
        public bool RechercherSuivantSiInexistant { get; set; }

        /// <summary>
        /// Rôle du tiers à créer (null : choix proposé à l'utilisateur).
        /// </summary>
        public EnumRoleTiers? RoleTiers { get; set; }

        /// <summary>
        /// Crée un compte vide lorsque la valeur est nulle.
        /// </summary>
        public bool CreerCompteAVideSiNulle { get; set; }

        /// <summary>
        /// Taille de radical tiers imposée (null : celle du dossier).
        /// </summary>
        public int? TailleRadicalTiersForce { get; set; }
    }
}
