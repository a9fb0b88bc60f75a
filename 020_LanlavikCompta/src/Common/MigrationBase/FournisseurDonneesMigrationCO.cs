/*
 * Supplies the CFGIP migration data provider to the FournisseurDonneesMigrationCOBase logic.
 */
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.Compta.Common.Configurations;
using Lanlavik.Data;
using System.Runtime.Versioning;

namespace Lanlavik.Compta.Common.MigrationBase
{
    public class FournisseurDonneesMigrationCO : FournisseurDonneesMigrationCOBase
    {
        private FournisseurDonneesMigrationCFGIP? _fournisseurMigrationCFGIP;

        protected override IFournisseurDonneesMigration FournisseurDonneesMigrationCFGIP
        {
            get
            {
                // Created on first access and reused afterwards, so each instance of this class
                // owns one FournisseurDonneesMigrationCFGIP.
                if (_fournisseurMigrationCFGIP == null)
                {
                    _fournisseurMigrationCFGIP = new FournisseurDonneesMigrationCFGIP();
                }
                return _fournisseurMigrationCFGIP;
            }

        }
    }
}
