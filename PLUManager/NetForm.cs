/*
 * Shows the machine's wired network settings in a read-only black text box when the form opens.
 * InitializeComponent builds the two controls and hooks GetGetwayList to the form's Load event.
 * That handler walks every interface the system reports and keeps only those of type Ethernet. For
 * each one it writes the description, then the IP and subnet mask of the addresses it keeps, then
 * the first gateway. The status label at the bottom is laid out but given no text here.
 */
using System;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms.VisualStyles;

using System.ComponentModel;
using System.Drawing;

using System.Data.Odbc;




namespace PLUManager
{
    public class NetForm : PLUManager.FormBase.basegform
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblStatus;
        private RichTextBox richTxtbox;

        public NetForm()
        {
            this.components = null;
            InitializeComponent();
          // The title is set after InitializeComponent, which assigns an empty Text; set any
          // earlier, it would be blanked again.
          this.Text =  velveRex.Class.PublicDefine.translatelanguage1.TrMsg("네트워크 설정값", "Network setting value");
        }

        /// <summary>
        /// Runs as the Load handler, so it fills the box once each time the form loads. Clearing
        /// first keeps a second load from adding a duplicate listing below the old one.
        /// </summary>
        private void GetGetwayList(Object sender, EventArgs e)
        {
            this.richTxtbox.Clear();
            NetworkInterface[] ifcList = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface iface in ifcList)
            {
                // Wireless, loopback and every other interface type are skipped and print nothing,
                // not even a description.
                bool isEthrenet = iface.NetworkInterfaceType == NetworkInterfaceType.Ethernet ? true : false;
                if (isEthrenet == true)
                {
                    this.richTxtbox.AppendText(String.Format("Description : {0}\r\n", iface.Description.ToString()));
                    IPInterfaceProperties properties = iface.GetIPProperties();

                    if (properties.UnicastAddresses.Count > 0)
                    {
                        // Each kept address adds two lines, an IP line followed by a subnet mask
                        // line, so an interface with two kept addresses prints four lines.
                        for (int i = 0; i < properties.UnicastAddresses.Count; i++)
                        {
                            // Only manually set or DHCP addresses are shown, which leaves out
                            // link-local and other automatic addresses. Mono does not implement
                            // PrefixOrigin; there every address but a link-local one is shown.
                            bool shown;
                            try { shown = properties.UnicastAddresses[i].PrefixOrigin == PrefixOrigin.Manual || properties.UnicastAddresses[i].PrefixOrigin == PrefixOrigin.Dhcp; }
                            catch (NotImplementedException) { shown = !properties.UnicastAddresses[i].Address.IsIPv6LinkLocal; }
                            if (shown)
                            {
                                this.richTxtbox.AppendText(String.Format("IP            : {0}\r\n", properties.UnicastAddresses[i].Address.ToString()));
                                this.richTxtbox.AppendText(String.Format("subnetmask    : {0}\r\n", properties.UnicastAddresses[i].IPv4Mask.ToString()));
                            }
                        }
                    }

                    // Only the first gateway is written even when several exist; an interface with
                    // none gets no gateway line.
                    if (properties.GatewayAddresses.Count > 0)
                    {
                        this.richTxtbox.AppendText(String.Format("gateway       : {0}\r\n", properties.GatewayAddresses[0].Address.ToString()));
                    }
                }
            }
        }

     

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call and only if one was
            // assigned; the base form's cleanup runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.richTxtbox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Black;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblStatus.Location = new System.Drawing.Point(0, 291);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblStatus.Size = new System.Drawing.Size(573, 31);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richTxtbox
            // 
            this.richTxtbox.BackColor = System.Drawing.Color.Black;
            this.richTxtbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtbox.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.richTxtbox.Location = new System.Drawing.Point(0, 0);
            this.richTxtbox.Name = "richTxtbox";
            this.richTxtbox.ReadOnly = true;
            this.richTxtbox.Size = new System.Drawing.Size(573, 291);
            this.richTxtbox.TabIndex = 3;
            this.richTxtbox.Text = "";
            // 
            // NetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 322);
            this.Controls.Add(this.richTxtbox);
            this.Controls.Add(this.lblStatus);
            this.KeyPreview = true;
            this.Name = "NetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.GetGetwayList);
            this.ResumeLayout(false);

        }



        #endregion



    }
}
