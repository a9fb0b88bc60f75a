/*
 * Overrides the base pilot's hooks: a rights check, an action that opens the document entry form
 * on CollectionEcritures, and lookups of the default exercise id and the entry data provider, both
 * resolved through one ObjectContext.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class PiloteSaisieSurDocumentBannette : PiloteSaisieSurDocumentBannetteBase
    {
        #region Proprietes

        /// <summary>
        /// Contexte d'objet
        /// </summary>
        private ObjectContext _context;
        private ObjectContext Context
        {
            get
            {
                // Built on first access and then reused, so later InstanceFor calls share one
                // context.
                if (_context == null)
                {
                    _context = new ObjectContext(this);
                }
                return _context;
            }
        }

        #endregion

        #region Constructeur

        public PiloteSaisieSurDocumentBannette(Guid dossierId, string codeColla, Guid utilisateurId, List<Guid> listeDocumentId) : base(dossierId, codeColla, utilisateurId, listeDocumentId)
        {
        }

        #endregion

        #region Methodes protegees

        protected override BusinessResult PeutExecuter()
        {
            BusinessResult res = new BusinessResult();
            // Without the SaisieSurPiece right, a functionality error is added; otherwise the
            // returned result holds no error.
            if (!ManagerDroitsCompta.Droit(IdentifiantsPrefUtilisateur.SaisieSurPiece))
            {
                res.AddError(BusinessErrorKindsCompta.Common.DroitFonctionnalite, BusinessErrorResCompta.Common.FonctionaliteNonAutorisee);
            }
            return res;
        }

        protected override BusinessResult Executer()
        {
            // Returns the form manager's result as is; CollectionEcritures comes from the base
            // class.
            return SaisieEcrituresFormManager.ShowSaisieSurDocument(CollectionEcritures);
        }

        protected override Guid ObtenirExerciceParDefautId()
        {
            // Reads the default exercise id from the current-dossier context.
            return Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        protected override IFournisseurDonneesSaisieEcriture ObtenirInstanceFournisseur()
        {
            // Gives the shared context's default entry data provider.
            return Context.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription);
        }
        #endregion
    }
}
