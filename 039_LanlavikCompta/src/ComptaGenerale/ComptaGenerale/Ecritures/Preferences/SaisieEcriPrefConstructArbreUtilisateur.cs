using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Action = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Builds the entry preference branch once for each entry layout the user has rights to, using
    /// the shared _masque field as the layout currently being built.
    /// </summary>
    class SaisieEcriPrefConstructArbreUtilisateur : PrefUtilisateurConstructeurArbreBase
    {
        #region Fields de la classe

        /// <summary>Le masque de saisie actuel</summary>
        private MasqueSaisieEcriture _masque;

        /// <summary>
        /// Rubrique whose label is replaced by the name of the current layout.
        /// </summary>
        private const string _idRubriqueSaisieMasque = "372A8416-8813-4711-A0F2-8BC8366BFFAC";
        #endregion

        #region Methodes publiques et protegees de la classe

        /// <summary>Permet de retourner la commande affectée à la nouvelle rubrique de l'arbre</summary>
        /// <param name="rubriqueId">Identifiant de la rubrique dont on veut récupérer la commande</param>
        /// <returns>Une nouvelle instance de la commande associée à la nouvelle rubrique</returns>
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every layout branch opens the same form; the layout is told apart by the command
            // parameter.
            return UIFormProxy<SaisieEcrituresPrefUtilisateurFormProxy>.ShowCommand;
        }

        /// <summary>
        /// Permet de retourner le parametre de la commande affectée à la nouvelle rubrique de l'arbre
        /// </summary>
        /// <param name="idRubrique">Identifiant de la rubrique dont on veut récupérer la commande</param>
        /// <param name="idRubriqueParente">Identifiant de la rubrique parent de celle dont on veut récupérer la commande</param>
        /// <returns>Le nouveau paramètre de la commande</returns>
        protected override object ObtenirParametreCommande(Guid idRubrique, Guid idRubriqueParente)
        {
            // _masque is read while the branch is being built, so each rubrique captures the
            // layout it was created under.
            return new SaisieEcriPrefUtilParametre
                       {
                           IdMasque = _masque,
                           IdRubrique = idRubrique,
                           IdCategorie = IdCategorie,
                           IdRubriqueParente = idRubriqueParente
                       };
        }

        /// <summary>
        /// Récupère le libellé de la rubrique
        /// </summary>
        /// <param name="rubrique">La rubrique</param>
        /// <returns>Le libellé de la rubrique</returns>
        protected override string ObtenirLibelle(PreferenceRubrique rubrique)
        {
            // Only this rubrique shows the layout name; every other rubrique keeps its stored
            // label.
            if (GuidHelper.IsEqual(rubrique.Id, new Guid(_idRubriqueSaisieMasque)))
            {
                return EnumHelper.GetResourceString(_masque);
            }
            return rubrique.Libelle;
        }

        /// <summary>
        /// Création de l'arbre de parenté des préférences
        /// </summary>
        /// <param name="arbreParent">Le noeud parent</param>
        /// <param name="categorie">La catégorie</param>
        public override void DeterminerArbreDesRubriques(Action arbreParent, PreferenceCategorie categorie)
        {
            // _masque must be set before each base call, because the label, the action name and
            // the command parameter all read it during that call.
            foreach (MasqueSaisieEcriture masqueSaisieEcriture in Enum.GetValues(typeof(MasqueSaisieEcriture)))
            {
                // Layouts without a right, or not listed in MasqueEstGere, get no branch.
                if (MasqueEstGere(masqueSaisieEcriture))
                {
                    _masque = masqueSaisieEcriture;
                    // The base builder runs once per allowed layout, so with all six rights the
                    // same rubriques are added six times.
                    base.DeterminerArbreDesRubriques(arbreParent, categorie);
                }
            }
        }

        /// <summary>
        /// 	Permet de déterminer si un masque est géré
        /// </summary>
        /// <param name="masque"> Le masque a tester</param>
        /// <returns>True si le masque est géré</returns>
        private static bool MasqueEstGere(MasqueSaisieEcriture masque)
        {
            switch (masque)
            {
                case MasqueSaisieEcriture.Normal:
                    return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisiePiece);
                case MasqueSaisieEcriture.Bordereau:
                    return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieBordereau);
                case MasqueSaisieEcriture.Achat:
                    return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieAchat);
                case MasqueSaisieEcriture.Vente:
                    return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieVente);
                case MasqueSaisieEcriture.Tresorerie:
                    return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieTresorerie);
                case MasqueSaisieEcriture.OD:
                    return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieOD);
                // Any enum value not listed here is never shown, even if one is added to the enum
                // later.
                default: return false;
            }
        }

        /// <summary>
        /// Récupère le nom de l'action cliqué à partir de la rubrique
        /// </summary>
        /// <param name="rubrique">La rubrique</param>
        /// <returns>Le nom de l'action</returns>
        /// <remarks>On concatène le masque à la fin du nom d'action pour pouvoir l'identifier dans le <see cref="PreferencesValeursParDefaut"/></remarks>
        protected override string ObtenirNomAction(PreferenceRubrique rubrique)
        {
            // Adding the layout suffix keeps action names distinct across branches, for example
            // NomAction "X" under SaisieVente becomes "X_SaisieVente".
            return rubrique.NomAction + "_" + _masque.ToString();
        }

        #endregion

        #region Accesseurs / mutateurs

        /// <summary>Récupère si le constructeur de l'arbre de rubrique est visible</summary>
        protected override bool EstVisibleInterne
        {
            // The whole branch needs ReadWrite on user-linked entry settings, in addition to the
            // right for each layout.
            get { return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesUtilisateur) == RightType.Update; }
        }

        #endregion
    }
}
