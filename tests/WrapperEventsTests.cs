using System.Collections.Generic;
using AxKARAOKEMIXERLib;
using Stubs;
using Xunit;

public class WrapperEventsTests
{
    private readonly KaraokeMixerStandIn control = new KaraokeMixerStandIn();

    [Fact]
    public void ControlCallbacksRaiseTheWrapperEventsWithTheWrapperAsSender()
    {
        AxKaraokeMixer mixer = Program.Wrapper(control);
        List<string> calls = new List<string>();
        mixer.OnPlaying += (sender, e) => calls.Add((sender == mixer) + " OnPlaying " + e.iCurrent + " " + e.strTime);
        mixer.OnCompleted += (sender, e) => calls.Add((sender == mixer) + " OnCompleted");
        mixer.OnBgRecording += (sender, e) => calls.Add((sender == mixer) + " OnBgRecording " + e.iCurrent + " " + e.strTime);
        mixer.OnBgRecordingCompleted += (sender, e) => calls.Add((sender == mixer) + " OnBgRecordingCompleted");
        mixer.DeviceChange += (sender, e) => calls.Add((sender == mixer) + " DeviceChange");

        WaveFiles.Load(control.PBLoadAudioFile, 1);
        control.PBPlay();
        // Loaded after PBPlay, so the background events follow the play events; two seconds give
        // two OnBgRecording calls.
        WaveFiles.Load(control.MixerLoadBgAudio, 2);
        // True because a background length is now set; Start returns false while it is 0.
        Assert.True(control.Start());
        control.RefreshAudioDevice(0);

        Assert.Equal(new[] {
            "True OnPlaying 1 00:01", "True OnCompleted",
            "True OnBgRecording 1 00:01", "True OnBgRecording 2 00:02", "True OnBgRecordingCompleted",
            "True DeviceChange" }, calls);
    }

    [Fact]
    public void EventWithNoHandlerDropsTheCall()
    {
        // No handlers and no assertion: the test passes only if every callback is dropped without
        // throwing.
        Program.Wrapper(control);

        WaveFiles.Load(control.PBLoadAudioFile, 1);
        control.PBPlay();
        WaveFiles.Load(control.MixerLoadBgAudio, 1);
        control.Start();
        control.RefreshAudioDevice(0);
    }
}
