/*
 * Forms the root "Default" settings group and exposes it through one shared Default instance. The
 * Entree, TransfPS, Batch and Debug sections hang off this root. Each section is created on first
 * access with the root passed as its owner, then cached in a field, so repeated reads return the
 * same section object.
 */
using System;
using System.Configuration;
using System.Threading;
using Lanlavik.Configuration;

namespace Lanlavik.Compta
{
    [SettingsGroupName("Default")]
    public class LigneCommandeParametres : ParameterSectionBase
    {
        /// <summary>
        /// One default instance shared by all threads, so values set on
        /// one thread are seen by another.
        /// </summary>
        private static LigneCommandeParametres defaultInstance;

        public static LigneCommandeParametres Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    // If two threads both see null, each builds a wrapped instance, but
                    // CompareExchange stores only the first. The second is dropped, so every
                    // caller then reads the same object.
                    Interlocked.CompareExchange(ref defaultInstance, (LigneCommandeParametres)ApplicationSettingsBase.Synchronized(new LigneCommandeParametres()), null);
                }
                
                return defaultInstance;
            }
        }

        private EntreeSection _entree;
        
        public EntreeSection Entree
        {
            get
            {
                if (_entree == null)
                {
                    // Passing this makes the root the section's owner, and the other sections
                    // below follow the same pattern.
                    _entree = new EntreeSection(this);
                }
                return _entree;
            }
        }
        
        private TransfPSSection _transfPS;
        
        public TransfPSSection TransfPS
        {
            get
            {
                if (_transfPS == null)
                {
                    _transfPS = new TransfPSSection(this);
                }
                return _transfPS;
            }
        }
        
        private BatchSection _batch;
        
        public BatchSection Batch
        {
            get
            {
                if (_batch == null)
                {
                    _batch = new BatchSection(this);
                }
                return _batch;
            }
        }
        
        private DebugSection _debug;
        
        public DebugSection Debug
        {
            get
            {
                if (_debug == null)
                {
                    _debug = new DebugSection(this);
                }
                return _debug;
            }
        }
    }
}
