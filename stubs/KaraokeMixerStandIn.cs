// Stand-in for the native karaoke mixer ActiveX control, which is Windows COM and not on this
// machine. It holds the control's connection point for _DKaraokeMixerEvents, and under the
// control's own method names raises its events at once, in order, from a WAV file's length:
// no timer, no sound and no device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using KARAOKEMIXERLib;

namespace Stubs
{
    public class KaraokeMixerStandIn : IConnectionPointContainer, IConnectionPoint
    {
        private readonly Dictionary<int, _DKaraokeMixerEvents> sinks = new Dictionary<int, _DKaraokeMixerEvents>();
        private int lastCookie;
        private int playSeconds;
        private int backgroundSeconds;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DKaraokeMixerEvents).GUID)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_DKaraokeMixerEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public bool PBLoadAudioFile(string strAudioFile)
        {
            return ReadWaveSeconds(strAudioFile, out playSeconds);
        }

        public void PBPlay()
        {
            for (int second = 1; second <= playSeconds; second++)
                Raise(sink => sink.OnPlaying(second, TimeText(second)));
            Raise(sink => sink.OnCompleted());
        }

        public bool MixerLoadBgAudio(string strAudioFile)
        {
            return ReadWaveSeconds(strAudioFile, out backgroundSeconds);
        }

        /// <summary>Records over the background file; false when none is loaded.</summary>
        public bool Start()
        {
            if (backgroundSeconds == 0)
                return false;
            for (int second = 1; second <= backgroundSeconds; second++)
                Raise(sink => sink.OnBgRecording(second, TimeText(second)));
            Raise(sink => sink.OnBgRecordingCompleted());
            return true;
        }

        public void RefreshAudioDevice(short iAudioDeviceIndex)
        {
            Raise(sink => sink.DeviceChange());
        }

        private void Raise(Action<_DKaraokeMixerEvents> call)
        {
            // A copy, so that a handler may unadvise while the callbacks are made.
            foreach (_DKaraokeMixerEvents sink in new List<_DKaraokeMixerEvents>(sinks.Values))
                call(sink);
        }

        private static string TimeText(int second)
        {
            return string.Format("{0:00}:{1:00}", second / 60, second % 60);
        }

        /// <summary>
        /// Whole seconds of a WAV file: the data chunk's size over the fmt chunk's byte rate.
        /// False for a missing file or one that is no WAV.
        /// </summary>
        private static bool ReadWaveSeconds(string path, out int seconds)
        {
            seconds = 0;
            if (!File.Exists(path))
                return false;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path), Encoding.ASCII))
            {
                Stream stream = reader.BaseStream;
                if (stream.Length < 12 || new string(reader.ReadChars(4)) != "RIFF")
                    return false;
                reader.ReadInt32();
                if (new string(reader.ReadChars(4)) != "WAVE")
                    return false;
                int byteRate = 0;
                while (stream.Length - stream.Position >= 8)
                {
                    string id = new string(reader.ReadChars(4));
                    uint size = reader.ReadUInt32();
                    long next = stream.Position + size + (size & 1);
                    if (id == "fmt " && size >= 16)
                    {
                        reader.ReadBytes(8);
                        byteRate = reader.ReadInt32();
                    }
                    else if (id == "data" && byteRate > 0)
                    {
                        seconds = (int)(size / (uint)byteRate);
                        return true;
                    }
                    stream.Position = next;
                }
                return false;
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
