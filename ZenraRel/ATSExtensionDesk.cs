/*
 * Orders ATSObject items by getExtension, ignoring case, in reverse, because the case-insensitive
 * result is negated.
 */
using System;
using System.Collections;

namespace ZenraRel {

	public class ATSExtensionDesk : IComparer {
		public int Compare(Object x, Object y) {
			ATSObject a = (ATSObject)x;
			ATSObject b = (ATSObject)y;

			return new CaseInsensitiveComparer().Compare(a.getExtension(), b.getExtension()) * -1;
		}
	}
}
