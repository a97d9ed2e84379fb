/*
 * Orders ATSObject items by getFileName, ignoring case; any argument that is not an ATSObject
 * throws InvalidCastException.
 */
using System;
using System.Collections;

namespace ZenraRel {

	public class ATSNameAsk : IComparer {
		public int Compare(Object x, Object y) {
			ATSObject a = (ATSObject)x;
			ATSObject b = (ATSObject)y;

			return new CaseInsensitiveComparer().Compare(a.getFileName(), b.getFileName());
		}
	}
}
