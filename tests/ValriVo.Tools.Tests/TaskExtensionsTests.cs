/*
 * Checks that cp blocks until a task finishes, returns a valued task's result, and rethrows a
 * faulted task's own exception.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace ValriVo.Tools.Tests;

public class TaskExtensionsTests
{
    [Fact]
    public void cp_waits_for_the_task_and_gives_its_result()
    {
        var done = false;

        Assert.Equal(42, TaskExtensions.cp(Task.Run(async () => { await Task.Delay(20); return 42; })));
        TaskExtensions.cp(Task.Run(async () => { await Task.Delay(20); done = true; }));
        // done is true here only because cp waited for the delayed body to finish.
        Assert.True(done);
    }

    [Fact]
    public void cp_lets_the_faulted_task_own_exception_out()
    {
        // Assert.Throws requires the exact type, so an AggregateException wrapper would fail these
        // checks.
        Assert.Throws<InvalidOperationException>(() => TaskExtensions.cp(Task.FromException<int>(new InvalidOperationException())));
        Assert.Throws<TimeoutException>(() => TaskExtensions.cp(Task.FromException(new TimeoutException())));
    }
}
