// The libraries' example: plays a WAV file, and records over a background one, on the stand-in
// for the native control, printing each event as it arrives through each library.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using AxKARAOKEMIXERLib;
using KARAOKEMIXERLib;
using Stubs;

public static class Program
{
    /// <summary>
    /// The runtime's part on Windows: it hands a subscription on a KaraokeMixer to the provider
    /// named by the ComEventInterface attribute, created on the control.
    /// </summary>
    public static _DKaraokeMixerEvents_Event Events(IConnectionPointContainer control)
    {
        ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DKaraokeMixerEvents_Event), typeof(ComEventInterfaceAttribute));
        return (_DKaraokeMixerEvents_Event)Activator.CreateInstance(attribute.EventProvider, control);
    }

    /// <summary>
    /// AxHost.ConnectionPointCookie's part on Windows: the wrapper's multicaster advised on the
    /// control's connection point. The AxKaraokeMixer is not shown: Mono's AxHost cannot create its window.
    /// </summary>
    public static AxKaraokeMixer Wrapper(IConnectionPointContainer control)
    {
        AxKaraokeMixer mixer = new AxKaraokeMixer();
        Guid eventsId = typeof(_DKaraokeMixerEvents).GUID;
        IConnectionPoint connectionPoint;
        int cookie;
        control.FindConnectionPoint(ref eventsId, out connectionPoint);
        connectionPoint.Advise(new AxKaraokeMixerEventMulticaster(mixer), out cookie);
        return mixer;
    }

    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: Example.exe song.wav [background.wav]");
            return 2;
        }
        KaraokeMixerStandIn control = new KaraokeMixerStandIn();

        _DKaraokeMixerEvents_Event events = Events(control);
        events.OnPlaying += (current, time) => Console.WriteLine("Interop.KARAOKEMIXERLib: OnPlaying {0} {1}", current, time);
        events.OnCompleted += () => Console.WriteLine("Interop.KARAOKEMIXERLib: OnCompleted");

        AxKaraokeMixer mixer = Wrapper(control);
        mixer.OnPlaying += (sender, e) => Console.WriteLine("AxInterop.KARAOKEMIXERLib: OnPlaying {0} {1}", e.iCurrent, e.strTime);
        mixer.OnCompleted += (sender, e) => Console.WriteLine("AxInterop.KARAOKEMIXERLib: OnCompleted");
        mixer.OnBgRecording += (sender, e) => Console.WriteLine("AxInterop.KARAOKEMIXERLib: OnBgRecording {0} {1}", e.iCurrent, e.strTime);
        mixer.OnBgRecordingCompleted += (sender, e) => Console.WriteLine("AxInterop.KARAOKEMIXERLib: OnBgRecordingCompleted");
        mixer.DeviceChange += (sender, e) => Console.WriteLine("AxInterop.KARAOKEMIXERLib: DeviceChange");

        if (!control.PBLoadAudioFile(args[0]))
        {
            Console.Error.WriteLine("Cannot load {0}", args[0]);
            return 1;
        }
        control.PBPlay();
        if (args.Length > 1)
        {
            if (!control.MixerLoadBgAudio(args[1]))
            {
                Console.Error.WriteLine("Cannot load {0}", args[1]);
                return 1;
            }
            control.Start();
        }
        control.RefreshAudioDevice(0);
        return 0;
    }
}
