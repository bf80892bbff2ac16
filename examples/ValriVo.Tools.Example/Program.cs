/*
 * Builds sample values of the library's configuration, language and changelog-result types and
 * prints them, throws and catches the library's exception, then blocks on a task through cp. Each
 * step stands alone and shares no state with the others.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ValriVo.Tools;

var configurations = new[]
{
    DotNet.Configuration.NewCustom("Staging"),
    DotNet.Configuration.Release,
    DotNet.Configuration.Debug,
};
// The default order puts Debug, then Release, then the custom case, whatever order the array
// holds.
Console.WriteLine("Configurations sorted: " + string.Join(", ", configurations.OrderBy(c => c)));

var languages = new[] { Fable.FableModule.Lang.JavaScript, Fable.FableModule.Lang.Python, Fable.FableModule.Lang.Dart };
Console.WriteLine("Fable languages: " + string.Join(", ", languages));

var outcomes = new[]
{
    ChangelogGen.ChangelogGenResult.NewNewVersion("1.2.0"),
    ChangelogGen.ChangelogGenResult.NewError("no commits"),
    ChangelogGen.ChangelogGenResult.NoVersionBump,
};
Console.WriteLine("Changelog outcomes: " + string.Join(", ", outcomes));

try
{
    throw new Changelog.NoVersionFound();
}
catch (Changelog.NoVersionFound e)
{
    Console.WriteLine("Caught: " + e.Message);
}

Console.WriteLine("Waited on with cp: " + TaskExtensions.cp(Task.Run(() => 6 * 7)));
