/*
 * Shows a progress dialog and runs a background task that polls shared flags about every
 * millisecond until the work finishes, is cancelled or is told to stop. A caller starts with one
 * of the two Start methods, which create and show the dialog. It then reports values through
 * UpdateProgressValue and ends with the matching Close method. Close sets TaskEnd, waits for the
 * poller to set Completed, closes the dialog and resets every flag. A cancel pressed in the dialog
 * is recorded in Cancel and passed on to the caller's CancellationTokenSource.
 */
using System.Windows.Forms;

using System.Threading;
using System.Threading.Tasks;

namespace QuataTix
{
    public class ProgressThread
    {
        //---------------------------------------------
        // Variables
        //---------------------------------------------

        public DlgProgress_Form DlgProgress;

        //progress dialog control
        public bool Cancel { get; set; }
        /// <summary>
        /// Set only by the poller as it exits; the Close methods spin until it becomes true.
        /// </summary>
        public bool Completed { get; set; }
        public int ProgressMax { get; set; }
        public int ProgressValue { get; set; }
        public bool TaskEnd { get; set; }


        //---------------------------------------------
        // Methods
        //---------------------------------------------

        //progress dialog control
        public void StartProgressDlgThread(string strTitle, int nMaximum, CancellationTokenSource tokenSource)
        {
            // State is reset here as well as in Close, so a new poller never sees flags from an
            // earlier run.
            ProgressValue = 0;
            ProgressMax = nMaximum;

            Cancel = false;
            Completed = false;
            TaskEnd = false;

            DlgProgress = new DlgProgress_Form();
            DlgProgress.InitDlgProgressValue(strTitle, nMaximum);
            DlgProgress.Show();

            // The dialog must exist before polling starts, because the poller reads
            // DlgProgress.Cancel on every pass.
            AsyncProgressDlgThread(tokenSource);
        }
        //progress dialog control
        private void AsyncProgressDlgThread(CancellationTokenSource tokenSource)
        {
            Task.Run(() =>
            {
                // The loop also ends when ProgressValue reaches ProgressMax. With nMaximum 100,
                // UpdateProgressValue(100) stops polling without a cancel or a close. With
                // nMaximum 0 the loop never runs and Completed is set at once.
                while (ProgressValue < ProgressMax)
                {
                    if (DlgProgress.Cancel)
                    {
                        Cancel = true;

                        // Cancels the caller's token so the work itself can stop; Completed is
                        // then set after the break.
                        tokenSource.Cancel();

                        break;
                    }
                    if (TaskEnd)
                    {
                        break;
                    }

                    Thread.Sleep(1);
                }

                Completed = true;
            });
        }
        public void UpdateProgressValue(int value)
        {
            ProgressValue = value;

            DlgProgress.UpdateDlgProgressValue(ProgressValue);
        }
        public void CloseProgressDlgThread()
        {
            // Blocks the caller until the poller has exited; setting TaskEnd makes sure it exits
            // even if ProgressValue never reached ProgressMax.
            while (!Completed)
            {
                if (!TaskEnd)
                {
                    TaskEnd = true;
                }
                Thread.Sleep(1);
            }

            DlgProgress.Close();
            ProgressValue = 0;

            ProgressMax = 0;
            // Clearing Completed makes the next Close wait for the next poller instead of
            // returning at once.
            Completed = false;
            Cancel = false;
            TaskEnd = false;
        }

        //marquee dialog control
        public void StartProgressMarqueeDlgThread(string strTitle, CancellationTokenSource tokenSource)
        {
            ProgressValue = 0;
            ProgressMax = 0;

            Cancel = false;
            Completed = false;
            TaskEnd = false;

            DlgProgress = new DlgProgress_Form();
            DlgProgress.InitDlgProgressMarqueeValue(strTitle);
            DlgProgress.Show();

            AsyncProgressMarqueeDlgThread(tokenSource);
        }
        //marquee dialog control
        private void AsyncProgressMarqueeDlgThread(CancellationTokenSource tokenSource)
        {
            Task.Run(() =>
            {
                // There is no value bound here, so only a dialog cancel or TaskEnd from
                // CloseProgressMarqueeDlgThread ends this loop.
                for (;;)
                {
                    if (DlgProgress.Cancel)
                    {
                        Cancel = true;

                        tokenSource.Cancel();

                        break;
                    }
                    if (TaskEnd)
                    {
                        break;
                    }

                    Thread.Sleep(1);
                }
                Completed = true;
            });
        }
        public void CloseProgressMarqueeDlgThread()
        {
            while (!Completed)
            {
                if (!TaskEnd)
                {
                    TaskEnd = true;
                }
                Thread.Sleep(1);
            }

            DlgProgress.Close();
            ProgressValue = 0;

            ProgressMax = 0;
            Completed = false;
            Cancel = false;
            TaskEnd = false;
        }
    }
}
