using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Initialise les propriétés de la structure Collaborateur selon la liste des valeurs mentionnées.
  /// </summary>
  [Flags]
  public enum ContenuCollaborateurV1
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
    RolesCollaboratifs = 0x1000000
  }
}
