/*
 * Checks the build configuration union, two fixed cases and a named custom case: tags, text, value
 * equality and hashing, and an order by tag that then compares custom names ordinally, with null
 * ranking below every value.
 */
using System.Collections.Generic;
using Xunit;
using Configuration = ValriVo.Tools.DotNet.Configuration;

namespace ValriVo.Tools.Tests;

public class DotNetTests
{
    [Fact]
    public void Configuration_has_cases_text_equality_and_order()
    {
        var custom = Configuration.NewCustom("Staging");

        Assert.True(Configuration.Debug.IsDebug);
        Assert.True(Configuration.Release.IsRelease);
        Assert.True(custom.IsCustom);
        // Tags follow declaration order, Debug 0, Release 1 and Custom 2, and the sort below
        // relies on them.
        Assert.Equal(new[] { 0, 1, 2 }, new[] { Configuration.Debug.Tag, Configuration.Release.Tag, custom.Tag });
        Assert.Equal("Debug", Configuration.Debug.ToString());
        Assert.Equal("Release", Configuration.Release.ToString());
        Assert.Equal("Custom \"Staging\"", custom.ToString());
        Assert.Equal(Configuration.NewCustom("Staging"), custom);
        Assert.Equal(Configuration.NewCustom("Staging").GetHashCode(), custom.GetHashCode());

        var sorted = new List<Configuration> { custom, Configuration.Release, Configuration.Debug };
        sorted.Sort();
        Assert.Equal(new[] { Configuration.Debug, Configuration.Release, custom }, sorted);
    }

    [Fact]
    public void Configuration_orders_customs_by_name_ordinally_and_above_null()
    {
        Assert.True(Configuration.NewCustom("A").CompareTo(Configuration.NewCustom("B")) < 0);
        // Ordinal comparison puts upper case before lower case, since 'B' is 0x42 and 'a' is 0x61.
        Assert.True(Configuration.NewCustom("B").CompareTo(Configuration.NewCustom("a")) < 0);
        // Release has the lower tag, so it ranks first even against a custom case with an empty
        // name.
        Assert.True(Configuration.Release.CompareTo(Configuration.NewCustom("")) < 0);
        Assert.True(Configuration.Debug.CompareTo(null) > 0);
    }

    [Fact]
    public void Configuration_equality_tells_cases_items_and_null_apart()
    {
        Assert.NotEqual(Configuration.Debug, Configuration.Release);
        Assert.NotEqual(Configuration.NewCustom("a"), Configuration.NewCustom("b"));
        Assert.False(Configuration.Debug.Equals(null));
        // A null name prints as null, and two null-named customs are equal with equal hash codes.
        Assert.Equal("Custom null", Configuration.NewCustom(null).ToString());
        Assert.Equal(Configuration.NewCustom(null), Configuration.NewCustom(null));
        Assert.Equal(Configuration.NewCustom(null).GetHashCode(), Configuration.NewCustom(null).GetHashCode());
    }
}
