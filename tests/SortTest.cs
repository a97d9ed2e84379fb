/*
 * Sorts the same three assets, starting from the order beta, gamma, alpha, with each comparer and
 * checks the exact resulting order. Names and extensions mix upper and lower case, so the
 * alphabetical results show that comparison ignores case.
 */
using System;
using System.Collections;
using NUnit.Framework;

namespace ZenraRel.Tests
{
    [TestFixture]
    public class SortTest
    {
        private static ATSObject alpha = new ATSObject("a", "Alpha.PNG", "Alpha.PNG", Constants.TextureState.OK);
        private static ATSObject beta = new ATSObject("b", "beta.jpg", "beta.jpg", Constants.TextureState.MISSING);
        private static ATSObject gamma = new ATSObject("c", "Gamma.bmp", "Gamma.bmp", Constants.TextureState.SKIPPED);

        private static void assertSorted(IComparer comparer, params ATSObject[] expected)
        {
            // A fresh list is built for each call, so one sort's result never feeds the next.
            ArrayList list = new ArrayList(new ATSObject[] { beta, gamma, alpha });
            list.Sort(comparer);
            CollectionAssert.AreEqual(expected, list);
        }

        [Test]
        public void comparersSortBothWaysIgnoringCase()
        {
            assertSorted(new ATSNameAsk(), alpha, beta, gamma);
            assertSorted(new ATSNameDesk(), gamma, beta, alpha);
            // Ascending extensions .bmp, .jpg, .PNG give gamma, beta, alpha.
            assertSorted(new ATSExtensionAsk(), gamma, beta, alpha);
            assertSorted(new ATSExtensionDesk(), alpha, beta, gamma);
            // Status ascends MISSING, SKIPPED, OK.
            assertSorted(new ATSStatusAsk(), beta, gamma, alpha);
            assertSorted(new ATSStatusDesk(), alpha, gamma, beta);
        }
    }
}
