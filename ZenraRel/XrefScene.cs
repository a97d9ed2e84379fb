/*
 * Adds no members; its constructor passes all four arguments unchanged to ATSObject.
 */
using System;

namespace ZenraRel
{
    public class XrefScene : ATSObject
    {
        public XrefScene(String refName, String fileName, String newFile, int state)
            : base(refName, fileName, newFile, state)
        {

        }
    }
}
