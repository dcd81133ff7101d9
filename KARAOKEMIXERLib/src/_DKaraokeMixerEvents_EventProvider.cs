/*
 * Connects .NET event handlers to a COM connection point for five events: OnPlaying, OnCompleted,
 * DeviceChange, OnBgRecording and OnBgRecordingCompleted. Each add_ method creates a sink helper,
 * registers it with Advise, and stores the returned cookie and the handler on it in a shared list.
 * Each remove_ method finds the first helper holding an equal handler, unregisters it by cookie
 * and drops it from the list. The connection point is looked up from the container on the first
 * add_ and released when the last helper goes, so a later add_ looks it up again. All add and
 * remove calls run under lock(this) because they share the connection point and the list.
 */
namespace KARAOKEMIXERLib {
    using System;
    using System.Runtime.InteropServices;
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DKaraokeMixerEvents_EventProvider : _DKaraokeMixerEvents_Event, IDisposable {

        /// <summary>
        /// Set once by the constructor and kept, so Init can look up the connection point again
        /// after it has been released.
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per subscription, mixed across all five event kinds. It is null before
        /// the first add_ and again after the last remove_.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected, and every add_ method checks this to decide whether to call
        /// Init.
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface named by the fixed GUID, then
        /// starts an empty helper list. It replaces any existing list, so callers only invoke it
        /// while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            // The Guid byte-array constructor reads the first three groups little-endian, so this
            // byte order is not the order of the usual text form.
            Guid g = new Guid(new byte[] {0xf1, 0x56, 0x32, 0x83, 0xb6, 0x7e, 0xf2, 0x4f, 0xa3, 0xf2, 0x4a, 0x73, 0x13, 0xf6, 0x22, 0xaa});
            // The declared method returns void, so a failing lookup comes back as an exception
            // before the list is created, and no state changes.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call makes a new helper and a new Advise, even for a handler already added. The
        /// same handler added twice is called twice per event and needs two removes.
        /// </summary>
        public void add_OnPlaying(_DKaraokeMixerEvents_OnPlayingEventHandler handler) {
            lock(this) {
                if((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DKaraokeMixerEvents_SinkHelper sinkHelper = new _DKaraokeMixerEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper never reaches the list, so no cookie is kept for
                // it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Unadvise accepts only this cookie, so it is stored with the helper for the
                // matching remove_ call.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPlayingDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes one subscription by a linear scan. Helpers made for other events have a null
        /// OnPlaying field and are skipped. Delegate Equals compares target and method, and if
        /// nothing matches the call does nothing.
        /// </summary>
        public void remove_OnPlaying(_DKaraokeMixerEvents_OnPlayingEventHandler handler) {
            lock(this) {
                // The list is null when nothing is subscribed, so removing before any add is
                // harmless.
                if((this.m_aEventSinkHelpers != null)) {
                    // Count is read before removal. The loop breaks right after RemoveAt, so the
                    // outdated bound is never used to index past the end.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DKaraokeMixerEvents_SinkHelper sinkHelper = ((_DKaraokeMixerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnPlayingDelegate != null) 
                                    && sinkHelper.m_OnPlayingDelegate.Equals(handler))) {
                            // The helper leaves the list before Unadvise runs, so if Unadvise
                            // throws the list no longer refers to it.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Count is the size before removal, so 1 means the last helper of any
                            // kind was just removed. With one OnPlaying and one OnCompleted
                            // subscriber, count is 2 and the connection stays open.
                            if ((count == 1)) {
                                // Releasing the runtime wrapper and clearing both fields puts the
                                // provider back in its first state, so the next add_ calls Init
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnPlaying, but the handler is stored in the helper's OnCompleted
        /// field.
        /// </summary>
        public void add_OnCompleted(_DKaraokeMixerEvents_OnCompletedEventHandler handler) {
            lock(this) {
                if((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DKaraokeMixerEvents_SinkHelper sinkHelper = new _DKaraokeMixerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only on the OnCompleted field and closes the connection when the last helper of
        /// any kind is removed.
        /// </summary>
        public void remove_OnCompleted(_DKaraokeMixerEvents_OnCompletedEventHandler handler) {
            lock(this) {
                if((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DKaraokeMixerEvents_SinkHelper sinkHelper = ((_DKaraokeMixerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnCompletedDelegate != null) 
                                    && sinkHelper.m_OnCompletedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the other add_ methods, storing the handler in the DeviceChange field.
        /// </summary>
        public void add_DeviceChange(_DKaraokeMixerEvents_DeviceChangeEventHandler handler) {
            lock(this) {
                if((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DKaraokeMixerEvents_SinkHelper sinkHelper = new _DKaraokeMixerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DeviceChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only on the DeviceChange field. A handler used for several events is removed
        /// only from the event named here.
        /// </summary>
        public void remove_DeviceChange(_DKaraokeMixerEvents_DeviceChangeEventHandler handler) {
            lock(this) {
                if((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DKaraokeMixerEvents_SinkHelper sinkHelper = ((_DKaraokeMixerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_DeviceChangeDelegate != null) 
                                    && sinkHelper.m_DeviceChangeDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the other add_ methods, storing the handler in the OnBgRecording field.
        /// </summary>
        public void add_OnBgRecording(_DKaraokeMixerEvents_OnBgRecordingEventHandler handler) {
            lock(this) {
                if((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DKaraokeMixerEvents_SinkHelper sinkHelper = new _DKaraokeMixerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnBgRecordingDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only on the OnBgRecording field. It shares the one list and the
        /// single-connection teardown with the other remove_ methods.
        /// </summary>
        public void remove_OnBgRecording(_DKaraokeMixerEvents_OnBgRecordingEventHandler handler) {
            lock(this) {
                if((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DKaraokeMixerEvents_SinkHelper sinkHelper = ((_DKaraokeMixerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnBgRecordingDelegate != null) 
                                    && sinkHelper.m_OnBgRecordingDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the other add_ methods, storing the handler in the OnBgRecordingCompleted
        /// field.
        /// </summary>
        public void add_OnBgRecordingCompleted(_DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler handler) {
            lock(this) {
                if((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DKaraokeMixerEvents_SinkHelper sinkHelper = new _DKaraokeMixerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnBgRecordingCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only on the OnBgRecordingCompleted field. The count check closes the connection
        /// only when no helper of any kind is left.
        /// </summary>
        public void remove_OnBgRecordingCompleted(_DKaraokeMixerEvents_OnBgRecordingCompletedEventHandler handler) {
            lock(this) {
                if((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DKaraokeMixerEvents_SinkHelper sinkHelper = ((_DKaraokeMixerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnBgRecordingCompletedDelegate != null) 
                                    && sinkHelper.m_OnBgRecordingCompletedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException here if the object is not a connection point
        /// container. No connection is made until the first add_.
        /// </summary>
        public _DKaraokeMixerEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Calls Finalize directly, then GC.SuppressFinalize so the collector does not run the
        /// finalizer a second time for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
