using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes;
using Lanlavik.Data;
using System.Windows.Forms;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Traitement d'ouverture du bloc notes
	/// </summary>
	public class TraitementAfficherBlocNotes : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
	{
		/// <summary>
		/// Constructeur de la classe <see cref="TraitementAfficherBlocNotes"/>
		/// </summary>
		/// <param name="definition">définition du traitement à excuter</param>
		/// <param name="notifiable">notifiable de l'exécution</param>
		/// <param name="comportementEnCasErreur">comportement à avoir en cas d'erreur </param>
		public TraitementAfficherBlocNotes(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
			: base(definition, notifiable, comportementEnCasErreur)
		{
		}

		/// <summary>
		/// Indique s'il est nécessaire d'exécuter le traitement.</summary>
		/// <remarks>Override pour personnaliser dans les classes filles.</remarks>
		public override bool NeedExecute
		{
			get
			{
				// The file-level check from the definition is tested first, and the base rules
				// must also agree before the notepad opens.
				return TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(Definition)
					&& base.NeedExecute;
			}
		}

		/// <inheritdoc cref="TraitementOrdonneBase{T}.MessageTraitement"/>
		protected override string MessageTraitement
		{
			get
			{
				// An empty message is returned for this step, so no wait text is shown for it.
				return string.Empty;
			}
		}

		/// <inheritdoc cref="TraitementOrdonneBase{T}.ExecuteInterne"/>
		protected override BusinessResult ExecuteInterne()
		{
			var result = new BusinessResult();
            // The notepad page opens modally, so the step does not finish until the user closes
            // the window. Its outcome is never added to the result, so this step always reports an
            // empty result.
            LanceurBlocNotes.OuvrirPageWebBlocNotesModal(Definition.DossierId);
            return result;
		}
	}
}
