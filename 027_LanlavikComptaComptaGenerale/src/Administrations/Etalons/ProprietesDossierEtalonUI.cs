using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Properties of a template company file as shown on screen. There are creation and
    /// modification permissions for stock classes, VAT codes and journals, the active roles, the
    /// scope and the file type. All flags are independent booleans and default to false on a new
    /// instance, so every permission and role starts off until set. The role flags match those of
    /// LienDossierEtalonUI, but several names differ: PossedeRoleImmobilisations against
    /// PossedeRoleImmos, PossedeRoleLibellesAutomatiques against PossedeRoleLibelles, and
    /// PossedeRoleParametresGeneraux against PossedeRoleParamGen. Copying between the two must
    /// therefore be written property by property, because matching by identical name would silently
    /// skip these three roles.
    /// </summary>
    public class ProprietesDossierEtalonUI
    {
        /// <summary>
        /// Indique si l'utilisateur peut créer une nouvelle classe de stock dans l'étalon.
        /// </summary>
        public bool AutoriseCreationClasseStock { get; set; }

        /// <summary>
        /// Indique si l'utilisateur peut créer un nouveau code TVA dans l'étalon.
        /// </summary>
        public bool AutoriseCreationCodeTVA { get; set; }

        /// <summary>
        /// Indique si l'utilisateur peut créer un nouveau journal dans l'étalon.
        /// </summary>
        public bool AutoriseCreationJnl { get; set; }

        /// <summary>
        /// Indique si le plan analytique est actif dans le dossier
        /// </summary>
        public bool AutoriseCtrlSaisieActi { get; set; }

        /// <summary>
        /// Indique si le plan analytique est actif dans le dossier
        /// </summary>
        public bool AutoriseCtrlSaisieCptActi { get; set; }

        /// <summary>
        /// Indique si l'utilisateur peut modifier une classe de stock dans l'étalon.
        /// </summary>
        public bool AutoriseModifClasseStock { get; set; }

        /// <summary>
        /// Indique si l'utilisateur peut modifier un code TVA dans l'étalon.
        /// </summary>
        public bool AutoriseModifCodeTVA { get; set; }

        /// <summary>
        /// Indique si l'utilisateur peut modifier un journal dans l'étalon.
        /// </summary>
        public bool AutoriseModifJnl { get; set; }

        /// <summary>
        /// Identifiant unique du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Position d'installation du dossier (Mono/Multi)
        /// </summary>
        public TypePerimetre PerimetreDossier { get; set; }

        /// <summary>
        /// Libellé du dossier
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Activation du role Analytique
        /// </summary>
        public bool PossedeRoleAnalytique { get; set; }

        /// <summary>
        /// Activation du role Comptes
        /// </summary>
        public bool PossedeRoleComptes { get; set; }

        /// <summary>
        /// Activation du role Emprunts et contrats
        /// </summary>
        public bool PossedeRoleEmpruntsContrats { get; set; }

        /// <summary>
        /// Activation du role Immobilisation
        /// </summary>
        public bool PossedeRoleImmobilisations { get; set; }

        /// <summary>
        /// Activation du role Journaux
        /// </summary>
        public bool PossedeRoleJournaux { get; set; }

        /// <summary>
        /// Activation du role Libellés automatiques
        /// </summary>
        public bool PossedeRoleLibellesAutomatiques { get; set; }

        /// <summary>
        /// Activation du role Modèles d'écritures
        /// </summary>
        public bool PossedeRoleModelesEcritures { get; set; }

        /// <summary>
        /// Activation du role Paramètres généraux
        /// </summary>
        public bool PossedeRoleParametresGeneraux { get; set; }

        /// <summary>
        /// Activation du role Stocks
        /// </summary>
        public bool PossedeRoleStocks { get; set; }

        /// <summary>
        /// Indique si le plan de comptes est actif dans le dossier
        /// Il se peut que le plan analytique soit inactif alors que l'analytique est actif
        /// </summary>
        public bool AutoriseCtrlSaisieCpt { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle TVA (Comptabilité)
        /// </summary>
        public bool PossedeRoleTVA { get; set; }

        /// <summary>
        /// Type du dossier
        /// </summary>
        public TypeDossier TypeDossier { get; set; }

        /// <summary>
        /// Indique s'il faut bloquer la saisie d'une écriture sur un compte
        /// </summary>
        public bool CpteblocageSaisieSiCreationImpossible  { get; set; }

        /// <summary>
        /// Activation du role Caisse
        /// </summary>
        public bool PossedeRoleCaisse { get; set; }
    }
}
