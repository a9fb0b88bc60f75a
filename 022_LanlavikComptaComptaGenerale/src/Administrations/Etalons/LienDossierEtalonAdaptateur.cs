using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Adaptateur des liens de l'association d'un dossier à ses étalons
    /// </summary>
    public class LienDossierEtalonAdaptateur : ILienDossierEtalonInterop
    {
        /// <summary>
        /// Le lien
        /// </summary>
        private LienDossierEtalon _lienEtalon = null;

        /// <summary>
        /// Constructeur paramétré
        /// </summary>
        /// <param name="lienEtalon">Le lien qu'on adapte</param>
        public LienDossierEtalonAdaptateur(LienDossierEtalon lienEtalon)
        {
            this._lienEtalon = lienEtalon;
        }

        /// <summary>
        /// Id du dossier étalon suivant l'ordre FRM, IMMO, STK
        /// </summary>
        /// <returns></returns>
        public Guid? DossierEtalonId
        {
            // Each property reads the wrapped link directly; a null link passed to the constructor
            // fails on first access.
            get { return _lienEtalon.DossierEtalonId; }
        }

        /// <summary>
        /// Le code du dossier 
        /// </summary>
        public string DossierEtalonCode
        {
            get { return _lienEtalon.DossierEtalonCode; }
        }

        /// <summary>
        /// L'ordre de ce lien par rapport aux autres
        /// </summary>
        public int NoOrdre
        {
            get { return _lienEtalon.Ordre; }
        }

        /// <summary>
        /// Revoie true le dossier porte ce role
        /// </summary>
        /// <param name="roleTeste">Role à tester</param>
        /// <returns></returns>
        private bool PossedeRole(RoleEtalon roleTeste)
        {
            // ListeRoleAssocies must not be null, or every PossedeRole property throws.
            return _lienEtalon.ListeRoleAssocies.Contains(roleTeste);
        }

        /// <summary>
        /// Le dossier référence l'immo
        /// </summary>
        public bool PossedeRoleImmos
        {
            get { return PossedeRole(RoleEtalon.Immos); }
        }

        /// <summary>
        /// Le dossier référence le stock
        /// </summary>
        public bool PossedeRoleStocks
        {
            get { return PossedeRole(RoleEtalon.Stocks); }
        }

        /// <summary>
        /// Le dossier référence l'analytique
        /// </summary>
        public bool PossedeRoleAnalytique
        {
            get { return PossedeRole(RoleEtalon.Analytique); }
        }

        /// <summary>
        /// Le dossier référence les comptes
        /// </summary>
        public bool PossedeRoleComptes
        {
            get { return PossedeRole(RoleEtalon.Comptes); }
        }

        /// <summary>
        /// Le dossier référence les emprunts
        /// </summary>
        public bool PossedeRoleEmpruntsContrats
        {
            get { return PossedeRole(RoleEtalon.EmpruntsContrats); }
        }

        /// <summary>
        /// Le dossier référence les journaux
        /// </summary>
        public bool PossedeRoleJournaux
        {
            get { return PossedeRole(RoleEtalon.Journaux); }
        }

        /// <summary>
        /// Le dossier référence la TVA
        /// </summary>
        public bool PossedeRoleTVA
        {
            get { return PossedeRole(RoleEtalon.TVA); }
        }
    }
}
