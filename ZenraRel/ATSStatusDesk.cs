/*
 * Orders ATSObject items by getState through CaseInsensitiveComparer in reverse, because the
 * comparer result is negated.
 */
using System;
using System.Collections;

namespace ZenraRel {

	public class ATSStatusDesk : IComparer {
		public int Compare(Object x, Object y) {
			ATSObject a = (ATSObject)x;
			ATSObject b = (ATSObject)y;

			return new CaseInsensitiveComparer().Compare(a.getState(), b.getState()) * -1;
		}
	}
}
