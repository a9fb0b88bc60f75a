using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe utilisée pour stocker les informations de l'interface de paramétrage.
	/// </summary>
	[DataContract]
	public class InterfaceParametrage
	{
		/// <summary>
		/// Accesseur de l'identifiant du domaine.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant de l'interface.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant du périmètre sur lequel peut s'effectuer un import (dossier ou groupe).
		/// </summary>
		[DataMember]
		public Guid PerimetreId { get; set; }

		/// <summary>
		/// Accesseur du type d'interface d'import.
		/// </summary>
		[DataMember]
		public Collaboratif.Enumerations.TypeInterface TypeInterface { get; set; }

		/// <summary>
		/// Valeur du type de balance en cas d'import de balance.
		/// </summary>
		[DataMember]
		public Collaboratif.Enumerations.TypeBalance? TypeBalance { get; set; }

		/// <summary>
		/// Valeur du type de caractère.
		/// </summary>
		[DataMember]
		public Collaboratif.Enumerations.TypeJeuCaractere TypeJeuCaractere { get; set; }

		/// <summary>
		/// Structure du fichier
		/// </summary>
		[DataMember]
		public Enumerations.StructureFichier StructureFichier { get; set; }

		/// <summary>
		/// Libellé de l'interface d'import.
		/// </summary>
		[DataMember]
		public string Libelle { get; set; }

		/// <summary>
		/// Libellé de l'éditeur.
		/// </summary>
		[DataMember]
		public string Editeur { get; set; }

		/// <summary>
		/// Indicateur de la création de journaux.
		/// </summary>
		[DataMember]
		public bool EstCreationJnl { get; set; }

		/// <summary>
		/// Indicateur du verrou sur la création des jnl.
		/// </summary>
		[DataMember]
		public bool EstCreerJnlModifiableDossier { get; set; }

		/// <summary>
		/// Accesseur de l'indicateur d'écriture verrouillée dans un journal.
		/// </summary>
		[DataMember]
		public bool EstEcritureVerrouillee { get; set; }

		/// <summary>
		/// Indicateur priorité fichier sur Etalon.
		/// </summary>
		[DataMember]
		public bool EstLibCptFichierPrioSurEtalon { get; set; }

		/// <summary>
		/// Indicateur de l'utilisation du presse-papiers en import.
		/// </summary>
		[DataMember]
		public bool EstPressePapier { get; set; }

		/// <summary>
		/// Indicateur de suppression des écritures avant l'import.
		/// </summary>
		[DataMember]
		public bool EstSuppressionEcriture { get; set; }

		/// <summary>
		/// Indicateur de suppression des lignes de montants nuls.
		/// </summary>
		[DataMember]
		public bool EstSupprLigneMontantsNuls { get; set; }

		/// <summary>
		/// Indicateur de typage des colonnes possible en exécution.
		/// </summary>
		[DataMember]
		public bool EstTypageColPossibleEnExec { get; set; }

		/// <summary>
		/// Accesseur de l'indicateur de validité du modèle.
		/// </summary>
		[DataMember]
		public bool EstValide { get; set; }

		/// <summary>
		/// Nom du logiciel avec le modèle de fichier générant le fichier d'entrée.
		/// </summary>
		[DataMember]
		public string Logiciel { get; set; }

		/// <summary>
		/// Mot de passe pour accéder au modèle d'import.
		/// </summary>
		[DataMember]
		public string MotDePasse { get; set; }

		/// <summary>
		/// Nom du fichier d'aide associé au modèle d'import.
		/// </summary>
		[DataMember]
		public string FichierAideNom { get; set; }

		/// <summary>
		/// Nom du fichier pré-traitement associé au modèle d'import.
		/// </summary>
		[DataMember]
		public string FichierPreTraitementNom { get; set; }

		/// <summary>
		/// Accesseur du numéro de compte contrepartie.
		/// </summary>
		[DataMember]
		public string NoCptContrepartie { get; set; }

		/// <summary>
		/// Accesseur du numéro de ligne pour le début d'import.
		/// </summary>
		[DataMember]
		public int? NoLigneDebut { get; set; }

		/// <summary>
		/// Accesseur du numéro de ligne pour la fin d'import.
		/// </summary>
		[DataMember]
		public int? NoLigneFin { get; set; }

		/// <summary>
		/// Version du fichier d'import associé.
		/// </summary>
		[DataMember]
		public string Version { get; set; }

		/// <summary>
		/// Commentaires du paramétrage d'import.
		/// </summary>
		[DataMember]
		public string Commentaire { get; set; }

		/// <summary>
		/// Indique si le compte contrepartie est celui du journal associé à l'écriture.
		/// </summary>
		[DataMember]
		public bool EstCompteContrepartieJournal { get; set; }

		/// <summary>
		/// Accesseur de l'indicateur d'affectation des codes TVA.
		/// </summary>
		[DataMember]
		public bool EstAffectationCodesTVA { get; set; }

		/// <summary>
		/// Accesseur de l'origine de l'import.
		/// </summary>
		[DataMember]
		public string Origine { get; set; }

		/// <summary>
		/// Indique si l'import est actif pour le domaine courant.
		/// </summary>
		[DataMember]
		public bool EstActivePourDomaineCourant { get; set; }

		/// <summary>
		/// Nom du fichier import sélectionné.
		/// </summary>
		[DataMember]
		public string NomFichier { get; set; }
    
		/// <summary>
		/// Liste des radicaux à ignorer.
		/// </summary>
		[DataMember]
		public List<IgnorerLigneSelonRadical> ListeIgnorerLigneSelonRadical { get; set; }

		/// <summary>
		/// Liste des séparateurs de ligne.
		/// </summary>
		[DataMember]
		public List<SeparateurLigne> ListeSeparateurLigne { get; set; }

		/// <summary>
		/// Liste des correspondances d'activités.
		/// </summary>
		[DataMember]
		public List<CorrespondanceActivite> ListeCorrespondanceActivite { get; set; }

		/// <summary>
		/// Liste des correspondances de comptes.
		/// </summary>
		[DataMember]
		public List<CorrespondanceCompte> ListeCorrespondanceCompte { get; set; }

		/// <summary>
		/// Liste des correspondances de comptes auxiliaires.
		/// </summary>
		[DataMember]
		public List<CorrespondanceCompteAuxiliaire> ListeCorrespondanceCptAuxilaire { get; set; }

		/// <summary>
		/// Liste des correspondances de journaux.
		/// </summary>
		[DataMember]
		public List<CorrespondanceJournal> ListeCorrespondanceJnl { get; set; }

		/// <summary>
		/// Liste des correspondances de TVA.
		/// </summary>
		[DataMember]
		public List<CorrespondanceTVA> ListeCorrespondanceTVA { get; set; }

		/// <summary>
		/// Accesseur de la liste des segments.
		/// </summary>
		[DataMember]
		public List<Segment> ListeSegment { get; set; }
	} 
}
