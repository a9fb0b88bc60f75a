using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Class des règles métiers de l'objet "ModeReglementCaisse"
    /// </summary>
    public class ModeReglementCaisseRules : IModeReglementCaisseRules
    {
        /// <summary>
        /// Transforme une liste de modes de règlement caisse (servant de liste de choix à l'utilisateur) pour que le champ EstActif soit affecté aux bonnes valeurs.
        /// </summary>
        /// <param name="listeModeReglementCoffre">Liste des ModeReglementCaisse vus par le coffre</param>
        /// <param name="listeModeReglementCaisseAssocie">Liste des ModeReglementCaisse associés à la caisse</param>
        /// <param name="avecCaisse">Paramètre dossier : caisse</param>
        /// <returns>La liste de modes de règlement caisse transformée</returns>
        public IList<ModeReglementCaisse> TransformeListeModeReglementCoffre(IList<ModeReglementCaisse> listeModeReglementCoffre, IList<ModeReglementCaisse> listeModeReglementCaisseAssocie, bool avecCaisse)
        {
            // Pass one deactivates every vault mode whose Id is not among the register's
            // associated modes; the flags of matching modes are left as they were until pass two.
            foreach (var modeReglementCoffre in listeModeReglementCoffre)
            {
                if (listeModeReglementCaisseAssocie.All(p => !GuidHelper.IsEqual(p.Id, modeReglementCoffre.Id)))
                {
                    modeReglementCoffre.EstActif = false;
                }
            }

            // Associated modes are grouped by Id so a mode listed several times is handled once;
            // for a new entry only the first item of the group is copied.
            foreach (var modeReglementCaisseAssocie in listeModeReglementCaisseAssocie.GroupBy(p => p.Id))
            {
                var modeReglementCaisseTrouve = listeModeReglementCoffre.FirstOrDefault(p => GuidHelper.IsEqual(p.Id, modeReglementCaisseAssocie.Key));
                // A mode linked to the register but unknown to the vault is appended only when the
                // file uses registers; otherwise it is dropped and never appears in the result.
                if (modeReglementCaisseTrouve is null && avecCaisse)
                {
                    var modeReglementCaisse = modeReglementCaisseAssocie.First();
                    // This adds to the caller's list while iterating the grouped associations, not
                    // the vault list itself, so the enumeration is not invalidated; the caller's
                    // list grows as a side effect.
                    listeModeReglementCoffre.Add(new ModeReglementCaisse()
                    {
                        DomaineId = modeReglementCaisse.DomaineId,
                        DeviseCurrencyId = modeReglementCaisse.DeviseCurrencyId,
                        DossierId = modeReglementCaisse.DossierId,
                        Id = modeReglementCaisse.Id,
                        Libelle = modeReglementCaisse.Libelle,
                        TypeReglementId = modeReglementCaisse.TypeReglementId,
                        NbReglement = modeReglementCaisse.NbReglement,
                        EstActif = true
                    });
                }
                else if (!(modeReglementCaisseTrouve is null))
                {
                    // Reactivates a vault mode that pass one may have turned off, so a mode
                    // present in both lists always ends active.
                    modeReglementCaisseTrouve.EstActif = true;
                }
            }

            // With registers, only active modes are returned as a new list, and a null EstActif
            // counts as inactive; without registers the same mutated input list is returned,
            // inactive modes included.
            return avecCaisse ? listeModeReglementCoffre.Where(p => p.EstActif.GetValueOrDefault()).ToList() : listeModeReglementCoffre;
        }

        /// <summary>
        /// Contrôle de la caisse sélectionnée par rapport aux modes de règlement associés
        /// </summary>
        /// <param name="caisseCourante">Caisse sur laquelle on veut lancer les vérifications</param>
        /// <returns>Le résulat du contrôle de la caisse</returns>
        public BusinessResult ControleCaisseApportDepensesSortie(Caisse caisseCourante)
        {
            var result = new BusinessResult();
            // Any one of the three entry flags is enough to reject the register; the error kind is
            // the one used for code uniqueness.
            if (caisseCourante.DoitSaisirApport || caisseCourante.DoitSaisirDepense || caisseCourante.DoitSaisirSortie)
            {
                result.AddError(COBusinessErrorKinds.UniciteCode, "Collaboratif.SaisieCaisse.Parametrages.ModeReglementCaisse.ErreurCaisseReglementDepenseApportSortie");
            }
            return result;
        }

        /// <summary>
        /// Contrôle les modes de règlements de la Caisse à dupliquer afin de synchroniser avec ceux existants sur dossier destination.
        /// Si un mode de règlement a le même type et le même libellé sur le dossier destination, ce mode de règlement de la caisse est ignoré.
        /// Pour les espèces, il n'est pas possible d'avoir en doublon, le contrôle porte uniquement sur la devise.
        /// </summary>
        /// <param name="domaineId">Domaine</param>
        /// <param name="dossierId">Identifiant du dossier destination</param>
        /// <param name="modesReglementCaisseSource">Liste des modes de règlement à dupliquer</param>
        /// <param name="modesReglementDossierDestination">Liste des modes de règlement destination</param>
        /// <param name="modesReglementDossierSource">Liste des modes de règlement source</param>
        /// <returns>Le résulat du contrôle de la duplication</returns>
        public static BusinessResult<List<ParametresGeneraux.Caisse.ModeReglementCaisse>> DeterminerModesReglementDossierPourDuplication(int domaineId, Guid dossierId, List<ModeReglementCaisse> modesReglementCaisseSource, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> modesReglementDossierSource, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> modesReglementDossierDestination)
        {
            var result = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>>();
            // Despite its name, this predicate selects the modes to copy: true means no equivalent
            // exists on the destination file. A variable-cash mode is skipped when the destination
            // already has variable cash in the same currency, whatever its label, because that
            // type cannot be duplicated; any mode is skipped when a destination mode has the same
            // type and the same label, ignoring case.
            Func<ModeReglementCaisse, bool> modeReglementASupprimer =
                mrc => (mrc.TypeReglementId != TypeReglement.Especes
                    || modesReglementDossierDestination.Find(mr => mr.TypeReglementId == TypeReglement.Especes && string.Equals(mr.DeviseCurrencyId, mrc.DeviseCurrencyId, StringComparison.OrdinalIgnoreCase)) == null)
                    && modesReglementDossierDestination.Find(mrd => mrd.TypeReglementId == mrc.TypeReglementId && string.Equals(mrc.Libelle, mrd.Libelle, StringComparison.OrdinalIgnoreCase)) == null;

            // Each copy gets a fresh Id in the destination file; its IdFonctionnel is taken from
            // the source file's mode with the same Id, or Guid.Empty when none matches.
            // NbReglement is not carried over.
            result.Value = modesReglementCaisseSource.Where(modeReglementASupprimer).Select(mrc => new ParametresGeneraux.Caisse.ModeReglementCaisse()
            {
                DomaineId = domaineId,
                DossierId = dossierId,
                Id = Guid.NewGuid(),
                DeviseCurrencyId = mrc.DeviseCurrencyId,
                TypeReglementId = mrc.TypeReglementId,
                Libelle = mrc.Libelle,
                IdFonctionnel = modesReglementDossierSource.Find(mrd => GuidHelper.IsEqual(mrd.Id, mrc.Id))?.IdFonctionnel ?? Guid.Empty
            }).ToList();
            return result;
        }

        /// <summary>
        /// Trouve le mode de reglement dosier à dupliquer pour un mode de règlement caisse précis.
        /// Le mreg dossier est retourné au vu du type, libellé et de la devise.
        /// </summary>
        /// <param name="modeReglementCaisse">ModeReglementCaisse pour lequel rechercher l'équivalent ModeReglementCollaboratif</param>
        /// <param name="modesReglementDossier">Liste des modes de règlements caisse dossier destination</param>
        /// <returns>Mode de règlement caisse</returns>
        public static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse TrouverModeReglementDossierPourDuplication(ModeReglementCaisse modeReglementCaisse, IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> modesReglementDossier)
        {
            // An exact match on type, label and currency is preferred; otherwise the same
            // equivalence as the duplication check above applies.
            return modesReglementDossier.FirstOrDefault(mrd => mrd.TypeReglementId == modeReglementCaisse.TypeReglementId && string.Equals(mrd.Libelle, modeReglementCaisse.Libelle) && string.Equals(mrd.DeviseCurrencyId, modeReglementCaisse.DeviseCurrencyId))
                ?? (modeReglementCaisse.TypeReglementId == TypeReglement.Especes ? modesReglementDossier.FirstOrDefault(mrd => mrd.TypeReglementId == TypeReglement.Especes && string.Equals(mrd.DeviseCurrencyId, modeReglementCaisse.DeviseCurrencyId, StringComparison.OrdinalIgnoreCase)) : null)
                ?? modesReglementDossier.FirstOrDefault(mrd => mrd.TypeReglementId == modeReglementCaisse.TypeReglementId && string.Equals(mrd.Libelle, modeReglementCaisse.Libelle, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Builds a copy for a target file, register and remittance account with the caller-chosen
        /// Id; the cash description list is the same reference as the source's, not a separate
        /// copy.
        /// </summary>
        public ModeReglementCaisse DupliquerModeReglementCaisse(ModeReglementCaisse modeReglementCaisseSource, Guid modereglementCaisseCibleId, Guid dossierCibleId, int domaineCibleId, Guid compteId, Guid caisseId)
            => new ModeReglementCaisse
            {
                DomaineId = domaineCibleId,
                DossierId = dossierCibleId,
                CaisseId = caisseId,
                Id = modereglementCaisseCibleId,
                EstActif = modeReglementCaisseSource.EstActif,
                CompteRemise = compteId,
                Ordre = modeReglementCaisseSource.Ordre,
                DeviseCurrencyId = modeReglementCaisseSource.DeviseCurrencyId,
                TypeReglementId = modeReglementCaisseSource.TypeReglementId,
                Libelle = modeReglementCaisseSource.Libelle,
                NbReglement = modeReglementCaisseSource.NbReglement,
                ListeDescriptionEspece = modeReglementCaisseSource.ListeDescriptionEspece,
                EstDeviseParDefaut = modeReglementCaisseSource.EstDeviseParDefaut,
                EstModifiable = modeReglementCaisseSource.EstModifiable,
                EstSupprimable = modeReglementCaisseSource.EstSupprimable,
                IdFonctionnel = modeReglementCaisseSource.IdFonctionnel
            };
    }
}
