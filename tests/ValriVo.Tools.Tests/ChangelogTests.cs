/*
 * Checks that the changelog exception can be thrown and caught, carries its kind's name as its
 * message, and compares equal only to another instance of the same kind.
 */
using System;
using Xunit;

namespace ValriVo.Tools.Tests;

public class ChangelogTests
{
    [Fact]
    public void NoVersionFound_is_thrown_caught_and_equal_only_to_its_kind()
    {
        var caught = Assert.Throws<Changelog.NoVersionFound>(new Action(() => throw new Changelog.NoVersionFound()));

        Assert.Equal("NoVersionFound", caught.Message);
        Assert.True(caught.Equals(new Changelog.NoVersionFound()));
        Assert.Equal(new Changelog.NoVersionFound().GetHashCode(), caught.GetHashCode());
        // A matching message alone does not make two exceptions equal.
        Assert.False(caught.Equals(new InvalidOperationException("NoVersionFound")));
        Assert.False(caught.Equals((object)"NoVersionFound"));
    }
}
