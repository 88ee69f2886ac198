/*
 * Progress dialog driven by its caller. The caller first picks a mode: InitDlgProgressValue for a
 * counted bar with a Cancel button, or InitDlgProgressMarqueeValue for an endless marquee with
 * Cancel disabled. It then reports progress through UpdateDlgProgressValue and polls Cancel.
 * Pressing Cancel only sets that flag and disables the button; the form never stops the work or
 * closes itself.
 */
using System;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class DlgProgress_Form : Form
    {
        public DlgProgress_Form()
        {
            InitializeComponent();
        }

        //----------------------------
        // プロパティ
        //----------------------------
        public bool Cancel { get; set; } = false;

        //----------------------------
        // イベント
        //----------------------------
        private void DlgProgress_Form_Load(object sender, EventArgs e)
        {
            // Clears any cancel request left over before the form is shown.
            Cancel = false;
            progressBar.Value = 0;
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            // Disabling the button keeps the request single; the caller has to notice Cancel on
            // its own.
            this.button_Cancel.Enabled = false;
            this.Cancel = true;
        }


        /******************************************************************************/
        /*  Function Name   : InitDlgProgressValue                                    */
        /*  Outline         : プログレスバー初期化                                      */
        /*  Input argument  : (string) strTitle : タイトル                             */
        /*                    (int) nSize : ゲージサイズ                               */
        /******************************************************************************/
        public void InitDlgProgressValue(string strTitle, int nSize)
        {
            this.Text = strTitle;

            progressBar.Style = ProgressBarStyle.Blocks;

            progressBar.Minimum = 0;
            // The gauge counts from 0 to nSize, so progress values are in the caller's own units,
            // not percent.
            progressBar.Maximum = nSize;

            progressBar.Value = 0;
            progressBar.Step = 1;

            // Enabled again here because a previous Cancel click left it disabled.
            this.button_Cancel.Enabled = true;

            this.label_Percent.Visible = true;
            this.label_Percent.Text = "";
        }

        /******************************************************************************/
        /*  Function Name   : InitDlgProgressMarqueeValue                             */
        /*  Outline         : プログレスバー初期化(マーキー表示版)                       */
        /*  Input argument  : (string) strTitle : タイトル                             */
        /******************************************************************************/
        public void InitDlgProgressMarqueeValue(string strTitle)
        {
            this.Text = strTitle;

            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 25;

            progressBar.Minimum = 0;
            // The marquee ignores Value, so the maximum only matters if UpdateDlgProgressValue is
            // called in this mode; the percent label stays hidden.
            progressBar.Maximum = Int32.MaxValue;

            progressBar.Value = 0;
            progressBar.Step = 1;

            this.button_Cancel.Enabled = false;  //キャンセルボタンを無効にする

            this.label_Percent.Visible = false;
            this.label_Percent.Text = "";
        }

        /******************************************************************************/
        /*  Function Name   : UpdateDlgProgressValue                                  */
        /*  Outline         : プログレスバー更新                                        */
        /*  Input argument  : (int) nProgress ゲージ値                                */
        /*  Return          : なし                                                    */
        /******************************************************************************/
        public void UpdateDlgProgressValue(int nProgress)
        {
            // Clamps the input to 0..Maximum, so -5 becomes 0 and 150 with Maximum 100 becomes
            // 100.
            if (nProgress >= progressBar.Maximum)
            {
                nProgress = progressBar.Maximum;
            }
            else if (nProgress < 0)
            {
                nProgress = 0;
            }

            if ( nProgress < progressBar.Maximum )
            {
                progressBar.Value = nProgress;
            }
            else
            {
                // Raising Maximum one step, setting Value there and then lowering both makes a
                // full bar draw at once; with visual styles the bar otherwise animates toward a
                // new Value and can look unfinished, while moving Value down is drawn immediately.
                progressBar.Maximum = nProgress + 1;
                progressBar.Value = nProgress + 1;

                progressBar.Maximum = nProgress;
                progressBar.Value = nProgress;
            }

            // Integer percent: 37 of 120 gives 3700 / 120 = 30%. With nSize 0, the clamp leaves 0,
            // the else branch restores Maximum to 0, and the guard shows 100%.
            int nPercentage = (progressBar.Maximum > 0) ? ((nProgress * 100) / progressBar.Maximum) : 100;

            this.label_Percent.Text = string.Format("{0}%", nPercentage.ToString());
            // Repaints the label now instead of waiting for the next paint message.
            this.label_Percent.Refresh();
        }
    }
}
