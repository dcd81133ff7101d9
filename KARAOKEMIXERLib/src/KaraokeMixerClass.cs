/*
 * Declares managed wrappers for two COM classes so .NET code can create and drive them, one for a
 * karaoke audio mixer control and one for a collection of WMV profiles. Neither class has managed
 * bodies: every method and event is extern, so each call is routed by the interop runtime to the
 * COM object made from the class's GUID. Members that share a prefix (PB, SetBgAudio, Mixer) come
 * in parallel sets with the same parameter shapes. Events reach .NET handlers through the source
 * interface named on the mixer class.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace KARAOKEMIXERLib
{
    /// <summary>
    /// ComImport with a GUID lets `new KaraokeMixerClass()` create the registered COM object, and
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers see
    /// only the listed interfaces. ComSourceInterfaces takes a null-separated list ending in a
    /// double null, naming the interface whose connection point raises the events below. The
    /// type-library flags mark the class as creatable, licensed and a control.
    /// </summary>
    [ComImport, Guid("EE04C854-5448-45D6-B5D2-1CBBCB83288B"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("KARAOKEMIXERLib._DKaraokeMixerEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class KaraokeMixerClass : _DKaraokeMixer, KaraokeMixer, _DKaraokeMixerEvents_Event
    {
        /// <summary>
        /// Each DispId is the member ID the COM object uses for late-bound dispatch, so these
        /// numbers must match the object's type library and stay unique within the class.
        /// </summary>
        [DispId(0x18)]
        public extern virtual void Stop();
        [DispId(0x19)]
        public extern virtual bool Start();
        [DispId(0x1a)]
        public extern virtual void Pause();
        [DispId(0x1b)]
        public extern virtual void Resume();
        /// <summary>
        /// The string comes back as a BSTR and is converted to a managed string. Its format, such
        /// as how pins are separated, is set by the COM object and not by this declaration.
        /// </summary>
        [DispId(0x1c)][return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetInputPinList();
        [DispId(0x1d)][return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetDeviceList();
        /// <summary>
        /// The name is passed as a BSTR and the result is a 16-bit index. These lookups take names,
        /// and the index-taking methods such as RefreshAudioInputPin and MixerSetVolume take a
        /// short index.
        /// </summary>
        [DispId(0x1e)]
        public extern virtual short FindInputPin([In, MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        [DispId(0x1f)]
        public extern virtual short FindAudioDevice([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        [DispId(0x20)]
        public extern virtual short FindWMVProfile([In, MarshalAs(UnmanagedType.BStr)] string strProfile);
        [DispId(0x21)]
        public extern virtual bool RefreshAudioInputPin(short iAudioDeviceIndex);
        [DispId(0x22)]
        public extern virtual void SetWaveWndCaption([In, MarshalAs(UnmanagedType.BStr)] string strCaption);
        [DispId(0x23)]
        public extern virtual void SetWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        [DispId(0x24)]
        public extern virtual void SetWaveWndStyle(short iStyle);
        [DispId(0x25)]
        public extern virtual void SetWaveWndDivisor(short iIndex);
        [DispId(0x26)]
        public extern virtual void SetWaveWndOffset(short iChannel, short iOffsetValue);
        /// <summary>
        /// OLE_COLOR is carried as an unsigned 32-bit value, so a System.Drawing color needs
        /// converting (for example with ColorTranslator.ToOle) before it is passed.
        /// </summary>
        [DispId(0x27)]
        public extern virtual void SetWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        [DispId(0x28)]
        public extern virtual void SetWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        /// <summary>
        /// The owner is passed as a 32-bit int, so a window handle from an IntPtr has to be
        /// narrowed to int first.
        /// </summary>
        [DispId(0x29)]
        public extern virtual void SetWaveWndOwner(int nOwnerWnd);
        [DispId(0x2a)]
        public extern virtual void SetWaveWndPopUp(bool bValue);
        [DispId(0x2b)]
        public extern virtual int GetContainerWndHandle();
        [DispId(0x2c)]
        public extern virtual bool PBLoadAudioFile([In, MarshalAs(UnmanagedType.BStr)] string strAudioFile);
        [DispId(0x2d)]
        public extern virtual void PBPlay();
        [DispId(0x2e)]
        public extern virtual void PBPause();
        [DispId(0x2f)]
        public extern virtual void PBStop();
        [DispId(0x30)]
        public extern virtual double PBGetDuration();
        [DispId(0x31)]
        public extern virtual void PBSetWaveWndDivisor(short iIndex);
        [DispId(0x32)]
        public extern virtual void PBSetWaveWndOffset(short iChannel, short iOffsetValue);
        [DispId(0x33)]
        public extern virtual void PBSetWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        [DispId(0x34)]
        public extern virtual void PBSetWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        [DispId(0x35)]
        public extern virtual void PBSetWaveWndCaption([In, MarshalAs(UnmanagedType.BStr)] string strCaption);
        [DispId(0x36)]
        public extern virtual void PBSetWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        [DispId(0x37)]
        public extern virtual void PBSetWaveWndOwner(int nOwnerWnd);
        [DispId(0x38)]
        public extern virtual void PBSetWaveWndPopUp(bool bValue);
        [DispId(0x39)]
        public extern virtual void PBSetWaveWndStyle(short iStyle);
        /// <summary>
        /// Position and duration are doubles here, unlike the integer arguments of the window
        /// methods.
        /// </summary>
        [DispId(0x3a)]
        public extern virtual void PBSetPos(double iPos);
        [DispId(0x3b)]
        public extern virtual void PBSetSoundVolume(int nNewValue);
        [DispId(0x3c)]
        public extern virtual void MixerEnable(bool bValue);
        [DispId(0x3d)]
        public extern virtual bool MixerLoadBgAudio([In, MarshalAs(UnmanagedType.BStr)] string strAudioFile);
        [DispId(0x3e)]
        public extern virtual bool MixerSetVolume(short iInputPinIndex, double iVolume);
        [DispId(0x3f)]
        public extern virtual void PBHideWaveWnd();
        [DispId(0x40)]
        public extern virtual bool MixerAddDelay(short iInputPinIndex, double iSecond);
        [DispId(0x41)]
        public extern virtual void SetBgAudioWaveWndOwner(int iWndHandle);
        [DispId(0x42)]
        public extern virtual void SetBgAudioWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        [DispId(0x43)]
        public extern virtual void SetBgAudioWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        [DispId(0x44)]
        public extern virtual void SetBgAudioWaveWndPopUp(bool bValue);
        [DispId(0x45)]
        public extern virtual void SetBgAudioWaveWndCaption([In, MarshalAs(UnmanagedType.BStr)] string strCaption);
        [DispId(0x46)]
        public extern virtual void SetBgAudioWaveWndStyle(short iStyle);
        /// <summary>
        /// Unlike its sibling color setters, which return void, this one returns a short.
        /// </summary>
        [DispId(0x47)]
        public extern virtual short SetBgAudioWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        [DispId(0x48)]
        public extern virtual void SetBgAudioWaveWndDivisor(short iIndex);
        [DispId(0x49)]
        public extern virtual void SetBgAudioWaveWndOffset(short iChannel, short iOffsetValue);
        [DispId(0x4a)]
        public extern virtual void SetBgAudioWaveWndDelay(short iDelay);
        [DispId(0x4b)]
        public extern virtual void PBSetWaveWndDelay(short iDelay);
        [DispId(0x4c)]
        public extern virtual void RefreshAudioDevice(short iAudioDeviceIndex);
        [DispId(0x4d)]
        public extern virtual void DecoderAdd2BlackList([In, MarshalAs(UnmanagedType.BStr)] string strDecoderName);
        [DispId(0x4e)]
        public extern virtual void DecoderClearBlackList();
        /// <summary>
        /// -552 is the standard dispatch ID for a control's About box.
        /// </summary>
        [DispId(-552)]
        public extern virtual void AboutBox();
        /// <summary>
        /// These extern events are hooked up by the interop runtime. Adding a handler connects to
        /// the source interface's connection point, and removing it disconnects.
        /// </summary>
        public extern virtual event _DKaraokeMixerEvents_OnPlayingEventHandler OnPlaying;
        public extern virtual event _DKaraokeMixerEvents_OnCompletedEventHandler OnCompleted;
        public extern virtual event _DKaraokeMixerEvents_DeviceChangeEventHandler DeviceChange;
        public extern virtual event _DKaraokeMixerEvents_OnBgRecordingEventHandler OnBgRecording;
        public extern virtual event _DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler OnBgRecordingCompleted;
    }

    /// <summary>
    /// This is a second COM class with its own GUID. It is creatable but has no event source, and
    /// it implements IEnumerable, so a foreach loop over it walks the underlying COM enumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("26962A81-708E-4BE8-9A67-D2F835C3FF59"), ClassInterface(ClassInterfaceType.None)]
    public class WMVProfilesClass : IWMVProfiles, WMVProfiles, IEnumerable
    {
        /// <summary>
        /// The short returned here is the index type that FindWMVProfileDesc and FindWMVProfileName
        /// take.
        /// </summary>
        [DispId(2)]
        public extern virtual short FindWMVProfile([In, MarshalAs(UnmanagedType.BStr)] string strProfile);
        [DispId(3)][return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string FindWMVProfileDesc(short index);
        [DispId(4)][return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string FindWMVProfileName(short index);
        /// <summary>
        /// DispId -4 is the standard new-enum ID. The custom marshaler wraps the IEnumVARIANT that
        /// the object returns as a managed IEnumerator, and FRestricted hides this member from
        /// scripting clients.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
    }
}
