// Stand-in for the multimedia timer component (built on winmm.dll, which neither a registry nor
// Mono has). A small working replacement on System.Threading.Timer, with only what the main form
// uses: it ticks every Period ms while running (once in OneShot mode), through
// SynchronizingObject when one is set.
using System;
using System.ComponentModel;

namespace Multimedia
{
    public enum TimerMode
    {
        OneShot,
        Periodic
    }

    public class Timer : Component
    {
        private System.Threading.Timer timer;
        private volatile bool running;
        private int pending;

        public TimerMode Mode { get; set; }
        public int Period { get; set; }
        public int Resolution { get; set; }
        public ISynchronizeInvoke SynchronizingObject { get; set; }

        public event EventHandler Tick;

        public Timer(IContainer container)
        {
            container.Add(this);
            Mode = TimerMode.Periodic;
            Period = 1;
        }

        public bool IsRunning
        {
            get { return running; }
        }

        public void Start()
        {
            if (running)
            {
                return;
            }
            running = true;
            timer = new System.Threading.Timer(Elapsed, null, Period, (Mode == TimerMode.Periodic) ? Period : System.Threading.Timeout.Infinite);
        }

        public void Stop()
        {
            running = false;
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        private void Elapsed(object state)
        {
            if (SynchronizingObject == null)
            {
                RaiseTick();
            }
            else if (System.Threading.Interlocked.Exchange(ref pending, 1) == 0)
            {
                // One tick waits on the UI thread at a time, so a busy thread is not flooded.
                try
                {
                    SynchronizingObject.BeginInvoke((Action)RaiseTick, null);
                }
                catch (InvalidOperationException)
                {
                    pending = 0;
                }
            }
        }

        private void RaiseTick()
        {
            pending = 0;
            if (!running)
            {
                return;
            }
            if (Mode == TimerMode.OneShot)
            {
                Stop();
            }
            Tick?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            Stop();
            base.Dispose(disposing);
        }
    }
}
