/*
 * Keeps one shared instance holding an account-number length and an amount decimal count, which
 * start at zero and change only when a caller passes values to the two Changer methods; nothing
 * here reads them from the current file.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Singleton permettant de créer un cache contenant les infromations du dossier courant afin de gérer des lignes de services/articles avec des montants formatés.
    /// </summary>
    public class ContextDossierCourantHelper
    {
        private static ContextDossierCourantHelper _instance;
        private static object _bolt = new object();

        /// <summary>
        /// Retourne l'instance de l'objet ContextDossierCourantHelper.
        /// </summary>
        public static ContextDossierCourantHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test under the lock keeps two threads that both saw null from each
                // creating one.
                if (_instance == null)
                {
                    lock (_bolt)
                    {
                        if (_instance == null)
                        {
                            _instance = new ContextDossierCourantHelper();
                        }
                    }
                }

                return _instance;
            }
        }

        private ContextDossierCourantHelper()
        {
            // rien à faire.
        }

        /// <summary>
        /// Stays 0 until ChangerTailleNumeroCompte is called.
        /// </summary>
        public short TailleNumeroCompte { get; private set; }

        public short NombreDecimalesArrondiMontant { get; private set; }

        public void ChangerTailleNumeroCompte(short tailleNumCompte)
        {
            TailleNumeroCompte = tailleNumCompte;
        }

        /// <summary>
        /// Stores the value as given, with no range check.
        /// </summary>
        public void ChangerNombreDecimalesArrondiMontant(short nombreDecimalesArrondiMontant)
        {
            NombreDecimalesArrondiMontant = nombreDecimalesArrondiMontant;
        }
    }
}
