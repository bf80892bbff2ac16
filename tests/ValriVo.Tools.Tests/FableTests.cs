/*
 * Checks the Fable target language union, whose cases carry no items: case tests, tags, equality,
 * hashing, printed names, and an order by tag seen through both CompareTo and the structural
 * comparers, with null ranking below every case.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;
using Lang = ValriVo.Tools.Fable.FableModule.Lang;

namespace ValriVo.Tools.Tests;

public class FableTests
{
    [Fact]
    public void Lang_has_cases_equality_and_order()
    {
        var python = Lang.Python;

        Assert.True(python.IsPython);
        Assert.False(python.IsRust);
        Assert.Equal(2, python.Tag);
        // Dart has the highest tag shown here, so it sorts last below.
        Assert.Equal(5, Lang.Dart.Tag);
        Assert.Equal(Lang.Python, python);
        Assert.NotEqual(Lang.TypeScript, python);
        Assert.Equal(Lang.Python.GetHashCode(), python.GetHashCode());

        var sorted = new List<Lang> { Lang.Dart, python, Lang.JavaScript };
        sorted.Sort();
        Assert.Equal(new[] { Lang.JavaScript, python, Lang.Dart }, sorted);
    }

    [Fact]
    public void Lang_prints_each_language_by_name()
    {
        Assert.Equal("JavaScript", Lang.JavaScript.ToString());
        Assert.Equal("TypeScript", Lang.TypeScript.ToString());
        Assert.Equal("Python", Lang.Python.ToString());
        Assert.Equal("Rust", Lang.Rust.ToString());
        // PHP prints in upper case, unlike the other names.
        Assert.Equal("PHP", Lang.PHP.ToString());
        Assert.Equal("Dart", Lang.Dart.ToString());
    }

    [Fact]
    public void Lang_structural_comparison_and_null()
    {
        // The order follows tags, not names: Rust ranks before PHP even though 'P' precedes 'R'.
        Assert.True(StructuralComparisons.StructuralComparer.Compare(Lang.Rust, Lang.PHP) < 0);
        Assert.True(StructuralComparisons.StructuralEqualityComparer.Equals(Lang.PHP, Lang.PHP));
        Assert.False(StructuralComparisons.StructuralEqualityComparer.Equals(Lang.PHP, Lang.Dart));
        Assert.True(Lang.JavaScript.CompareTo(null) > 0);
        Assert.False(Lang.JavaScript.Equals(null));
    }
}
