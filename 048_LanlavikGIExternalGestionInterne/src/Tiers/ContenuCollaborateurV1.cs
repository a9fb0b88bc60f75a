using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Initialise les propriétés de la structure Collaborateur selon la liste des valeurs mentionnées.
  /// </summary>
  [Flags]
  public enum ContenuCollaborateurV1 : long
  {
    /// <summary>
    /// Clé.
    /// </summary>
    Cle = 0,
    /// <summary>
    /// Identification.
    /// </summary>
    Identification = 0x0001,
    /// <summary>
    /// Coordonnées professionnelles.
    /// </summary>
    CoordonneesProfessionnelle = 0x0002,
    /// <summary>
    /// Adresse professionnelle.
    /// </summary>
    AdresseProfessionnelle = 0x0004,
    /// <summary>
    /// Coordonnées personnelles.
    /// </summary>
    CoordonneesPersonnelle = 0x0008,
    /// <summary>
    /// Adresse personnelle.
    /// </summary>
    AdressePersonnelle = 0x0010,
    /// <summary>
    /// Localisation actuelle.
    /// </summary>
    LocalisationActuelle = 0x0020,
    /// <summary>
    /// Informations de facturation.
    /// </summary>
    InfosFacturation = 0x0080,
    /// <summary>
    /// Date d'arrêt.
    /// </summary>
    DateArrete = 0x0100,
    /// <summary>
    /// Droits d'accès.
    /// </summary>
    DroitsAcces = 0x0200,
    /// <summary>
    /// Affectations aux dossiers.
    /// </summary>
    AffectationsDossiers = 0x0400,
    /// <summary>
    /// Travaux.
    /// </summary>
    Travaux = 0x0800,
    /// <summary>
    /// Historique de management.
    /// </summary>
    HistoriqueManagement = 0x1000,
    /// <summary>
    /// Subordonnés.
    /// </summary>
    Subordonnes = 0x2000,
    /// <summary>
    /// Temps disponible.
    /// </summary>
    TempsDispo = 0x4000,
    /// <summary>
    /// Objectifs.
    /// </summary>
    Objectifs = 0x8000,
    /// <summary>
    /// Messagerie.
    /// </summary>
    Messagerie = 0x10000,
    /// <summary>
    /// Agenda.
    /// </summary>
    Agenda = 0x20000,
    /// <summary>
    /// Préférences de saisie.
    /// </summary>
    PreferencesSaisie = 0x40000,
    /// <summary>
    /// Commentaires.
    /// </summary>
    Commentaires = 0x80000,
    /// <summary>
    /// Authentification.
    /// </summary>
    Authentification = 0x100000,
    /// <summary>
    /// Rôles.
    /// </summary>
    Roles = 0x200000,
    /// <summary>
    /// Comptabilité.
    /// </summary>
    Comptabilite = 0x400000,
    /// <summary>
    /// Gestion centralisée.
    /// </summary>
    GestionCentralise = 0x800000,
    /// <summary>
    /// Rôles collaboratifs.
    /// </summary>
    RolesCollaboratifs = 0x1000000,

    /// <summary>
    /// Donne les informations générales (contrat de synchronisation).
    /// </summary>
    DonnerInformationsGenerales = 1L << 32,

    /// <summary>
    /// Donne les références spécifiques (contrat de synchronisation).
    /// </summary>
    DonnerReferencesSpecifiques = 1L << 33,

    /// <summary>
    /// Donne les objets binaires joints (contrat de synchronisation).
    /// </summary>
    DonnerLOBsJointsD1 = 1L << 34,

    /// <summary>
    /// Donne les RIB joints (contrat de synchronisation).
    /// </summary>
    DonnerRIBsJointsD1 = 1L << 35,

    /// <summary>
    /// Donne les adresses jointes (contrat de synchronisation).
    /// </summary>
    DonnerAdressesJointesD1 = 1L << 36,

    /// <summary>
    /// Donne les contacts joints (contrat de synchronisation).
    /// </summary>
    DonnerContactsJointsD1 = 1L << 37,

    /// <summary>
    /// Donne l'historique de la relation (contrat de synchronisation).
    /// </summary>
    DonnerHistoriqueRelationD1 = 1L << 38,

    /// <summary>
    /// Donne le programme d'intéressement (contrat de synchronisation).
    /// </summary>
    DonnerProgrammeInteressementD1 = 1L << 39,

    /// <summary>
    /// Donne la surclassification du forfait (contrat de synchronisation).
    /// </summary>
    DonnerSurclassificationForfaitD1 = 1L << 40,

    /// <summary>
    /// Donne les informations comptables (contrat de synchronisation).
    /// </summary>
    DonnerInformationsComptables = 1L << 41,

    /// <summary>
    /// Donne les devises par relation (contrat de synchronisation).
    /// </summary>
    DonnerDevisesParRelationD1 = 1L << 42,

    /// <summary>
    /// Donne les informations générales de sortie (contrat de synchronisation).
    /// </summary>
    DonnerInformationsGeneralesDeSortieD1 = 1L << 43,

    /// <summary>
    /// Donne les tiers rattachés (contrat de synchronisation).
    /// </summary>
    DonnerTiersRattachesD1 = 1L << 44
  }
}
