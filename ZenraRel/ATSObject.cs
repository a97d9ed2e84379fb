/*
 * Holds one asset record: a reference name, a source file path, a new file name and an integer
 * state, all fixed at construction. The getters return the stored values, and getExtension derives
 * the extension from the source path.
 */
using System;
using System.IO;

namespace ZenraRel
{
    public class ATSObject
    {
        private String _refName;
        private String _fileName;
        private String _newFile;
        private int _state;

        /// <summary>
        /// One asset of the scene: state is one of Constants.TextureState.
        /// </summary>
        public ATSObject(String refName, String fileName, String newFile, int state)
        {
            this._refName = refName;
            this._fileName = fileName;
            this._newFile = newFile;
            this._state = state;
        }

        public String getFileName()
        {
            return this._fileName;
        }

        public String getNewFile()
        {
            return this._newFile;
        }

        public int getState()
        {
            return this._state;
        }

        /// <summary>
        /// Path.GetExtension keeps the dot and the case, so "Alpha.PNG" gives ".PNG" and
        /// "c:\maps\wood.png" gives ".png"; a null path gives null.
        /// </summary>
        public String getExtension()
        {
            return Path.GetExtension(this._fileName);
        }
    }
}
