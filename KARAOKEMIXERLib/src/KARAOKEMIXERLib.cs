/*
 * Declares the COM interop surface of a karaoke mixer library. Three IDispatch interfaces look up
 * WMV profiles, audio input pins and audio devices, either by name (returning a short index) or by
 * index (returning a name). Each interface is also enumerable through the COM new-enum member.
 * Coclass interfaces let `new` create the concrete COM classes, whose extern methods the runtime
 * forwards to the COM object. A sink helper receives the mixer's event callbacks and passes each
 * one to a delegate field when one is set, and an enum lists the audio formats.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace KARAOKEMIXERLib
{
	/// <summary>
	/// Because the interface is dispatch-only, every call goes through IDispatch::Invoke by DispId
	/// rather than through a vtable slot, so each DispId must match the COM server's numbering
	/// exactly.
	/// </summary>
	[ComImport]
	[Guid("6C909EE7-DB14-46BD-85B2-7EF8F0327509")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IWMVProfiles : IEnumerable
	{
		/// <summary>
		/// Looks up a profile by name and yields a short index, the same type FindWMVProfileDesc
		/// and FindWMVProfileName take as input.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindWMVProfileDesc(short index);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindWMVProfileName(short index);
		/// <summary>
		/// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the returned
		/// enumerator so `foreach` works from .NET, and `new` hides the inherited
		/// IEnumerable.GetEnumerator with this COM-backed version.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Same pattern as IWMVProfiles, applied to input pins: a name lookup gives a short index and
	/// an index lookup gives the pin name.
	/// </summary>
	[ComImport]
	[Guid("95D56879-42C7-46B8-9401-E89079DE765A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IAudioInputPins : IEnumerable
	{
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindInputPinName(short index);
		/// <summary>
		/// Enumerates the pins through the COM new-enum member, marshaled to an IEnumerator as in
		/// IWMVProfiles.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Device lookup follows the same two-way scheme: FindDevice turns a name into a short index
	/// and FindDeviceName turns an index back into a name.
	/// </summary>
	[ComImport]
	[Guid("83D2E15B-6E29-4DFD-A583-881DC326102B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IAudioDevices : IEnumerable
	{
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindDeviceName(short index);
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>Coclass interfaces: `new WMVProfiles()` and the others create their classes.</summary>
	[ComImport]
	[Guid("6C909EE7-DB14-46BD-85B2-7EF8F0327509")]
	[CoClass(typeof(WMVProfilesClass))]
	public interface WMVProfiles : IWMVProfiles
	{
	}

	/// <summary>
	/// The CoClass attribute makes `new AudioDevices()` create an AudioDevicesClass instance. It
	/// carries the Guid of IAudioDevices, so the result is used through that interface.
	/// </summary>
	[ComImport]
	[Guid("83D2E15B-6E29-4DFD-A583-881DC326102B")]
	[CoClass(typeof(AudioDevicesClass))]
	public interface AudioDevices : IAudioDevices
	{
	}

	/// <summary>
	/// Works like AudioDevices: `new AudioInputPins()` creates AudioInputPinsClass through the
	/// CoClass attribute.
	/// </summary>
	[ComImport]
	[Guid("95D56879-42C7-46B8-9401-E89079DE765A")]
	[CoClass(typeof(AudioInputPinsClass))]
	public interface AudioInputPins : IAudioInputPins
	{
	}

	/// <summary>The coclass AudioDevices</summary>
	[ComImport]
	[Guid("4CAF73D2-A129-45D4-8776-391061ABEF72")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class AudioDevicesClass : IAudioDevices, AudioDevices, IEnumerable
	{
		/// <summary>
		/// extern with InternalCall means there is no managed body, and the runtime routes the call
		/// to the underlying COM object.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindDeviceName(short index);

		/// <summary>
		/// Class-level counterpart of the interface enumerator, so `foreach` over an
		/// AudioDevicesClass instance also goes to the COM enumerator.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>The coclass AudioInputPins</summary>
	[ComImport]
	[Guid("D2581909-B74F-4985-8D24-02AEBA20263E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class AudioInputPinsClass : IAudioInputPins, AudioInputPins, IEnumerable
	{
		/// <summary>
		/// Forwarded to the COM object like the AudioDevicesClass members, here for pin lookup by
		/// name.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindInputPinName(short index);

		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>for sink events only</summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DKaraokeMixerEvents_SinkHelper : _DKaraokeMixerEvents
	{
		/// <summary>
		/// Each delegate field holds the handler for one callback. A null field means the matching
		/// callback does nothing.
		/// </summary>
		public _DKaraokeMixerEvents_OnPlayingEventHandler m_OnPlayingDelegate;
		public _DKaraokeMixerEvents_OnCompletedEventHandler m_OnCompletedDelegate;
		public _DKaraokeMixerEvents_DeviceChangeEventHandler m_DeviceChangeDelegate;
		public _DKaraokeMixerEvents_OnBgRecordingEventHandler m_OnBgRecordingDelegate;
		public _DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler m_OnBgRecordingCompletedDelegate;

		/// <summary>
		/// Copies the field into a local before the null check, so if another thread clears the
		/// field in between, the call still uses a non-null handler.
		/// </summary>
		public void OnPlaying(double iCurrent, string strTime)
		{
			_DKaraokeMixerEvents_OnPlayingEventHandler handler = m_OnPlayingDelegate;
			if (handler != null)
				{
					handler(iCurrent, strTime);
					return;
				}
		}

		/// <summary>
		/// Same copy-then-check pattern, for a callback that takes no arguments.
		/// </summary>
		public void OnCompleted()
		{
			_DKaraokeMixerEvents_OnCompletedEventHandler handler = m_OnCompletedDelegate;
			if (handler != null)
				{
					handler();
					return;
				}
		}

		public void DeviceChange()
		{
			_DKaraokeMixerEvents_DeviceChangeEventHandler handler = m_DeviceChangeDelegate;
			if (handler != null)
				{
					handler();
					return;
				}
		}

		/// <summary>
		/// Forwards both the numeric position and the time string unchanged, like OnPlaying.
		/// </summary>
		public void OnBgRecording(double iCurrent, string strTime)
		{
			_DKaraokeMixerEvents_OnBgRecordingEventHandler handler = m_OnBgRecordingDelegate;
			if (handler != null)
				{
					handler(iCurrent, strTime);
					return;
				}
		}

		public void OnBgRecordingCompleted()
		{
			_DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler handler = m_OnBgRecordingCompletedDelegate;
			if (handler != null)
				{
					handler();
					return;
				}
		}

		/// <summary>
		/// Set to 0 by the constructor. No member of this class writes it afterwards, so any other
		/// value comes from outside code.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The internal constructor limits creation to this assembly. Every delegate starts null,
		/// so each callback is a no-op until a field is assigned.
		/// </summary>
		internal _DKaraokeMixerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnPlayingDelegate = null;
			m_OnCompletedDelegate = null;
			m_DeviceChangeDelegate = null;
			m_OnBgRecordingDelegate = null;
			m_OnBgRecordingCompletedDelegate = null;
		}
	}

	/// <summary>
	/// Explicit values fix the integer behind each format, so reordering the members does not
	/// change what each one maps to.
	/// </summary>
	public enum AudioEnum
	{
		AUDIO_WAV = 0,
		AUDIO_WMA = 1,
		AUDIO_MP3 = 2,
	}
}
