using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Interop
{
/// <summary>
/// Représente les caractéristiques d'un <see cref="FeuilTrvInterop" /> 
/// </summary>
[DataContract(Namespace = "")]
public class FeuilTrvInterop
{
///<summary>Représentation de la propriété DomaineId.</summary>
[DataMember(Order =0)]
public int DomaineId
{
// The Order values fix the element sequence in the serialized XML. Renumbering or inserting
// members changes the layout that existing export files were written with.
get;
set;
}

/// <summary>Représente l'identifiant du feuil trv</summary>
[DataMember(Order =1)]
[Key]
public Guid Id
{
// Marked as the key, so two items with the same Id stand for the same worksheet.
get;
set;
}

/// <summary>Représente l'identifiant unique du périmètre comptable du feuille trv</summary>
[DataMember(Order =2)]
public Guid PerimetreId
{
get;
set;
}

/// <summary>Représente le type de la feuille trv (construction ou Revision)</summary>
[DataMember(Order =3)]
public TypeFeuilTrv TypeFeuille
{
get;
set;
}

/// <summary>Gestion du code du feuil trv</summary>
[DataMember(Order =4)]
public string Code
{
get;
set;
}

/// <summary>Gestion du libelle du feuil trv</summary>
[DataMember(Order =5)]
public string Libelle
{
get;
set;
}

/// <summary>Gestion de la propriété DtModif.</summary>
[DataMember(Order =6)]
public DateTime DtModif
{
get;
set;
}


/// <summary>
/// Functional identifier. It is a Guid here, but FeuilTrvInteropConteneur.IdFonctionnel is a
/// string, so the two are not interchangeable without conversion.
/// </summary>
[DataMember(Order =7)]
public Guid IdFonctionnel
{
get;
set;
}

/// <summary>Gestion du libelle du perimetre</summary>
[DataMember(Order =8)]
public string LibellePerimetre
{
get;
set;
}
}

/// <summary>
/// Représente les caractéristiques d'un conteneur d'interop d'import/export de famille de progarmme de travail
/// </summary>
[DataContract(Namespace = "")]
public class DicoFeuilTrvInteropConteneur
{
/// <summary>
/// Gestion de l'indentifiant du périmètre
/// </summary>
[DataMember()]
public Guid PerimetreId
{
// This member has no Order, so DataContractSerializer writes it before the ordered members.
// PerimetreId therefore always precedes Items.
get;
set;
}

/// <summary>
/// Gestion du dictionnaire des familles de prg d'un périmètre
/// </summary>
[DataMember(Order =0)]
public List<FeuilTrvInteropConteneur> Items
{
get;
set;
}
}

/// <summary>
/// Représente les caractéristiques d'un conteneur feuille trv pour les interops
/// </summary>
[DataContract(Namespace = "")]
public class FeuilTrvInteropConteneur
{
/// <summary>
/// String form of the functional identifier, used to group the worksheets listed in Items.
/// </summary>
[DataMember(Order =0)]
public string IdFonctionnel
{
get;
set;
}

/// <summary>Représente le code d'un conteneur feuille trv</summary>
[DataMember(Order =1)]
public string Code
{
get;
set;
}

/// <summary>
/// Gestion d'une liste de caractéristiques de programme de travail définies dans un conteneur
/// </summary>
[DataMember(Order =2)]
public List<FeuilTrvInterop> Items
{
get;
set;
}
}
}
