using System.Collections.Generic;
using KARAOKEMIXERLib;
using Stubs;
using Xunit;

public class InteropEventsTests
{
    private readonly KaraokeMixerStandIn control = new KaraokeMixerStandIn();
    private readonly List<string> calls = new List<string>();

    [Fact]
    public void ControlCallbacksReachTheSubscribedHandlers()
    {
        _DKaraokeMixerEvents_Event events = Program.Events(control);
        events.OnPlaying += (current, time) => calls.Add("OnPlaying " + current + " " + time);
        events.OnCompleted += () => calls.Add("OnCompleted");
        events.DeviceChange += () => calls.Add("DeviceChange");

        Assert.True(WaveFiles.Load(control.PBLoadAudioFile, 2));
        control.PBPlay();
        control.RefreshAudioDevice(0);

        // A two-second file gives one OnPlaying per whole second, with times 00:01 and 00:02,
        // before OnCompleted.
        Assert.Equal(new[] { "OnPlaying 1 00:01", "OnPlaying 2 00:02", "OnCompleted", "DeviceChange" }, calls);
    }

    [Fact]
    public void RemovalUnadvisesOnlyItsOwnEventKindAndHandler()
    {
        _DKaraokeMixerEvents_Event events = Program.Events(control);
        _DKaraokeMixerEvents_OnPlayingEventHandler kept = (current, time) => calls.Add("kept");
        _DKaraokeMixerEvents_OnPlayingEventHandler removed = (current, time) => calls.Add("removed");
        events.OnPlaying += kept;
        events.OnCompleted += () => calls.Add("OnCompleted");
        events.OnPlaying += removed;

        events.OnPlaying -= removed;
        WaveFiles.Load(control.PBLoadAudioFile, 1);
        control.PBPlay();

        Assert.Equal(new[] { "kept", "OnCompleted" }, calls);
    }

    [Fact]
    public void HandlerAddedTwiceStaysAdvisedAfterOneRemoval()
    {
        _DKaraokeMixerEvents_Event events = Program.Events(control);
        _DKaraokeMixerEvents_OnCompletedEventHandler handler = () => calls.Add("OnCompleted");
        events.OnCompleted += handler;
        events.OnCompleted += handler;

        events.OnCompleted -= handler;
        // No file is loaded here, so playSeconds is 0 and PBPlay raises only OnCompleted; one
        // entry shows that a single subscription is left.
        control.PBPlay();

        Assert.Equal(new[] { "OnCompleted" }, calls);
    }

    [Fact]
    public void RemovingAHandlerNeverAddedChangesNothing()
    {
        _DKaraokeMixerEvents_Event events = Program.Events(control);
        // A new lambda each time, so neither removal matches the subscribed handler.
        events.OnCompleted -= () => calls.Add("never added");
        events.OnCompleted += () => calls.Add("OnCompleted");

        events.OnCompleted -= () => calls.Add("never added");
        control.PBPlay();

        Assert.Equal(new[] { "OnCompleted" }, calls);
    }

    [Fact]
    public void SinkHelperWithNoHandlerDropsTheCall()
    {
        Program.Events(control).DeviceChange += () => calls.Add("DeviceChange");

        WaveFiles.Load(control.PBLoadAudioFile, 1);
        // OnPlaying and OnCompleted are raised with no handler for them; the test passes only if
        // they are dropped without throwing.
        control.PBPlay();
        control.RefreshAudioDevice(0);

        Assert.Equal(new[] { "DeviceChange" }, calls);
    }
}
