/*
 * Orders ATSObject items by getFileName, ignoring case, in reverse, because the case-insensitive
 * result is negated.
 */
using System;
using System.Collections;

namespace ZenraRel {

	public class ATSNameDesk : IComparer {
		public int Compare(Object x, Object y) {
			ATSObject a = (ATSObject)x;
			ATSObject b = (ATSObject)y;

			return new CaseInsensitiveComparer().Compare(a.getFileName(), b.getFileName()) * -1;
		}
	}
}
