using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Classe de traitement représentant un traitement d'échanges d'un dossier entré à l'application pour récupérer les fichiers IPA
    /// </summary>
    public class TraitementDossierFichiersIPA : TraitementIntegrationFichiersIPA<DefinitionTraitementOrdonneApresChoixDossier>
    {
        readonly EntreeAppliInteropService _serviceInterop;

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="TraitementDossierFichiersIPA"/>
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
        /// <param name="donneesPartagees">Données partagées entre les traitements ordonnés.</param>
        /// <param name="serviceInterop">Service interop.</param>
        public TraitementDossierFichiersIPA(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees, EntreeAppliInteropService serviceInterop)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees)
        {
            _serviceInterop = serviceInterop;
        }

        /// <summary>
        /// Détermine si le traitement doit être exécuté ou non.
        /// Cette propriété est calculé à chaud à chaque demande.
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // Entries made after an import never run this step, whatever the base class
                // decides.
                return Definition.TypeEntreeDossier != TypeEntreeDossier.ApresImport && base.NeedExecute;
            }
        }

        /// <summary>
        /// Méthode qui execute le traitement ordonné en lui même.
        /// </summary>
        /// <returns>Résultat de l'execution.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            var br = new BusinessResult();

            br.Merge(base.ExecuteInterne());

            // Legacy handling needs three things: the base integration succeeded, interop is
            // allowed, and the base found files in the old format.
            if (br.IsSuccess && ApplicationHelper.EstInteropAutorise && _possedeFichierAncienneMouture)
            {
                //Mémorisation des fichiers .IPA à historiser
                foreach (string repertoireCible in ListeRepertoiresCibles)
                {
                    // Only files that do not pass validation as IPA interface exchanges are
                    // remembered. Valid ones were already handled by the base integration.
                    foreach (string nomFichier in DonnerListeFichiersATraiterDansRepertoire(repertoireCible))
                    {
                        if (!RulesEchangeBasique.EstFichierEchangeValide(nomFichier, EchangesRules.IdentifiantEchangeIpaInterface))
                        {
                            MemoriserFichierATraiter(nomFichier);
                        }
                    }
                }

                // The files are remembered before the interop call, and are archived only if that
                // call succeeds. On failure they stay in place for a later run.
                br.Merge(_serviceInterop.TraitementDossierFichiersIPA());

                if (br.IsSuccess)
                {
                    HistoriserFichiersMemorises();
                }
            }

            return br;
        }
    }
}
