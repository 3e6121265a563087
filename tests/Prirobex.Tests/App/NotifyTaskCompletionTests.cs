/*
 * Tests that NotifyTaskCompletion's flags follow the load it wraps and are announced through
 * PropertyChanged. With no load it counts as already succeeded. A pending TaskCompletionSource
 * keeps it not completed until released, and an exception thrown by the load shows up as
 * IsFaulted, Exception and ErrorMessage. The second test shows the load being called with false
 * for the first run and with true on a later Refresh, which puts a new Task in place.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Tests.App;

[Collection(AppCollection.Name)]
public class NotifyTaskCompletionTests(AppFixture fixture)
{
    private readonly AppFixture _fixture = fixture;

    [Fact]
    public async Task StatesFollowTheLoadAndAreAnnounced()
    {
        Assert.True(new NotifyTaskCompletion().IsSuccessfullyCompleted);

        var run = new TaskCompletionSource();
        var task = new NotifyTaskCompletion(() => run.Task);
        var changed = new List<string?>();
        task.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        Assert.True(task.IsNotCompleted);
        Assert.False(task.IsFaulted);

        run.SetResult();
        await task.Task;
        Assert.True(task.IsSuccessfullyCompleted);
        Assert.False(task.IsNotCompleted);
        Assert.Contains(nameof(NotifyTaskCompletion.IsNotCompleted), changed);

        var failing = new NotifyTaskCompletion(async () =>
        {
            await Task.Yield();
            throw new InvalidOperationException("no exam");
        });
        // Task.Yield makes the throw happen after the constructor returns, so the fault reaches
        // Task asynchronously. The flags are checked only after this await.
        await Assert.ThrowsAsync<InvalidOperationException>(() => failing.Task);
        Assert.True(failing.IsFaulted);
        Assert.IsType<InvalidOperationException>(failing.Exception);
        Assert.Equal("no exam", failing.ErrorMessage);
    }

    [Fact]
    public async Task RefreshRunsTheLoadAgainAsARefreshOnceTheRunIsDone()
    {
        var runs = new List<bool>();
        var gate = new TaskCompletionSource();
        var task = new NotifyTaskCompletion(refresh =>
        {
            runs.Add(refresh);
            return refresh ? Task.CompletedTask : gate.Task;
        });

        // The gate keeps the first run pending, so by this point the load has been called exactly
        // once, with false.
        task.Refresh();
        Assert.Equal([false], runs);

        gate.SetResult();
        await task.Task;
        var first = task.Task;
        var changed = new List<string?>();
        // This subscribes only after the first run, so changed records just what the refresh
        // announces.
        task.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        task.Refresh();
        Assert.Equal([false, true], runs);
        Assert.NotSame(first, task.Task);
        Assert.Contains(nameof(NotifyTaskCompletion.Task), changed);
        Assert.True(task.IsSuccessfullyCompleted);
    }
}
