/*
 * Checks the three-case changelog result: case tests, printed text, value equality and hashing,
 * and an order that ranks by case first and then compares the text item ordinally, with null
 * tested both as an argument and as an item.
 */
using System.Collections.Generic;
using Xunit;
using Result = ValriVo.Tools.ChangelogGen.ChangelogGenResult;

namespace ValriVo.Tools.Tests;

public class ChangelogGenTests
{
    [Fact]
    public void ChangelogGenResult_has_cases_text_equality_and_order()
    {
        var version = Result.NewNewVersion("1.2.0");
        var error = Result.NewError("no commits");
        var none = Result.NoVersionBump;

        Assert.True(version.IsNewVersion);
        Assert.True(error.IsError);
        Assert.True(none.IsNoVersionBump);
        Assert.Equal("NewVersion \"1.2.0\"", version.ToString());
        Assert.Equal("Error \"no commits\"", error.ToString());
        Assert.Equal("NoVersionBump", none.ToString());
        Assert.Equal(Result.NewNewVersion("1.2.0"), version);
        Assert.Equal(Result.NewNewVersion("1.2.0").GetHashCode(), version.GetHashCode());

        var sorted = new List<Result> { none, error, version };
        sorted.Sort();
        // Sorting follows case order, NewVersion then Error then NoVersionBump, not insertion
        // order.
        Assert.Equal(new[] { version, error, none }, sorted);
    }

    [Fact]
    public void ChangelogGenResult_orders_items_ordinally_and_above_null()
    {
        // The comparison is ordinal, not version-aware: at the third character '1' sorts before
        // '9', so "1.10" ranks below "1.9".
        Assert.True(Result.NewNewVersion("1.10").CompareTo(Result.NewNewVersion("1.9")) < 0);
        Assert.True(Result.NewError("Z").CompareTo(Result.NewError("a")) < 0);
        // The case decides before the item, so even an Error with empty text ranks below
        // NoVersionBump.
        Assert.True(Result.NewError("").CompareTo(Result.NoVersionBump) < 0);
        Assert.True(Result.NoVersionBump.CompareTo(null) > 0);
    }

    [Fact]
    public void ChangelogGenResult_equality_tells_cases_items_and_null_apart()
    {
        Assert.NotEqual(Result.NewNewVersion("x"), Result.NewError("x"));
        Assert.NotEqual(Result.NewError("x"), Result.NewError("y"));
        Assert.NotEqual(Result.NewNewVersion("x").GetHashCode(), Result.NewError("x").GetHashCode());
        Assert.False(Result.NoVersionBump.Equals(null));
        Assert.Equal("NewVersion null", Result.NewNewVersion(null).ToString());
        // A null item prints as null and still equals another null item.
        Assert.Equal(Result.NewError(null), Result.NewError(null));
    }
}
