/*
 * TVA code mapping, a distinct type adding nothing to the base mapping.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [Serializable]
    [DataContract]
    public class CorrespondanceTVA : CorrespondanceHarmo
    {
    }
}
