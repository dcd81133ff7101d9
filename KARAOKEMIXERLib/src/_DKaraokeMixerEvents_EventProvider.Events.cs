namespace KARAOKEMIXERLib {

    internal sealed partial class _DKaraokeMixerEvents_EventProvider {

        /// <summary>
        /// The interface events are implemented explicitly, since the add_/remove_ methods that
        /// they hand on to already take the accessor names.
        /// </summary>
        event _DKaraokeMixerEvents_OnPlayingEventHandler _DKaraokeMixerEvents_Event.OnPlaying {
            add { this.add_OnPlaying(value); }
            remove { this.remove_OnPlaying(value); }
        }

        event _DKaraokeMixerEvents_OnCompletedEventHandler _DKaraokeMixerEvents_Event.OnCompleted {
            add { this.add_OnCompleted(value); }
            remove { this.remove_OnCompleted(value); }
        }

        event _DKaraokeMixerEvents_DeviceChangeEventHandler _DKaraokeMixerEvents_Event.DeviceChange {
            add { this.add_DeviceChange(value); }
            remove { this.remove_DeviceChange(value); }
        }

        event _DKaraokeMixerEvents_OnBgRecordingEventHandler _DKaraokeMixerEvents_Event.OnBgRecording {
            add { this.add_OnBgRecording(value); }
            remove { this.remove_OnBgRecording(value); }
        }

        event _DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler _DKaraokeMixerEvents_Event.OnBgRecordingCompleted {
            add { this.add_OnBgRecordingCompleted(value); }
            remove { this.remove_OnBgRecordingCompleted(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink helper still in the list, releases the
        /// connection point and leaves both fields null. A plain method, not a destructor, so that
        /// Dispose may call it.
        /// </summary>
        public void Finalize() {
            lock(this) {
                if((this.m_ConnectionPoint != null)) {
                    foreach (_DKaraokeMixerEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
