using System.Diagnostics.CodeAnalysis;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Messaging;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Traitement qui integre les fichiers .ixm
    /// </summary>
    public class TraitementIntegrationFichiersIXM : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        /// <summary></summary>
        /// <param name="definition">La définition de traitement</param>
        /// <param name="notifiable">Le notifiable de traitement ordonnés</param>
        /// <param name="comportementEnCasErreur">Le comportement à appliquer en cas d'erreur</param>
        /// <param name="donneesPartagees">Les données partagées entre les traitements</param>
        public TraitementIntegrationFichiersIXM(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.ixm")
        {
        }

        /// <summary>
        /// Initialise la liste des répertoires cibles (MajBase, Maj)
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            this.AjouterRepertoireMAJBase();
            this.AjouterRepertoireMAJ();
        }

        /// <summary>
        /// Le message explicatif du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersIXM"); }
        }

        /// <summary>
        /// Integre les fichiers ixm dans la base
        /// </summary>
        /// <returns>Le résultat du traitement.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Les exceptions sont propagées au niveau du businessresult.")]
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult result = new BusinessResult();
            if (this.PossedeFichiersATraiter)
            {
                // Every target folder is imported in one call; the file list is recorded first so
                // that only the files present before the import are added to the history.
                foreach (string repCible in ListeRepertoiresCibles)
                {
                    this.MemoriserFichiersATraiterDansRepertoire(repCible);
                    var returnValue = ImportateurIxm.IntegrerFichiersIxm(repCible);
                    result.Merge(returnValue);
                    // Only recorded when the import both succeeds and returns true; failures are
                    // merged but the loop moves on to the next folder.
                    if (returnValue.IsSuccess && returnValue.Value)
                    {
                        this.HistoriserFichiersMemorises();
                    }
                }
            }
            return result;
        }
    }
}
