/*
 * Extends BackgroundWorker with a dictionary of parameters keyed by name, which callers can pass
 * to the constructor or set later and read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenraRel
{
    public class Thread : BackgroundWorker
    {
        /// <summary>
        /// Stays null if the parameterless constructor is used and the setter is never called; the
        /// dictionary is kept by reference, not copied.
        /// </summary>
        private Dictionary<String, Object> _paramByName;

        public Thread()
        {
        }

        public Thread(Dictionary<String, Object> paramByName)
            : this()
        {
            this._paramByName = paramByName;
        }

        public Dictionary<String, Object> getParamByName()
        {
            return this._paramByName;
        }

        public void setParamByName(Dictionary<String, Object> paramByName)
        {
            this._paramByName = paramByName;
        }
    }
}
