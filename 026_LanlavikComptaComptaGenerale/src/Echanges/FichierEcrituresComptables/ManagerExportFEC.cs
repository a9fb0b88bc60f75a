/*
 * Facade over four injected strategies for the FEC export: reading and saving the export folder,
 * telling whether a GED copy is wanted, and copying a file into the GED. The first three calls
 * forward unchanged; CopierFichierVersGed first asks the flag provider and calls the copier only
 * when it answers true.
 */
using System.Collections.Generic;

using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public class ManagerExportFEC : IManagerExportFEC
    {
        private readonly IFournisseurRepertoireExportFEC _fournisseurRepertoireExportFEC;
        private readonly IEnregistreurRepertoireExportFEC _enregistreurRepertoireExportFEC;

        private readonly IFournisseurCopieVersGedExportFEC _fournisseurCopieVersGedExportFEC;
        private readonly ICopieurVersGedExportFEC _copieurVersGedExportFEC;

        public ManagerExportFEC(IFournisseurRepertoireExportFEC fournisseurRepertoireExportFEC,
            IEnregistreurRepertoireExportFEC enregistreurRepertoireExportFEC,
            IFournisseurCopieVersGedExportFEC fournisseurCopieVersGedExportFEC,
            ICopieurVersGedExportFEC copieurVersGedExportFEC)
        {
            // All four collaborators are checked here, so the forwarding methods never test their
            // fields for null.
            Requires.NotNull(fournisseurRepertoireExportFEC, nameof(fournisseurRepertoireExportFEC));
            Requires.NotNull(enregistreurRepertoireExportFEC, nameof(enregistreurRepertoireExportFEC));
            Requires.NotNull(fournisseurCopieVersGedExportFEC, nameof(fournisseurCopieVersGedExportFEC));
            Requires.NotNull(copieurVersGedExportFEC, nameof(copieurVersGedExportFEC));
            _fournisseurRepertoireExportFEC = fournisseurRepertoireExportFEC;
            _enregistreurRepertoireExportFEC = enregistreurRepertoireExportFEC;
            _fournisseurCopieVersGedExportFEC = fournisseurCopieVersGedExportFEC;
            _copieurVersGedExportFEC = copieurVersGedExportFEC;
        }

        public BusinessResult<string> FournirRepertoireExport()
        {
            return _fournisseurRepertoireExportFEC.FournirRepertoireExport();
        }

        public BusinessResult EnregistrerRepertoireExport(string repertoire)
        {
            return _enregistreurRepertoireExportFEC.EnregistrerRepertoireExport(repertoire);
        }

        public BusinessResult<bool> EstCopieVersGedAFaire()
        {
            return _fournisseurCopieVersGedExportFEC.EstCopieVersGedAFaire();
        }

        public BusinessResult CopierFichierVersGed(string cheminFichier, Dictionary<string, object> dicProprietes)
        {
            var resultat = new BusinessResult();

            var resultEstCopieVersGedAFaire = EstCopieVersGedAFaire();
            // Merging first carries any error from the flag provider into the returned result, so
            // a failed query stops the copy.
            resultat.Merge(resultEstCopieVersGedAFaire);
            if (resultat.IsSuccess)
            {
                if (resultEstCopieVersGedAFaire.Value)
                {
                    resultat.Merge(_copieurVersGedExportFEC.CopierFichierDansGed(cheminFichier, dicProprietes));
                }
                else
                {
                    // A successful answer of false is still an error of kind ErreurInattendue, so
                    // a caller cannot tell it apart from a failed query by IsSuccess alone; the
                    // copier is not called.
                    resultat.AddError(COBusinessErrorKinds.ErreurInattendue, 
                        "ComptaGenerale.Echanges.FichierEcrituresComptables.ManagerExportFEC.CopieVersGedNonDisponible");
                }
            }
            return resultat;
        }
    }
}
