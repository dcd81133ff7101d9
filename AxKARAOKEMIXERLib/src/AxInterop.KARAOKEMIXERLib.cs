/*
 * Wraps an ActiveX karaoke mixer control for Windows Forms and turns its COM events into .NET
 * events. When AxHost has created the control, CreateSink builds a multicaster that implements the
 * control's event interface and connects it through a connection point. The control then calls the
 * multicaster's methods, which wrap their arguments and call the host's internal Raise methods.
 * Those methods invoke whatever handlers are subscribed, with the host as sender. DetachSink
 * closes that connection.
 */
namespace AxKARAOKEMIXERLib
{
    /// <summary>
    /// Hosts the control on a form. Its methods are reached through GetOcx() as
    /// KARAOKEMIXERLib.KaraokeMixer; its events come from the control through
    /// AxKaraokeMixerEventMulticaster.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{ee04c854-5448-45d6-b5d2-1cbbcb83288b}")]
    public class AxKaraokeMixer : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Set in CreateSink; the control's event calls arrive at this object, which forwards them
        /// to this host.
        /// </summary>
        private AxKaraokeMixerEventMulticaster eventMulticaster;
        /// <summary>
        /// DetachSink disconnects through this cookie, so it is only valid after CreateSink has
        /// run.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The same class id as the attribute above; AxHost uses it to create the control.
        /// </summary>
        public AxKaraokeMixer() : base("ee04c854-5448-45d6-b5d2-1cbbcb83288b")
        {
        }

        public event _DKaraokeMixerEvents_OnPlayingEventHandler OnPlaying;
        public event System.EventHandler OnCompleted;
        public event System.EventHandler DeviceChange;
        public event _DKaraokeMixerEvents_OnBgRecordingEventHandler OnBgRecording;
        public event System.EventHandler OnBgRecordingCompleted;

        /// <summary>
        /// AxHost calls this once it has created the control, and DetachSink before it releases it.
        /// </summary>
        protected override void CreateSink()
        {
            this.eventMulticaster = new AxKaraokeMixerEventMulticaster(this);
            // Advises the control's connection point for this event interface, so the control's
            // events are delivered to the multicaster.
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(KARAOKEMIXERLib._DKaraokeMixerEvents));
        }

        protected override void DetachSink()
        {
            // After this, the control no longer calls into the multicaster.
            this.cookie.Disconnect();
        }

        internal void RaiseOnOnPlaying(object sender, _DKaraokeMixerEvents_OnPlayingEvent e)
        {
            // With no handler attached, the event is dropped.
            if (this.OnPlaying != null)
            {
                this.OnPlaying(sender, e);
            }
        }

        internal void RaiseOnOnCompleted(object sender, System.EventArgs e)
        {
            if (this.OnCompleted != null)
            {
                this.OnCompleted(sender, e);
            }
        }

        internal void RaiseOnDeviceChange(object sender, System.EventArgs e)
        {
            if (this.DeviceChange != null)
            {
                this.DeviceChange(sender, e);
            }
        }

        internal void RaiseOnOnBgRecording(object sender, _DKaraokeMixerEvents_OnBgRecordingEvent e)
        {
            if (this.OnBgRecording != null)
            {
                this.OnBgRecording(sender, e);
            }
        }

        internal void RaiseOnOnBgRecordingCompleted(object sender, System.EventArgs e)
        {
            if (this.OnBgRecordingCompleted != null)
            {
                this.OnBgRecordingCompleted(sender, e);
            }
        }
    }

    /// <summary>
    /// Carries the two values the control passes with OnPlaying, stored unchanged in public fields.
    /// </summary>
    public class _DKaraokeMixerEvents_OnPlayingEvent
    {
        public double iCurrent;
        public string strTime;

        public _DKaraokeMixerEvents_OnPlayingEvent(double iCurrent, string strTime)
        {
            this.iCurrent = iCurrent;
            this.strTime = strTime;
        }
    }

    /// <summary>
    /// Same shape as the OnPlaying arguments, but for OnBgRecording.
    /// </summary>
    public class _DKaraokeMixerEvents_OnBgRecordingEvent
    {
        public double iCurrent;
        public string strTime;

        public _DKaraokeMixerEvents_OnBgRecordingEvent(double iCurrent, string strTime)
        {
            this.iCurrent = iCurrent;
            this.strTime = strTime;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so COM sees only the
    /// event interface this class implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxKaraokeMixerEventMulticaster : KARAOKEMIXERLib._DKaraokeMixerEvents
    {
        private AxKaraokeMixer parent;

        public AxKaraokeMixerEventMulticaster(AxKaraokeMixer parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each callback wraps its arguments and passes them to the matching Raise method on the
        /// host.
        /// </summary>
        public virtual void OnPlaying(double iCurrent, string strTime)
        {
            _DKaraokeMixerEvents_OnPlayingEvent e = new _DKaraokeMixerEvents_OnPlayingEvent(iCurrent, strTime);
            // The host is passed as sender rather than the multicaster, so handlers receive the
            // control they subscribed to.
            this.parent.RaiseOnOnPlaying(this.parent, e);
        }

        public virtual void OnCompleted()
        {
            // Events without arguments get a fresh empty EventArgs.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnCompleted(this.parent, e);
        }

        public virtual void DeviceChange()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnDeviceChange(this.parent, e);
        }

        public virtual void OnBgRecording(double iCurrent, string strTime)
        {
            _DKaraokeMixerEvents_OnBgRecordingEvent e = new _DKaraokeMixerEvents_OnBgRecordingEvent(iCurrent, strTime);
            this.parent.RaiseOnOnBgRecording(this.parent, e);
        }

        public virtual void OnBgRecordingCompleted()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnBgRecordingCompleted(this.parent, e);
        }

    }

    /// <summary>
    /// The handler types declared for the two events that carry position data.
    /// </summary>
    public delegate void _DKaraokeMixerEvents_OnBgRecordingEventHandler(object sender, _DKaraokeMixerEvents_OnBgRecordingEvent e);
    public delegate void _DKaraokeMixerEvents_OnPlayingEventHandler(object sender, _DKaraokeMixerEvents_OnPlayingEvent e);
}
