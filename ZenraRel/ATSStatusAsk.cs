/*
 * Orders ATSObject items by their getState values through CaseInsensitiveComparer; non-ATSObject
 * arguments throw InvalidCastException.
 */
using System;
using System.Collections;

namespace ZenraRel {

	public class ATSStatusAsk : IComparer {
		public int Compare(Object x, Object y) {
			ATSObject a = (ATSObject)x;
			ATSObject b = (ATSObject)y;

			return new CaseInsensitiveComparer().Compare(a.getState(), b.getState());
		}
	}
}
