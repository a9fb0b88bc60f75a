using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Classe de traitement qui active ou non la sychro plateforme ou cynebex sur la base de la vérification
    /// que le dossier était en transition vers la plateforme et qu'il ne doit plus être en transition.
    /// </summary>
    public class TraitementEntreeDossierEchangeFichierSynchro
        : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Initialise une nouvelle instance de <see cref="TraitementEntreeDossierEchangeFichierSynchro"/>
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
        public TraitementEntreeDossierEchangeFichierSynchro(DefinitionTraitementOrdonneApresChoixDossier definition,
            NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        /// <summary>
        /// Message affiché dans le journal
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementFinInitialisationContexteDossierDelphi"); }
        }

        /// <summary>
        /// Détermine si le traitement doit être exécuté ou non.
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                return !GuidHelper.IsNullOrEmpty(Definition.DossierId) && TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(Definition);
            }
        }

        /// <summary>
        /// Méthode qui execute le traitement ordonné en lui même.
        /// </summary>
        /// <returns>Résultat de l'execution.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult br = new BusinessResult();

            using (EchangeFichierPlateformeHelperUI echangeFichierPlateformeHelper = new EchangeFichierPlateformeHelperUI(new ObjectContext(), ModefonctionnementMoteur.Synchrone))
            {
                // ROD38525 le traitement doit s'exécuter
                BusinessResult<bool> estClassiqueUiquement = echangeFichierPlateformeHelper.EstSynchroPlateformeSeuleAccessible(Definition.DossierId);
                br.Merge(estClassiqueUiquement);
                if (estClassiqueUiquement.IsSuccess && estClassiqueUiquement.Value)
                {
                    // Platform reception is skipped for entries other than normal, and when the
                    // dossier settings do not offer sync on entry.
                    if (Definition.TypeEntreeDossier == TypeEntreeDossier.EntreeClassique)
                    {
                        BusinessResult<DossierParamPlateformeIntermediation> paramDossier = echangeFichierPlateformeHelper.DonnerParamDossierPlateforme(Definition.DomaineId, Definition.DossierId);
                        if (paramDossier.IsSuccess && paramDossier.Value != null && paramDossier.Value.EstProposerSynchroEntreeDossier)
                        {
                            // An empty string is passed as the second argument, and only the
                            // DossierNetCV and Referencial flows are requested.
                            BusinessResult<List<Fichier>> listeFichiers = echangeFichierPlateformeHelper.RecevoirLesFichiers(Definition.DossierId, string.Empty, new TypeFluxFichier[] { TypeFluxFichier.DossierNetCV, TypeFluxFichier.Referencial });

                            // Reception errors are shown to the user but not merged into br, so
                            // the step itself does not fail on them.
                            TraiterErreurReceptionAAfficher(listeFichiers);
                        }
                    }
                }
                else // ROD38525 non exclusif Classique uniquement dont Cynebex => comportement Delphi : Reception auto à l'entrée du dossier
                {
                    // With interop not allowed, this branch does nothing and returns success.
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        using (EntreeAppliInteropService serviceInterop = new EntreeAppliInteropService())
                        {
                            br.Merge(serviceInterop.TraitementEntreeDossierCynebexSynchro(Definition.TypeEntreeDossier));
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Trace les erreurs de récupération des fichiers si besoin
        /// </summary>
        private void TraiterErreurReceptionAAfficher(BusinessResult<List<Fichier>> br)
        {
            // Only the inconsistent dossier code and missing provider domain errors get a dialog.
            // Other failures are silent here, and both dialogs can show for one result.
            if (!br.IsSuccess)
            {
                if (br.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.CodeDossierIncoherent))
                {
                    DialogBox.Error("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ErreurCodeDossierIncoherentAutomatique");
                }

                if (br.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.DomainePrestataireAbsent))
                {
                    DialogBox.Error("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ErreurPrefDomainePrestAbsent");
                }
            }
        }
    }
}
