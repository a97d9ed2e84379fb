/*
 * Orders ATSObject items by getExtension, ignoring case; any argument that is not an ATSObject
 * throws InvalidCastException.
 */
using System;
using System.Collections;

namespace ZenraRel {

	public class ATSExtensionAsk : IComparer {
		public int Compare(Object x, Object y) {
			ATSObject a = (ATSObject)x;
			ATSObject b = (ATSObject)y;

			return new CaseInsensitiveComparer().Compare(a.getExtension(), b.getExtension());
		}
	}
}
