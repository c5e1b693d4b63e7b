/*
 * Shows the progress of a device search run by the DeviceConfiger singleton and closes itself once
 * the search reports completion. The constructor stores the address, board flag and search type.
 * Load subscribes to the singleton's found-device and progress events, Shown starts the search,
 * and FormClosing stops it and unsubscribes. Both event handlers marshal onto the UI thread with
 * Invoke. Progress reaching 100 starts a one-second timer, which closes the form on its second
 * tick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PLUManager.FormBase;
using velveRex.Class;
using System.Runtime.CompilerServices;
using Ar1WNqdncdIMuoXPLS6;
using pE4pMqL8scLqRE7AmN;

namespace PLUManager
{
	public class SearchProgressForm : basegform
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SearchProgressForm(string objIp, bool board, int type = 0)
		{
			MGp2uEdfjNCybVUTx5J.eVt3AmBzQGB5y();
			this.foundCount = 0;
			this.ip = string.Empty;
			this.board = false;
			this.searchType = 0;
			this.components = null;
			base.StartPosition = FormStartPosition.CenterParent;
			this.ip = objIp;
			this.board = board;
			this.searchType = type;
			this.InitializeComponent();
			// Set after InitializeComponent, so the translated title replaces the Text that
			// InitializeComponent assigns.
			this.Text = PublicDefine.translatelanguage1.TrMsg(W0ctEVWDB7aniClDne.SwOyZ1ipcB(31664), W0ctEVWDB7aniClDne.SwOyZ1ipcB(31676));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SearchProgressForm_Load(object sender, EventArgs e)
		{
			// Subscribed in Load, which runs before Shown starts the search, so the first progress
			// and device events reach these handlers.
			DeviceConfiger.GetInstance().OnFindADvice += this.OnFindDevice;
			DeviceConfiger.GetInstance().OnSearchProgressChanged += this.OnSearchProgressChanged;
			// Kept disabled until OnSearchProgressChanged sees 100; InitializeComponent already
			// sets the same interval.
			this.timerClose.Interval = 1000;
			this.timerClose.Enabled = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SearchProgressForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops the search before unsubscribing, so closing early with the button also ends a
			// search that is still running.
			DeviceConfiger.GetInstance().StopSearch();
			DeviceConfiger.GetInstance().OnFindADvice -= this.OnFindDevice;
			DeviceConfiger.GetInstance().OnSearchProgressChanged -= this.OnSearchProgressChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFindDevice(byte[] data)
		{
			// Counted on the caller's thread. Invoke then blocks until the label on the UI thread
			// shows the new total.
			this.foundCount++;
			base.Invoke(new EventHandler(this.UpdateFoundCount));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSearchProgressChanged(uint iProgress)
		{
			base.Invoke(new EventHandler(delegate(object sender, EventArgs e)
			{
				// Clamped because ProgressBar.Value throws outside Minimum..Maximum, which is
				// 0..100 unless changed; for example, 130 is shown as 100 and still starts the
				// close timer.
				if (iProgress > 100U)
				{
					iProgress = 100U;
				}
				this.progressBar.Value = (int)iProgress;
				if (iProgress >= 100U)
				{
					this.timerClose.Enabled = true;
				}
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buttonClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timerClose_Tick(object sender, EventArgs e)
		{
			// Tag counts ticks. The first tick stores 1, and the second reaches 2 and closes the
			// form, about two seconds after progress hit 100.
			if (this.timerClose.Tag == null)
			{
				this.timerClose.Tag = 0;
			}
			int num = Convert.ToInt32(this.timerClose.Tag) + 1;
			if (num >= 2)
			{
				this.timerClose.Enabled = false;
				base.Close();
				return;
			}
			this.timerClose.Tag = num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SearchProgressForm_Shown(object sender, EventArgs e)
		{
			// Started in Shown, once the window handle exists, so the handlers' Invoke calls have
			// a handle to marshal onto.
			DeviceConfiger.GetInstance().Search(this.ip, this.board, this.searchType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SearchProgressForm));
			this.labelTip = new Label();
			this.progressBar = new ProgressBar();
			this.labelFound = new Label();
			this.buttonClose = new Button();
			this.timerClose = new Timer(this.components);
			base.SuspendLayout();
			this.labelTip.AutoSize = true;
			this.labelTip.Location = new Point(29, 33);
			this.labelTip.Name = W0ctEVWDB7aniClDne.SwOyZ1ipcB(6572);
			this.labelTip.Size = new Size(143, 12);
			this.labelTip.TabIndex = 0;
			this.labelTip.Text = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31706);
			this.progressBar.Location = new Point(31, 73);
			this.progressBar.Name = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31736);
			this.progressBar.Size = new Size(383, 22);
			this.progressBar.TabIndex = 1;
			this.labelFound.Location = new Point(29, 117);
			this.labelFound.Name = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31756);
			this.labelFound.Size = new Size(188, 13);
			this.labelFound.TabIndex = 3;
			this.labelFound.Text = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31790);
			this.labelFound.TextAlign = ContentAlignment.MiddleLeft;
			this.buttonClose.Location = new Point(420, 73);
			this.buttonClose.Name = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31814);
			this.buttonClose.Size = new Size(75, 23);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31834);
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += this.buttonClose_Click;
			this.timerClose.Interval = 1000;
			this.timerClose.Tick += this.timerClose_Tick;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(523, 187);
			base.Controls.Add(this.buttonClose);
			base.Controls.Add(this.labelFound);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.labelTip);
			base.Icon = (Icon)componentResourceManager.GetObject(W0ctEVWDB7aniClDne.SwOyZ1ipcB(788));
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31842);
			this.Text = W0ctEVWDB7aniClDne.SwOyZ1ipcB(31882);
			base.FormClosing += this.SearchProgressForm_FormClosing;
			base.Load += this.SearchProgressForm_Load;
			base.Shown += this.SearchProgressForm_Shown;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateFoundCount(object sender, EventArgs e)
		{
			// Replaces the label text with the translated message, formatted with foundCount as
			// its argument.
			this.labelFound.Text = string.Format(PublicDefine.translatelanguage1.GetMsg(W0ctEVWDB7aniClDne.SwOyZ1ipcB(31918), W0ctEVWDB7aniClDne.SwOyZ1ipcB(31946)), this.foundCount);
		}

		private int foundCount;

		private string ip;

		private bool board;

		private int searchType;

		private IContainer components;

		private Label labelTip;

		private ProgressBar progressBar;

		private Label labelFound;

		private Button buttonClose;

		private Timer timerClose;
	}
}
