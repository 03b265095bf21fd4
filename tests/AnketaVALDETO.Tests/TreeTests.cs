/*
 * Walks a new Tree's section list in order and checks four things: each item's parent appears
 * earlier, IDs are unique, the tab names derived from the IDs are unique, and no item has
 * TypeRCB.None.
 */
using System.Collections.Generic;
using Valdeto.Anketa.Model;
using Xunit;

namespace AnketaVALDETO.Tests
{
    /// <summary>
    /// The section tree that New, Open and Import build (GenerateTree).
    /// </summary>
    public class TreeTests
    {
        [Fact]
        public void EachSectionHasItsOwnTabAndComesAfterItsParent()
        {
            HashSet<string> seen = new HashSet<string>();
            HashSet<string> tabs = new HashSet<string>();
            foreach (TreeItemAnketa item in new Tree()._listItemAnketa)
            {
                // An empty MainID marks a top-level item, which needs no parent.
                if (item.MainID.Length > 0)
                {
                    Assert.Contains(item.MainID, seen);
                }
                Assert.True(seen.Add(item.ID), item.ID);
                // The tab name is "tab" plus the ID with underscores removed, so an ID A_B gives
                // tabAB. Two IDs that differ only in underscores would collide and fail here.
                Assert.True(tabs.Add("tab" + item.ID.Replace("_", "")), item.ID);
                Assert.NotEqual(TypeRCB.None, item.Type);
            }
            Assert.Contains("tabFilialEmitent", tabs);
            Assert.Contains("tabRatingSpecdep", tabs);
        }
    }
}
