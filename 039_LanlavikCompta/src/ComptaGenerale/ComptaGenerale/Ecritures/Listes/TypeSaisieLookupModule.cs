/*
 * Builds the list of entry masks offered for selection from the current dossier, loaded with the
 * default UI context's DossierId. For a dossier that is not an etalon, only the masks whose
 * matching feature right ManagerDroitsCompta.Droit grants are kept, in a fixed order. An etalon
 * dossier gets every value of the enum with no rights check. If the load fails or returns no
 * dossier, the method returns null.
 */
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using StringHelper = Lanlavik.StringHelper;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup du masque de saisie (type de saisie), on filtre en fonction des droits de l'utilisateur
    /// </summary>
    public class TypeSaisieLookupModule: EnumLookupModule<TypeSaisieLookupModule, MasqueSaisieEcriture>
    {
        /// <summary>
        /// Chargement des valeurs à afficher dans le lookup, on filtre en fonction des droits de l'utilisateur
        /// <see cref="EnumLookupModule{TEnum}.LoadValues"/>
        /// </summary>
        protected override IEnumerable<MasqueSaisieEcriture> LoadValues()
        {
            // Stays null when the dossier cannot be loaded, so callers get null rather than an
            // empty sequence.
            IEnumerable<MasqueSaisieEcriture> values = null;
            
            var dossierElReadResult = InstanceFor<DossierDataProvider>().ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);
            if(CheckBusinessResult(dossierElReadResult) && dossierElReadResult.Value != null)
            {
                if (!dossierElReadResult.Value.EstEtalon)
                {
                    var typesSaisieHabilites = new List<MasqueSaisieEcriture>();
                    // Each right adds one mask. A user holding none of the six rights gets an
                    // empty list, not null.
                    if(ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisiePiece))
                        typesSaisieHabilites.Add(MasqueSaisieEcriture.Normal);
                    if(ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieBordereau))
                        typesSaisieHabilites.Add(MasqueSaisieEcriture.Bordereau);
                    if(ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieAchat))
                        typesSaisieHabilites.Add(MasqueSaisieEcriture.Achat);
                    if(ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieVente))
                        typesSaisieHabilites.Add(MasqueSaisieEcriture.Vente);
                    if(ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieTresorerie))
                        typesSaisieHabilites.Add(MasqueSaisieEcriture.Tresorerie);
                    if(ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Ecritures.SaisieOD))
                        typesSaisieHabilites.Add(MasqueSaisieEcriture.OD);
                    
                    values = typesSaisieHabilites;
                }
                else
                {
                    // Enum.GetValues yields a MasqueSaisieEcriture[] sorted by underlying value,
                    // so the cast succeeds.
                    values = System.Enum.GetValues(typeof(MasqueSaisieEcriture)) as MasqueSaisieEcriture[];
                }
            }
            
            return values;
        }
    }
}
