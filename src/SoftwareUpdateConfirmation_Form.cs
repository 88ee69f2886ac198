/*
 * Shows a confirmation dialog with a message and an optional clickable link, and records the
 * user's choice in ReturnValue. The constructor only stores the two strings. The Load event then
 * puts them into the controls, draws the warning icon, and hides the link row when there is no
 * link. Clicking the link opens LinkAddress. OK sets ReturnValue to 1 and Cancel sets it to 0, and
 * both close the form. If the form closes any other way, ReturnValue keeps its default of 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace QuataTix
{
    public partial class SoftwareUpdateConfirmation_Form : System.Windows.Forms.Form
    {
        ///////////////////////////////////////////////////////
        //
        //      フィールド
        //
        ///////////////////////////////////////////////////////

        public string MessageData="";
        /// <summary>
        /// Used both as the link text and as the target opened on click. Null or empty hides the
        /// link and its label.
        /// </summary>
        public string LinkAddress;
        /// <summary>
        /// 1 after OK, 0 after Cancel; the caller reads it once the dialog has closed.
        /// </summary>
        public int ReturnValue;

        ///////////////////////////////////////////////////////
        //
        //      構築\破棄
        //
        ///////////////////////////////////////////////////////

        public SoftwareUpdateConfirmation_Form(string _MessageData,string _UpdateHistoryData)
        {
            InitializeComponent();
            // Only stored here, because the controls are filled in Load, which runs after
            // construction.
            LinkAddress = _UpdateHistoryData;
            MessageData = _MessageData;
            

        }

        ///////////////////////////////////////////////////////
        //
        //      フォームイベント
        //
        ///////////////////////////////////////////////////////

        private void SoftwareUpdateConfirmation_Form_Load(object sender, EventArgs e)
        {

            // The icon is drawn at the origin of a bitmap sized to the picture box, so a box
            // smaller than the icon crops it. The Graphics is disposed, but the bitmap is kept as
            // the box image.
            Bitmap oDestImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics oGraphics = Graphics.FromImage(oDestImage);
            oGraphics.DrawIcon(SystemIcons.Exclamation, 0, 0);
            oGraphics.Dispose();

            pictureBox1.Image = oDestImage;

            textBox_MessageData.Text = MessageData;
            linkLabel_LinkAddress.Text = LinkAddress;

            // The label and the link are shown or hidden together.
            if (!string.IsNullOrEmpty(LinkAddress) )
            {
                label_UpdateHistory.Visible = true;
                linkLabel_LinkAddress.Visible = true;
            }
            else
            {
                label_UpdateHistory.Visible = false;
                linkLabel_LinkAddress.Visible = false;
            }
        }

        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.linkLabel_LinkAddress.LinkVisited = true;
            System.Diagnostics.Process.Start(LinkAddress);
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            ReturnValue = 1;
            this.Close();
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            ReturnValue = 0;
            this.Close();
        }
    }
}
