/*
 * Declares the COM interop surface that lets .NET code drive a karaoke mixer ActiveX control and
 * receive its notifications. _DKaraokeMixer is the control's dispatch interface: starting and
 * stopping capture, enumerating and selecting devices and input pins, playing back a loaded audio
 * file, mixing a background track with per-pin volume and delay, and styling three separate
 * waveform windows. _DKaraokeMixerEvents is the outgoing interface the control calls back on. Its
 * methods are surfaced to .NET as the events on _DKaraokeMixerEvents_Event, one delegate type per
 * callback. KaraokeMixer combines both so one reference both issues commands and exposes the
 * events.
 */
namespace KARAOKEMIXERLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The control exposes this as an IDispatch-only interface, so every call below goes through
    /// IDispatch::Invoke rather than a vtable slot, keyed by its DispId. FHidden keeps the
    /// interface out of browsers, and callers normally use it through KaraokeMixer.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [Guid("A311D14D-9EE5-4132-885B-BA6BAD10C476")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _DKaraokeMixer
    {
        
        /// <summary>
        /// The DispId is the member number the control's type library assigns; Invoke dispatches on
        /// it, not on the .NET name. A wrong number sends the call to a different member or fails
        /// at run time, so renaming a method here is harmless but renumbering is not.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Stop();
        
        /// <summary>
        /// The bool result comes back from the control as a COM boolean and is marshalled to a .NET
        /// bool.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Start();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Pause();
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Resume();
        
        /// <summary>
        /// The whole list arrives as one BSTR string; its layout is decided by the control, so
        /// callers must split it the way the control writes it.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInputPinList();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceList();
        
        /// <summary>
        /// Returns a short index; the pin-index parameters of MixerSetVolume and MixerAddDelay are
        /// also short, so a found index can be passed straight on.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short FindAudioDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
        
        /// <summary>
        /// Takes a short device index, the same type FindAudioDevice returns.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool RefreshAudioInputPin(short iAudioDeviceIndex);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndCaption([MarshalAs(UnmanagedType.BStr)] string strCaption);
        
        /// <summary>
        /// Unprefixed setters style the live-input waveform window; the PB-prefixed group styles
        /// the playback window and the SetBgAudio group the background-audio window, each with its
        /// own position, colors, owner and caption.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndStyle(short iStyle);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndDivisor(short iIndex);
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndOffset(short iChannel, short iOffsetValue);
        
        /// <summary>
        /// OLE_COLOR is a 32-bit value laid out as 0x00BBGGRR, so pure red is 0x000000FF (255); a
        /// System.Drawing.Color can be converted with ColorTranslator.ToOle and cast to uint.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        
        /// <summary>
        /// The owner window is passed as an int handle, for example a form's Handle converted to
        /// int, or the value returned by GetContainerWndHandle.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndOwner(int nOwnerWnd);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetWaveWndPopUp(bool bValue);
        
        /// <summary>
        /// Returns the control's container window handle as an int, the same type the
        /// SetWaveWndOwner family accepts.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetContainerWndHandle();
        
        /// <summary>
        /// Loads the file that the PB-prefixed methods play, pause, stop and seek; the bool result
        /// reports whether the control accepted it.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool PBLoadAudioFile([MarshalAs(UnmanagedType.BStr)] string strAudioFile);
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBPlay();
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBPause();
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBStop();
        
        /// <summary>
        /// Duration is a double, as is the position given to PBSetPos, so a position derived from
        /// it, such as half of it for the middle, can be passed without conversion.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double PBGetDuration();
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndDivisor(short iIndex);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndOffset(short iChannel, short iOffsetValue);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndCaption([MarshalAs(UnmanagedType.BStr)] string strCaption);
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndOwner(int nOwnerWnd);
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndPopUp(bool bValue);
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndStyle(short iStyle);
        
        /// <summary>
        /// Seeks playback to the given double position.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetPos(double iPos);
        
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetSoundVolume(int nNewValue);
        
        /// <summary>
        /// Turns mixing on or off; the Mixer-prefixed calls below load the background track and set
        /// each input pin's volume and delay.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MixerEnable(bool bValue);
        
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool MixerLoadBgAudio([MarshalAs(UnmanagedType.BStr)] string strAudioFile);
        
        /// <summary>
        /// Volume is a double per input pin, selected by its short index; the bool result reports
        /// whether the control applied it.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool MixerSetVolume(short iInputPinIndex, double iVolume);
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBHideWaveWnd();
        
        /// <summary>
        /// Adds a delay in seconds, as a double, to the chosen input pin.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool MixerAddDelay(short iInputPinIndex, double iSecond);
        
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndOwner(int iWndHandle);
        
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        
        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndPopUp(bool bValue);
        
        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndCaption([MarshalAs(UnmanagedType.BStr)] string strCaption);
        
        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndStyle(short iStyle);
        
        /// <summary>
        /// The background-audio color setter returns a short, while the live-input and playback
        /// color setters return nothing.
        /// </summary>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetBgAudioWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        
        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndDivisor(short iIndex);
        
        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndOffset(short iChannel, short iOffsetValue);
        
        /// <summary>
        /// Delays for the background-audio and playback wave windows are short values, unlike the
        /// double seconds MixerAddDelay takes.
        /// </summary>
        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBgAudioWaveWndDelay(short iDelay);
        
        [DispId(75)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PBSetWaveWndDelay(short iDelay);
        
        [DispId(76)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RefreshAudioDevice(short iAudioDeviceIndex);
        
        /// <summary>
        /// Decoder names are passed as BSTR strings; DecoderClearBlackList empties the list these
        /// calls build up.
        /// </summary>
        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DecoderAdd2BlackList([MarshalAs(UnmanagedType.BStr)] string strDecoderName);
        
        [DispId(78)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DecoderClearBlackList();
        
        /// <summary>
        /// -552 is the standard dispatch id ActiveX controls use for their About box, so this
        /// member keeps that fixed number instead of continuing the 24 to 78 range.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    
    /// <summary>
    /// Source interface: the control invokes these methods on a connected sink through IDispatch
    /// using the DispIds below, so they must match the control's event numbering.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("833256F1-7EB6-4FF2-A3F2-4A7313F622AA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _DKaraokeMixerEvents
    {
        
        /// <summary>
        /// Each playing tick carries the position as a double and a preformatted time string; the
        /// string is marshalled from a BSTR.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPlaying(double iCurrent, [MarshalAs(UnmanagedType.BStr)] string strTime);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnCompleted();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceChange();
        
        /// <summary>
        /// Background-recording progress uses the same double-plus-string shape as OnPlaying.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnBgRecording(double iCurrent, [MarshalAs(UnmanagedType.BStr)] string strTime);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnBgRecordingCompleted();
    }
    
    /// <summary>
    /// Each delegate mirrors one _DKaraokeMixerEvents method's parameters, so a handler receives
    /// exactly what the control sends; ComVisible(false) keeps these .NET-only types out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DKaraokeMixerEvents_OnPlayingEventHandler(double iCurrent, [MarshalAs(UnmanagedType.BStr)] string strTime);
    
    [ComVisible(false)]
    public delegate void _DKaraokeMixerEvents_OnCompletedEventHandler();
    
    [ComVisible(false)]
    public delegate void _DKaraokeMixerEvents_DeviceChangeEventHandler();
    
    [ComVisible(false)]
    public delegate void _DKaraokeMixerEvents_OnBgRecordingEventHandler(double iCurrent, [MarshalAs(UnmanagedType.BStr)] string strTime);
    
    [ComVisible(false)]
    public delegate void _DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler();
    
    /// <summary>
    /// .NET events over the source interface: a subscription on a KaraokeMixer is handed to the
    /// provider named here, which advises a sink helper on the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DKaraokeMixerEvents), typeof(_DKaraokeMixerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DKaraokeMixerEvents_Event
    {
        
        /// <summary>
        /// Adding a handler to an event here makes the provider connect a sink to the control; the
        /// event names match the source-interface methods one to one.
        /// </summary>
        event _DKaraokeMixerEvents_OnPlayingEventHandler OnPlaying;
        
        event _DKaraokeMixerEvents_OnCompletedEventHandler OnCompleted;
        
        event _DKaraokeMixerEvents_DeviceChangeEventHandler DeviceChange;
        
        event _DKaraokeMixerEvents_OnBgRecordingEventHandler OnBgRecording;
        
        event _DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler OnBgRecordingCompleted;
    }
    
    /// <summary>
    /// Coclass interface of the control: `new KaraokeMixer()` creates KaraokeMixerClass.
    /// </summary>
    [Guid("A311D14D-9EE5-4132-885B-BA6BAD10C476")]
    [CoClass(typeof(KaraokeMixerClass))]
    [ComImport()]
    public interface KaraokeMixer : _DKaraokeMixer, _DKaraokeMixerEvents_Event
    {
    }
}
