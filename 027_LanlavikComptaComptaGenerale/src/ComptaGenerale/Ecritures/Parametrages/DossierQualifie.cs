/*
 * Pairs a dossier identifier with its TypeDossierChoixEntreprise value, as two settable properties
 * over private fields with no logic between them.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Dossier Qualifé pour les pages de données Editions AdminApplication
    /// </summary>
    public class DossierQualifie
    {
        #region Variables privées
        /// <summary>
        /// Stays Guid.Empty until set, and nothing checks that the type matches the dossier it sits
        /// beside.
        /// </summary>
        private Guid _dossierId;
        /// <summary>
        /// This is a non-nullable enum, so an unset instance reports the enum's zero value rather
        /// than having no type.
        /// </summary>
        private TypeDossierChoixEntreprise _typeDossierChoixEntreprise;
        #endregion
        #region API BUSINESS
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return _dossierId;
            }
            set
            {
                _dossierId = value;
            }
        }

        /// <summary>
        /// Type de l'entreprise
        /// </summary>
        public TypeDossierChoixEntreprise TypeDossierChoixEntreprise
        {
            get
            {
                return _typeDossierChoixEntreprise;
            }
            set
            {
                _typeDossierChoixEntreprise = value;
            }
        }
        #endregion
    }
}
