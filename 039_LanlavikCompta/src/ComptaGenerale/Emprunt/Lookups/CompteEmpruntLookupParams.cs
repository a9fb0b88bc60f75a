using System;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    /// <summary>
    /// Paramètres passés à la lookup Comptes des Emprunts.
    /// </summary>
    public class CompteEmpruntLookupParams
    {
        #region Attributs

        /// <summary>
        /// Objet contenant les informations du dossier et domaine sélectionné.
        /// </summary>
        private EntreeComptaUIContext _entreeComptaUIContext;

        /// <summary>
        /// Variable permettant de savoir si l'utilisateur souhaite gérer la création d'un compte d'emprunt.
        /// </summary>
        /// <devdoc>
        /// Utilisé uniquement pour le paramétrage de la lookup des comptes emprunts à partir de l'assistant comptable.
        /// </devdoc>
        private Boolean _gererCreationCompteEmprunt;

        /// <summary>
        /// Permet de savoir si l'utilisateur souhaite exclure les comptes non tenus en comptabilité.
        /// </summary>
        private Boolean _exclureComptesNonControle;

        /// <summary>
        /// Permet de savoir si l'utilisateur souhaite accepter un compte inexistant dans la lookup.
        /// </summary>
        /// <devdoc>
        /// Permet de gérer la saisie libre dans les lookups des comptes d'emprunts.
        /// </devdoc>
        private Boolean _accepterCompteInexistant;

        /// <summary>
        /// Permet de savoir si l'utilisateur souhaite gérer l'auto-complétion.
        /// </summary>
        private Boolean _autoCompleterSaisie;

        /// <summary>
        /// Caractère à utiliser pour l'auto-complétion.
        /// </summary>
        private Char _caractereAutoCompletion;
        
        //Code de l'exercice
        private int _codeExercice;
        
        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient ou définit les informations du dossier et domaine sélectionnés.
        /// </summary>
        public EntreeComptaUIContext EntreeComptaUIContext
        {
            get { return _entreeComptaUIContext; }
            set { _entreeComptaUIContext = value; }
        }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        public int CodeExercice
        {
            get { return _codeExercice; }
            set { _codeExercice = value; }
        }

        /// <summary>
        /// Propriété permettant de définir si l'utilisateur souhaite gérer la création d'un compte d'emprunt.
        /// </summary>
        public Boolean GererCreationCompteEmprunt
        {
            get { return _gererCreationCompteEmprunt; }
            set { _gererCreationCompteEmprunt = value; }
        }

        /// <summary>
        /// Propriété permettant de définir si les comptes non tenus en comptabilité doivent être exclus (vrai) ou non (faux).
        /// </summary>
        public Boolean ExclureComptesNonControle
        {
            get { return _exclureComptesNonControle; }
            set { _exclureComptesNonControle = value; }
        }

        /// <summary>
        /// Propriété permettant de définir si l'utilisateur souhaite accepter la sortie sur un compte inexistant dans la lookup.
        /// </summary>
        public Boolean AccepterCompteInexistant
        {
            get { return _accepterCompteInexistant; }
            set { _accepterCompteInexistant = value; }
        }

        /// <summary>
        /// Propriété permettant de définir si l'utilisateur souhaite l'auto-complétion.
        /// </summary>
        public Boolean AutoCompleterSaisieEnSortie
        {
            get { return _autoCompleterSaisie; }
            set { _autoCompleterSaisie = value; }
        }

        /// <summary>
        /// Propriété permettant de définir le caractère à utiliser pour l'auto-complétion.
        /// </summary>
        public Char CaractereAutoCompletion
        {
            get { return _caractereAutoCompletion; }
            set { _caractereAutoCompletion = value; }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur permettant d'initialiser les paramètres de la lookup par défaut.
        /// </summary>
        public CompteEmpruntLookupParams()
        {
            // By default, the lookup only lists existing accounts, excludes none, and never
            // creates or accepts unknown accounts.
            this.GererCreationCompteEmprunt = false;
            this.ExclureComptesNonControle = false;
            this.AccepterCompteInexistant = false;
            // '0' is the default padding character, used only when AutoCompleterSaisieEnSortie is
            // set.
            this.CaractereAutoCompletion = '0';

            // The default context supplies the folder and domain used when creating accounts,
            // unless a caller assigns another.
            this.EntreeComptaUIContext = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext;
        }
        #endregion
    }
}
