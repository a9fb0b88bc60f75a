/*
 * Declares the event-argument types used while processing entries. Most of them carry a Continuer
 * flag or a result slot that the handler fills in. Each one is set up fully by its constructor or
 * field initialiser, so a handler can read or fill it without null checks.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Carries a message resource id with its format parameters, so a handler can build a
    /// confirmation prompt and answer through Continuer.
    /// </summary>
    public class ConfirmationEventArgs : EventArgs
    {
        private string _ressourceId;

        /// <summary>
        /// Because of params, calling it with only a resource id stores an empty array rather than
        /// null.
        /// </summary>
        public ConfirmationEventArgs(string ressourceId, params object[] ressourceParam)
        {
            // Defaults to true. A handler that does nothing leaves the answer as "continue"; it
            // must set false explicitly to change that.
            Continuer = true;
            _ressourceId = ressourceId;
            _ressourceParam = ressourceParam;
        }

        public bool Continuer { get; set; }

        public string RessourceId
        {
            get { return _ressourceId; }
        }

        /// <summary>
        /// Nullable and not set by the constructor, so it stays null unless someone assigns it.
        /// </summary>
        public Int32? BusinessErrorKind { get; set; }

        /// <summary>
        /// Returns the stored array itself, so changes made to its elements are visible to every
        /// holder of these args.
        /// </summary>
        public object[] RessourceParam()
        {
            return _ressourceParam;
        }

        private object[] _ressourceParam { get; set; }
    }

    /// <summary>
    /// Offers the original piece date so a handler can pick the date for a duplicated entry.
    /// </summary>
    public class ChoixDatePieceDuplicationEventArgs : EventArgs
    {
        public ChoixDatePieceDuplicationEventArgs(DateTime dateInitiale)
        {
            Continuer = true;
            DatePieceIni = dateInitiale;
        }
        public DateTime DatePieceIni { get; set; }

        /// <summary>
        /// Not set by the constructor, so it is default(DateTime) until a handler assigns it. Only
        /// DatePieceIni holds the initial date.
        /// </summary>
        public DateTime DatePiece { get; set; }

        public bool Continuer { get; set; }
    }

    /// <summary>
    /// Collects entry states from handlers. The list is created with the args and has no setter, so
    /// handlers add to that one instance.
    /// </summary>
    public class EtatEnCoursEventArgs : EventArgs
    {
        public List<EtatEnCoursEcriture> ListeEtat
        {
            get { return _listeEtat; }
        }

        private List<EtatEnCoursEcriture> _listeEtat = new List<EtatEnCoursEcriture>();
    }

    /// <summary>
    /// Asks a handler to create a missing account by hand for the given dossier and account number,
    /// and to report the outcome.
    /// </summary>
    public class CreationManuelCompteEventArgs : EventArgs
    {
        private Guid _dossierId;
        private string _numeroCompteACreer;
        private BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> _businessResultCreation;

        public CreationManuelCompteEventArgs(Guid dossierId, string noCompte)
        {
            _dossierId = dossierId;
            _numeroCompteACreer = noCompte;
            // The result starts empty and has only a getter, so a handler records the creation
            // outcome by filling this instance rather than replacing it.
            _businessResultCreation = new BusinessResult<ParametresGeneraux.Comptes.Compte>();
        }

        /// <summary>
        /// Id du dossier pour la création du compte
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return _dossierId;
            }
        }

        /// <summary>
        /// Numéro du compte à créer
        /// </summary>
        public string NumeroCompteACreer
        {
            get
            {
                return _numeroCompteACreer;
            }
        }

        /// <summary>
        /// Résultat de la création du compte
        /// </summary>
        public BusinessResult<ParametresGeneraux.Comptes.Compte> BusinessResultCreation
        {
            get { return _businessResultCreation; }
        }
    }

}
