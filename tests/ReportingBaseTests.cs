/*
 * Checks two reporting-base pieces. DataClassInfos finds the properties of a type that lead to sub
 * data classes, reads their values as lists and numbers each type it scans. PrintableElements,
 * when newly created, reports -1 elements with null and false outputs. The first test walks Root
 * to Branch to Leaf, then looks the stored results up again by their ids.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRALOR.Q7.Base;
using SOLRALOR.Q7.ReportingBase;
using Xunit;

public class ReportingBaseTests
{
    public class Leaf { public string Name { get; set; } }
    public class Summary { public int Total { get; set; } }
    public class Branch { public List<Leaf> Leaves { get; set; } = new List<Leaf>(); }
    /// <summary>
    /// Root mixes the property kinds the walk must tell apart: only the List property and the
    /// attributed Summary count as sub classes, while Unmarked, the byte array and the string do
    /// not.
    /// </summary>
    public class Root
    {
        public List<Branch> Branches { get; set; } = new List<Branch>();
        [SingletonDataObjectReference] public Summary Summary { get; set; }
        public Summary Unmarked { get; set; }
        public byte[] Blob { get; set; }
        public string Title { get; set; }
    }

    [Fact]
    public void DataClassInfosWalkListsAndSingletons()
    {
        var infos = new DataClassInfos();
        var root = new Root();
        var subs = infos.GetSubDataClassInfos(typeof(Root), out int rootId);
        Assert.Equal(new[] { "Branches", "Summary" }, subs.Select(s => s.PropertyInfo.Name));
        Assert.Equal(new[] { typeof(Branch), typeof(Summary) }, subs.Select(s => s.SubDataClassType));
        Assert.Equal(new[] { false, true }, subs.Select(s => s.IsSingleton));
        Assert.Same(root.Branches, subs[0].GetAsIList(root));
        // A null singleton property yields an empty list; once set, it yields a one-element list
        // holding that same instance.
        Assert.Empty(subs[1].GetAsIList(root));
        root.Summary = new Summary();
        Assert.Same(root.Summary, subs[1].GetAsIList(root).Cast<object>().Single());

        // Passing a sub info scans its SubDataClassType. Ids follow the order of first scan, so
        // Root gets 1 and Branch 2, and scanning Root again returns its old id 1 rather than 3.
        var leaves = infos.GetSubDataClassInfos(subs[0], out int branchId);
        Assert.Equal(typeof(Leaf), leaves.Single().SubDataClassType);
        infos.GetSubDataClassInfos(typeof(Root), out int again);
        Assert.Equal((1, 2, 1), (rootId, branchId, again));
        // Lookup by id returns the same stored list; an id never handed out, such as 3, gives
        // null.
        Assert.Same(leaves, infos.GetSubDataClassInfos(branchId));
        Assert.Null(infos.GetSubDataClassInfos(3));
    }

    [Fact]
    public void WithoutLicenceElementCountIsMinusOne()
    {
        var pe = new PrintableElements();
        Assert.Equal(-1, pe.GetElementCount(PrintableElements.ReportElementType.Report, false, out string s1, out string s2, out bool bra));
        Assert.True(s1 == null && s2 == null && !bra);
        Assert.Equal(-1, pe.GetElementCount(PrintableElements.ReportElementType.Viewer, true, out s1, out s2, out bra));
    }
}
