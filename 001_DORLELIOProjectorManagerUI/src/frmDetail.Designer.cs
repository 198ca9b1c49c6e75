using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace DORLELIO.ProjectorManagerUI {
	public class frmDetail : System.Windows.Forms.Form {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 画面コンポーネント生成メソッドの定義
		/// <summary>
		/// 画面コンポーネントの初期化を行います。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetail));
			this.tbcDetail = new System.Windows.Forms.TabControl();
			this.tpgProjector = new System.Windows.Forms.TabPage();
			this.lblLocationCnt = new System.Windows.Forms.Label();
			this.lblProjectorNameCnt = new System.Windows.Forms.Label();
			this.lblProductNameCnt = new System.Windows.Forms.Label();
			this.lblErrorImage = new System.Windows.Forms.Label();
			this.imgLstDetail = new System.Windows.Forms.ImageList(this.components);
			this.txtComment = new System.Windows.Forms.TextBox();
			this.lblStatusMemo = new System.Windows.Forms.Label();
			this.lblComment = new System.Windows.Forms.Label();
			this.pnlStatus = new System.Windows.Forms.Panel();
			this.lblLensConnectorStatus = new System.Windows.Forms.Label();
			this.lblLensConnector = new System.Windows.Forms.Label();
			this.lblThermoSensorName = new System.Windows.Forms.Label();
			this.lblLampCover = new System.Windows.Forms.Label();
			this.lblCoolingFan = new System.Windows.Forms.Label();
			this.lblAirFilter = new System.Windows.Forms.Label();
			this.lblLamp2 = new System.Windows.Forms.Label();
			this.lblLamp1 = new System.Windows.Forms.Label();
			this.lblLamp2Interval2 = new System.Windows.Forms.Label();
			this.lblLamp1Interval2 = new System.Windows.Forms.Label();
			this.lblLamp2Interval1 = new System.Windows.Forms.Label();
			this.lblLamp1Interval1 = new System.Windows.Forms.Label();
			this.lblLamp2QuietTime = new System.Windows.Forms.Label();
			this.lblLamp1QuietTime = new System.Windows.Forms.Label();
			this.lblLamp2NormalTime = new System.Windows.Forms.Label();
			this.lblLamp1NormalTime = new System.Windows.Forms.Label();
			this.lblAirFilterTime = new System.Windows.Forms.Label();
			this.lblLamp2ConvertedTime = new System.Windows.Forms.Label();
			this.lblLamp1ConvertedTime = new System.Windows.Forms.Label();
			this.lblAirFilterStatus = new System.Windows.Forms.Label();
			this.lblCoolingFanStatus = new System.Windows.Forms.Label();
			this.lblLampCoverStatus = new System.Windows.Forms.Label();
			this.lblTemperatureStatus = new System.Windows.Forms.Label();
			this.lblLamp2Status = new System.Windows.Forms.Label();
			this.lblLamp1Status = new System.Windows.Forms.Label();
			this.lblErrorCnt = new System.Windows.Forms.Label();
			this.lblStatusCnt = new System.Windows.Forms.Label();
			this.lblError = new System.Windows.Forms.Label();
			this.LblStatus = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblProjectorName = new System.Windows.Forms.Label();
			this.lblProductName = new System.Windows.Forms.Label();
			this.tpgNetwork = new System.Windows.Forms.TabPage();
			this.lblWebLinkCnt = new System.Windows.Forms.LinkLabel();
			this.lblMACAddressCnt = new System.Windows.Forms.Label();
			this.lblDefaultGatewayCnt = new System.Windows.Forms.Label();
			this.lblSubnetMaskCnt = new System.Windows.Forms.Label();
			this.lblIPAddressCnt = new System.Windows.Forms.Label();
			this.lblWebLink = new System.Windows.Forms.Label();
			this.lblMACAddress = new System.Windows.Forms.Label();
			this.lblDefaultGateway = new System.Windows.Forms.Label();
			this.lblSubnetMask = new System.Windows.Forms.Label();
			this.lblIPAddress = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tbcDetail.SuspendLayout();
			this.tpgProjector.SuspendLayout();
			this.pnlStatus.SuspendLayout();
			this.tpgNetwork.SuspendLayout();
			this.SuspendLayout();
			//
			// tbcDetail
			//
			resources.ApplyResources(this.tbcDetail, "tbcDetail");
			this.tbcDetail.Controls.Add(this.tpgProjector);
			this.tbcDetail.Controls.Add(this.tpgNetwork);
			this.tbcDetail.Name = "tbcDetail";
			this.tbcDetail.SelectedIndex = 0;
			//
			// tpgProjector
			//
			resources.ApplyResources(this.tpgProjector, "tpgProjector");
			this.tpgProjector.Controls.Add(this.lblLocationCnt);
			this.tpgProjector.Controls.Add(this.lblProjectorNameCnt);
			this.tpgProjector.Controls.Add(this.lblProductNameCnt);
			this.tpgProjector.Controls.Add(this.lblErrorImage);
			this.tpgProjector.Controls.Add(this.txtComment);
			this.tpgProjector.Controls.Add(this.lblStatusMemo);
			this.tpgProjector.Controls.Add(this.lblComment);
			this.tpgProjector.Controls.Add(this.pnlStatus);
			this.tpgProjector.Controls.Add(this.lblErrorCnt);
			this.tpgProjector.Controls.Add(this.lblStatusCnt);
			this.tpgProjector.Controls.Add(this.lblError);
			this.tpgProjector.Controls.Add(this.LblStatus);
			this.tpgProjector.Controls.Add(this.lblLocation);
			this.tpgProjector.Controls.Add(this.lblProjectorName);
			this.tpgProjector.Controls.Add(this.lblProductName);
			this.tpgProjector.Name = "tpgProjector";
			this.tpgProjector.UseVisualStyleBackColor = true;
			//
			// lblLocationCnt
			//
			resources.ApplyResources(this.lblLocationCnt, "lblLocationCnt");
			this.lblLocationCnt.AutoEllipsis = true;
			this.lblLocationCnt.Name = "lblLocationCnt";
			this.lblLocationCnt.UseMnemonic = false;
			//
			// lblProjectorNameCnt
			//
			resources.ApplyResources(this.lblProjectorNameCnt, "lblProjectorNameCnt");
			this.lblProjectorNameCnt.AutoEllipsis = true;
			this.lblProjectorNameCnt.Name = "lblProjectorNameCnt";
			this.lblProjectorNameCnt.UseMnemonic = false;
			//
			// lblProductNameCnt
			//
			resources.ApplyResources(this.lblProductNameCnt, "lblProductNameCnt");
			this.lblProductNameCnt.AutoEllipsis = true;
			this.lblProductNameCnt.Name = "lblProductNameCnt";
			this.lblProductNameCnt.UseMnemonic = false;
			//
			// lblErrorImage
			//
			resources.ApplyResources(this.lblErrorImage, "lblErrorImage");
			this.lblErrorImage.ImageList = this.imgLstDetail;
			this.lblErrorImage.Name = "lblErrorImage";
			this.lblErrorImage.Tag = "   ";
			//
			// imgLstDetail
			//
			this.imgLstDetail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstDetail.ImageStream")));
			this.imgLstDetail.TransparentColor = System.Drawing.Color.Transparent;
			this.imgLstDetail.Images.SetKeyName(0, "prj_error.ico");
			//
			// txtComment
			//
			resources.ApplyResources(this.txtComment, "txtComment");
			this.txtComment.Name = "txtComment";
			this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
			//
			// lblStatusMemo
			//
			resources.ApplyResources(this.lblStatusMemo, "lblStatusMemo");
			this.lblStatusMemo.Name = "lblStatusMemo";
			//
			// lblComment
			//
			resources.ApplyResources(this.lblComment, "lblComment");
			this.lblComment.Name = "lblComment";
			//
			// pnlStatus
			//
			resources.ApplyResources(this.pnlStatus, "pnlStatus");
			this.pnlStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(254)))));
			this.pnlStatus.Controls.Add(this.lblLensConnectorStatus);
			this.pnlStatus.Controls.Add(this.lblLensConnector);
			this.pnlStatus.Controls.Add(this.lblThermoSensorName);
			this.pnlStatus.Controls.Add(this.lblLampCover);
			this.pnlStatus.Controls.Add(this.lblCoolingFan);
			this.pnlStatus.Controls.Add(this.lblAirFilter);
			this.pnlStatus.Controls.Add(this.lblLamp2);
			this.pnlStatus.Controls.Add(this.lblLamp1);
			this.pnlStatus.Controls.Add(this.lblLamp2Interval2);
			this.pnlStatus.Controls.Add(this.lblLamp1Interval2);
			this.pnlStatus.Controls.Add(this.lblLamp2Interval1);
			this.pnlStatus.Controls.Add(this.lblLamp1Interval1);
			this.pnlStatus.Controls.Add(this.lblLamp2QuietTime);
			this.pnlStatus.Controls.Add(this.lblLamp1QuietTime);
			this.pnlStatus.Controls.Add(this.lblLamp2NormalTime);
			this.pnlStatus.Controls.Add(this.lblLamp1NormalTime);
			this.pnlStatus.Controls.Add(this.lblAirFilterTime);
			this.pnlStatus.Controls.Add(this.lblLamp2ConvertedTime);
			this.pnlStatus.Controls.Add(this.lblLamp1ConvertedTime);
			this.pnlStatus.Controls.Add(this.lblAirFilterStatus);
			this.pnlStatus.Controls.Add(this.lblCoolingFanStatus);
			this.pnlStatus.Controls.Add(this.lblLampCoverStatus);
			this.pnlStatus.Controls.Add(this.lblTemperatureStatus);
			this.pnlStatus.Controls.Add(this.lblLamp2Status);
			this.pnlStatus.Controls.Add(this.lblLamp1Status);
			this.pnlStatus.Name = "pnlStatus";
			//
			// lblLensConnectorStatus
			//
			resources.ApplyResources(this.lblLensConnectorStatus, "lblLensConnectorStatus");
			this.lblLensConnectorStatus.Name = "lblLensConnectorStatus";
			this.lblLensConnectorStatus.UseMnemonic = false;
			//
			// lblLensConnector
			//
			resources.ApplyResources(this.lblLensConnector, "lblLensConnector");
			this.lblLensConnector.AutoEllipsis = true;
			this.lblLensConnector.Name = "lblLensConnector";
			this.lblLensConnector.UseMnemonic = false;
			//
			// lblThermoSensorName
			//
			resources.ApplyResources(this.lblThermoSensorName, "lblThermoSensorName");
			this.lblThermoSensorName.AutoEllipsis = true;
			this.lblThermoSensorName.Name = "lblThermoSensorName";
			this.lblThermoSensorName.UseMnemonic = false;
			//
			// lblLampCover
			//
			resources.ApplyResources(this.lblLampCover, "lblLampCover");
			this.lblLampCover.AutoEllipsis = true;
			this.lblLampCover.Name = "lblLampCover";
			this.lblLampCover.UseMnemonic = false;
			//
			// lblCoolingFan
			//
			resources.ApplyResources(this.lblCoolingFan, "lblCoolingFan");
			this.lblCoolingFan.AutoEllipsis = true;
			this.lblCoolingFan.Name = "lblCoolingFan";
			this.lblCoolingFan.UseMnemonic = false;
			//
			// lblAirFilter
			//
			resources.ApplyResources(this.lblAirFilter, "lblAirFilter");
			this.lblAirFilter.AutoEllipsis = true;
			this.lblAirFilter.Name = "lblAirFilter";
			this.lblAirFilter.UseMnemonic = false;
			//
			// lblLamp2
			//
			resources.ApplyResources(this.lblLamp2, "lblLamp2");
			this.lblLamp2.AutoEllipsis = true;
			this.lblLamp2.Name = "lblLamp2";
			this.lblLamp2.UseMnemonic = false;
			//
			// lblLamp1
			//
			resources.ApplyResources(this.lblLamp1, "lblLamp1");
			this.lblLamp1.AutoEllipsis = true;
			this.lblLamp1.Name = "lblLamp1";
			this.lblLamp1.UseMnemonic = false;
			//
			// lblLamp2Interval2
			//
			resources.ApplyResources(this.lblLamp2Interval2, "lblLamp2Interval2");
			this.lblLamp2Interval2.Name = "lblLamp2Interval2";
			//
			// lblLamp1Interval2
			//
			resources.ApplyResources(this.lblLamp1Interval2, "lblLamp1Interval2");
			this.lblLamp1Interval2.Name = "lblLamp1Interval2";
			//
			// lblLamp2Interval1
			//
			resources.ApplyResources(this.lblLamp2Interval1, "lblLamp2Interval1");
			this.lblLamp2Interval1.Name = "lblLamp2Interval1";
			//
			// lblLamp1Interval1
			//
			resources.ApplyResources(this.lblLamp1Interval1, "lblLamp1Interval1");
			this.lblLamp1Interval1.Name = "lblLamp1Interval1";
			//
			// lblLamp2QuietTime
			//
			resources.ApplyResources(this.lblLamp2QuietTime, "lblLamp2QuietTime");
			this.lblLamp2QuietTime.Name = "lblLamp2QuietTime";
			//
			// lblLamp1QuietTime
			//
			resources.ApplyResources(this.lblLamp1QuietTime, "lblLamp1QuietTime");
			this.lblLamp1QuietTime.Name = "lblLamp1QuietTime";
			//
			// lblLamp2NormalTime
			//
			resources.ApplyResources(this.lblLamp2NormalTime, "lblLamp2NormalTime");
			this.lblLamp2NormalTime.Name = "lblLamp2NormalTime";
			//
			// lblLamp1NormalTime
			//
			resources.ApplyResources(this.lblLamp1NormalTime, "lblLamp1NormalTime");
			this.lblLamp1NormalTime.Name = "lblLamp1NormalTime";
			//
			// lblAirFilterTime
			//
			resources.ApplyResources(this.lblAirFilterTime, "lblAirFilterTime");
			this.lblAirFilterTime.Name = "lblAirFilterTime";
			//
			// lblLamp2ConvertedTime
			//
			resources.ApplyResources(this.lblLamp2ConvertedTime, "lblLamp2ConvertedTime");
			this.lblLamp2ConvertedTime.Name = "lblLamp2ConvertedTime";
			//
			// lblLamp1ConvertedTime
			//
			resources.ApplyResources(this.lblLamp1ConvertedTime, "lblLamp1ConvertedTime");
			this.lblLamp1ConvertedTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLamp1ConvertedTime.Name = "lblLamp1ConvertedTime";
			//
			// lblAirFilterStatus
			//
			resources.ApplyResources(this.lblAirFilterStatus, "lblAirFilterStatus");
			this.lblAirFilterStatus.Name = "lblAirFilterStatus";
			this.lblAirFilterStatus.UseMnemonic = false;
			//
			// lblCoolingFanStatus
			//
			resources.ApplyResources(this.lblCoolingFanStatus, "lblCoolingFanStatus");
			this.lblCoolingFanStatus.Name = "lblCoolingFanStatus";
			this.lblCoolingFanStatus.UseMnemonic = false;
			//
			// lblLampCoverStatus
			//
			resources.ApplyResources(this.lblLampCoverStatus, "lblLampCoverStatus");
			this.lblLampCoverStatus.Name = "lblLampCoverStatus";
			this.lblLampCoverStatus.UseMnemonic = false;
			//
			// lblTemperatureStatus
			//
			resources.ApplyResources(this.lblTemperatureStatus, "lblTemperatureStatus");
			this.lblTemperatureStatus.Name = "lblTemperatureStatus";
			this.lblTemperatureStatus.UseMnemonic = false;
			//
			// lblLamp2Status
			//
			resources.ApplyResources(this.lblLamp2Status, "lblLamp2Status");
			this.lblLamp2Status.Name = "lblLamp2Status";
			this.lblLamp2Status.UseMnemonic = false;
			//
			// lblLamp1Status
			//
			resources.ApplyResources(this.lblLamp1Status, "lblLamp1Status");
			this.lblLamp1Status.Name = "lblLamp1Status";
			this.lblLamp1Status.UseMnemonic = false;
			//
			// lblErrorCnt
			//
			resources.ApplyResources(this.lblErrorCnt, "lblErrorCnt");
			this.lblErrorCnt.Name = "lblErrorCnt";
			this.lblErrorCnt.UseMnemonic = false;
			//
			// lblStatusCnt
			//
			resources.ApplyResources(this.lblStatusCnt, "lblStatusCnt");
			this.lblStatusCnt.Name = "lblStatusCnt";
			this.lblStatusCnt.UseMnemonic = false;
			//
			// lblError
			//
			resources.ApplyResources(this.lblError, "lblError");
			this.lblError.Name = "lblError";
			//
			// LblStatus
			//
			resources.ApplyResources(this.LblStatus, "LblStatus");
			this.LblStatus.Name = "LblStatus";
			//
			// lblLocation
			//
			resources.ApplyResources(this.lblLocation, "lblLocation");
			this.lblLocation.Name = "lblLocation";
			//
			// lblProjectorName
			//
			resources.ApplyResources(this.lblProjectorName, "lblProjectorName");
			this.lblProjectorName.Name = "lblProjectorName";
			//
			// lblProductName
			//
			resources.ApplyResources(this.lblProductName, "lblProductName");
			this.lblProductName.Name = "lblProductName";
			//
			// tpgNetwork
			//
			resources.ApplyResources(this.tpgNetwork, "tpgNetwork");
			this.tpgNetwork.Controls.Add(this.lblWebLinkCnt);
			this.tpgNetwork.Controls.Add(this.lblMACAddressCnt);
			this.tpgNetwork.Controls.Add(this.lblDefaultGatewayCnt);
			this.tpgNetwork.Controls.Add(this.lblSubnetMaskCnt);
			this.tpgNetwork.Controls.Add(this.lblIPAddressCnt);
			this.tpgNetwork.Controls.Add(this.lblWebLink);
			this.tpgNetwork.Controls.Add(this.lblMACAddress);
			this.tpgNetwork.Controls.Add(this.lblDefaultGateway);
			this.tpgNetwork.Controls.Add(this.lblSubnetMask);
			this.tpgNetwork.Controls.Add(this.lblIPAddress);
			this.tpgNetwork.Name = "tpgNetwork";
			this.tpgNetwork.UseVisualStyleBackColor = true;
			//
			// lblWebLinkCnt
			//
			resources.ApplyResources(this.lblWebLinkCnt, "lblWebLinkCnt");
			this.lblWebLinkCnt.Name = "lblWebLinkCnt";
			this.lblWebLinkCnt.TabStop = true;
			this.lblWebLinkCnt.UseMnemonic = false;
			//
			// lblMACAddressCnt
			//
			resources.ApplyResources(this.lblMACAddressCnt, "lblMACAddressCnt");
			this.lblMACAddressCnt.Name = "lblMACAddressCnt";
			this.lblMACAddressCnt.UseMnemonic = false;
			//
			// lblDefaultGatewayCnt
			//
			resources.ApplyResources(this.lblDefaultGatewayCnt, "lblDefaultGatewayCnt");
			this.lblDefaultGatewayCnt.Name = "lblDefaultGatewayCnt";
			this.lblDefaultGatewayCnt.UseMnemonic = false;
			//
			// lblSubnetMaskCnt
			//
			resources.ApplyResources(this.lblSubnetMaskCnt, "lblSubnetMaskCnt");
			this.lblSubnetMaskCnt.Name = "lblSubnetMaskCnt";
			this.lblSubnetMaskCnt.UseMnemonic = false;
			//
			// lblIPAddressCnt
			//
			resources.ApplyResources(this.lblIPAddressCnt, "lblIPAddressCnt");
			this.lblIPAddressCnt.Name = "lblIPAddressCnt";
			this.lblIPAddressCnt.UseMnemonic = false;
			//
			// lblWebLink
			//
			resources.ApplyResources(this.lblWebLink, "lblWebLink");
			this.lblWebLink.Name = "lblWebLink";
			//
			// lblMACAddress
			//
			resources.ApplyResources(this.lblMACAddress, "lblMACAddress");
			this.lblMACAddress.Name = "lblMACAddress";
			//
			// lblDefaultGateway
			//
			resources.ApplyResources(this.lblDefaultGateway, "lblDefaultGateway");
			this.lblDefaultGateway.Name = "lblDefaultGateway";
			//
			// lblSubnetMask
			//
			resources.ApplyResources(this.lblSubnetMask, "lblSubnetMask");
			this.lblSubnetMask.Name = "lblSubnetMask";
			//
			// lblIPAddress
			//
			resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
			this.lblIPAddress.Name = "lblIPAddress";
			//
			// btnOK
			//
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// frmDetail
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tbcDetail);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDetail";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.frmDetail_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDetail_FormClosing);
			this.tbcDetail.ResumeLayout(false);
			this.tpgProjector.ResumeLayout(false);
			this.tpgProjector.PerformLayout();
			this.pnlStatus.ResumeLayout(false);
			this.pnlStatus.PerformLayout();
			this.tpgNetwork.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region フィールド変数の宣言

		private readonly System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDetail));
		private string m_ProjectorID = string.Empty;
		private string m_Comment = string.Empty;
		#endregion

		#region フォームのメンバ および関連メソッドの定義
		/// <summary>
		/// デフォルトのコンストラクタ
		/// </summary>
		private frmDetail() {
			InitializeComponent();
		}

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		public frmDetail(string ProjectorID, UI_ProjectorManager projectorManager) {
			m_ProjectorID = ProjectorID;
			m_UI_ProjectorManager = projectorManager;
			InitializeComponent();
		}

		/// <summary>
		/// コメント
		/// </summary>
		public string Comment {
			get { return m_Comment; }
		}
		/// <summary>
		/// ProejctorManager
		/// </summary>
		public UI_ProjectorManager ProejctorManager {
			get { return m_UI_ProjectorManager; }
			set { m_UI_ProjectorManager = value; }
		}
		#region イベントメソッドの実装
		/// <summary>
		/// 初期化イベント
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">引数</param>
		private void frmDetail_Load(object sender, EventArgs e) {
			try {
				m_Logger.Info("Begin");
				//プロジェクタ情報をUI情報クラスから取得し、表示を行う。
				ProjectorManagerCommon.ProjectorInfo info = m_UI_ProjectorManager.GetProjectorInfo(m_ProjectorID);
				if (info != null) {
					string projectorName = string.IsNullOrEmpty(info.ProjectorName) ? Properties.Resources.frmDetail_Unknown : info.ProjectorName;
					this.Text = string.Format((resources.GetString("$this.Text")), projectorName);

					lblProjectorNameCnt.Text = string.IsNullOrEmpty(info.ProjectorName) ? Properties.Resources.frmDetail_Unknown : info.ProjectorName;
					lblProductNameCnt.Text = string.IsNullOrEmpty(info.ProductName) ? Properties.Resources.frmDetail_Unknown : info.ProductName;
					lblLocationCnt.Text = string.IsNullOrEmpty(info.Place) ? string.Empty : info.Place;

					lblStatusCnt.Text = m_UI_ProjectorManager.TransferStatus(info.Status);
					if (info.Status == ProjectorManagerCommon.StatusEnum.USE && string.IsNullOrEmpty(info.InputSignalName) == false) {
						lblStatusCnt.Text = lblStatusCnt.Text + "(" + info.InputSignalName + ")";
					}

					ProjectorManagerCommon.ErrorTypeEnum inErrorType = info.ErrorType;
					lblErrorCnt.Text = m_UI_ProjectorManager.TransferError(inErrorType, info.AlertCode);

					if (string.IsNullOrEmpty(lblErrorCnt.Text)) {
						lblError.Visible = false;
						lblErrorCnt.Text = string.Empty;
						lblErrorCnt.Visible = false;
						lblErrorImage.Visible = false;
					} else {
						lblErrorImage.Visible = true;
					}

					// ランプ情報を表示
					GetLampInfo(info);
					// ランプ2が無い場合、位置を変更する
					ChangeLampPosition(info);
					// ネットワーク情報を表示
					GetNetWorkInfo(info);
				} else {
					// プロジェクタ情報の取得に失敗したため、以降が進められない。
					// 失敗したログを出力し、ダイアログを表示し画面を閉じなければならない。
					StringBuilder message = new StringBuilder();
					message.Append("ErrorCode [");
					message.Append(11100);
					message.Append("] Can't get ProjectorInfo by ProjectorID = ");
					message.Append(m_ProjectorID);
					m_Logger.Error(message.ToString());

					string dlgMessage = string.Format(Properties.Resources.frmDetail_Init_Error, 11100);
					MessageBox.Show(dlgMessage, Properties.Resources.MessageBox_Error_Title,
									 MessageBoxButtons.OK);
					DialogResult = DialogResult.Cancel;
				}
				m_Logger.Debug("<End> Show Detail");
				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11108, ex);

				string dlgMessage = string.Format(Properties.Resources.frmDetail_Init_Error, 11108);
				MessageBox.Show(dlgMessage, Properties.Resources.MessageBox_Error_Title,
								 MessageBoxButtons.OK);
				Close();
			}
		}

		/// <summary>
		/// OKボタンを押下した際のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e) {
			try {
				m_Logger.Info("Begin");
				// Commentをプロジェクタマネージャに送信する
				m_UI_ProjectorManager.SetComment(m_ProjectorID, txtComment.Text.TrimEnd());
				m_Comment = txtComment.Text.TrimEnd();
				DialogResult = DialogResult.OK;
				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11101, ex);

				string message = string.Format(Properties.Resources.frmDetail_OK_Error, 11101);
				MessageBox.Show(message, Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK);

				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// テキスト変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtComment_TextChanged(object sender, EventArgs e) {
			try {
				m_Logger.Info("Begin");
				ProjectorManagerCommon.ProjectorInfo info = m_UI_ProjectorManager.GetProjectorInfo(m_ProjectorID);

				if (null != info) {
					// テキストの内容が変更されていれば、m_IsChangedフラグをtrueにする
					// 空白から空白を削除する、空白からテキストを削除する場合はtrue
					if (((string.IsNullOrEmpty(info.Comment) == true)
							&& (0 < txtComment.Text.Trim().Length))
						|| ((string.IsNullOrEmpty(info.Comment) == false) && (info.Comment.Trim() != txtComment.Text.Trim()))) {
						m_IsChanged = true;
					} else {
						m_IsChanged = false;
					}
				}

				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11102, ex);
				throw;
			}
		}

		/// <summary>
		/// WebリンクをクリックするとWebページを表示する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblWebLinkCnt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			try {
				m_Logger.Info("Begin");
				if (string.IsNullOrEmpty(lblWebLinkCnt.Text) == false) {
					Uri webUri;
					if (Uri.TryCreate(lblWebLinkCnt.Text, UriKind.Absolute, out webUri)
						&& (webUri.Scheme == Uri.UriSchemeHttp || webUri.Scheme == Uri.UriSchemeHttps)) {
						System.Diagnostics.Process.Start(webUri.AbsoluteUri);
					} else {
						m_Logger.Error("ErrorCode [11103] WebLink is not an http(s) URL: " + lblWebLinkCnt.Text);
						string invalidMessage = string.Format(Properties.Resources.frmDetail_WebLink_Error, 11103);
						MessageBox.Show(invalidMessage, Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK);
					}
				}
				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11103, ex);

				string message = string.Format(Properties.Resources.frmDetail_WebLink_Error, 11103);
				MessageBox.Show(message, Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// 画面終了前イベント
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">引数</param>
		private void frmDetail_FormClosing(object sender, FormClosingEventArgs e) {
			try {
				m_Logger.Info("Begin");
				// キャンセルボタンを押したときのみ実行する処理
				// テキストに変更があれば、確認ダイアログを表示する。
				// ダイアログは「はい」＝JSE16（終了・課題なし）、「いいえ」「ｘ」＝JSE163（キャンセル）
				if (m_IsChanged && (DialogResult == DialogResult.Cancel)
					&& MessageBox.Show(ProjectorManagerUI.Properties.Resources.frm_Cancel_Warning,
										ProjectorManagerUI.Properties.Resources.MessageBox_Title_Cancel,
										MessageBoxButtons.YesNo,
										MessageBoxIcon.None,
										MessageBoxDefaultButton.Button2)
					== DialogResult.No) {
					e.Cancel = true;
				}
				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11104, ex);
				string message = string.Format(Properties.Resources.App_Run_Error, 11104);
			}
		}
		/// <summary>
		/// ランプにかかわる情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo(ProjectorManagerCommon.ProjectorInfo info) {
			try {
				m_Logger.Info("Begin");
				if (info != null) {
					// ランプ1関連
					GetLampInfo_Lamp1(info);
					// ランプ2関連
					GetLampInfo_Lamp2(info);
					// フィルタ関連
					GetLampInfo_Filter(info);
					// ファン関連
					GetLampInfo_Fan(info);
					// ランプカバー関連
					GetLampInfo_Cover(info);
					// 温度センサ関連
					GetLampInfo_ThermoSencor(info);
					// レンズコネクタ関連
					GetLampInfo_LensConnector(info);
				}

				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11105, ex);
				throw;
			}
		}
		/// <summary>
		/// ランプ1情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo_Lamp1(ProjectorManagerCommon.ProjectorInfo info)
		{
			try {
				// ランプ1の表示と 取得したランプ1名が空なら、初期値にする(ランプ2，フィルタ，ファン，フィルタ，温度センサ)
				if (string.IsNullOrEmpty(info.Lamp1Name)) {
					// すべてが未接続(=型式の文字列が空)の場合は、初期表示名にする。
					if ((info.Lamp2Status == ProjectorManagerCommon.LampStatusEnum.NONE)
						&& (string.IsNullOrEmpty(info.Lamp2UseTimeTotalRounding))
						&& (string.IsNullOrEmpty(info.Lamp2UseTimeDefaultRounding))
						&& (string.IsNullOrEmpty(info.Lamp2UseTimeQuietRounding))) {
						this.lblLamp1.Text = Properties.Resources.frmDetail_Lamp_Name;
					} else {

						this.lblLamp1.Text = Properties.Resources.frmDetail_Lamp1_Name;
					}
				} else {
					lblLamp1.Text = info.Lamp1Name;
				}
				// ランプ1の状態を表示
				this.lblLamp1Status.Text = m_UI_ProjectorManager.TransferLampStatus(info.Lamp1Status);
				// ランプ1の状態の背景色を設定
				System.Drawing.Color color = m_UI_ProjectorManager.TransferLampStatusBGColor(info.Lamp1Status);
				if (!color.Equals(System.Drawing.Color.Empty)) {
					lblLamp1Status.BackColor = color;
				}
				// ランプ1の（時間積算）実放電時間を表示
				if (string.IsNullOrEmpty(info.Lamp1UseTimeTotalRounding)) {
					this.lblLamp1ConvertedTime.Text = Properties.Resources.frmDetail_Time_Unknown + "H";
				} else {
					this.lblLamp1ConvertedTime.Text = info.Lamp1UseTimeTotalRounding + "H";
				}
				// ランプ1の（時間積算）(通常モードでの使用時間＋尚体モードでの使用時間)を表示
				if (string.IsNullOrEmpty(info.Lamp1UseTimeDefaultRounding)) {
					this.lblLamp1NormalTime.Text = Properties.Resources.frmDetail_Time_Unknown + "H";
				} else {
					this.lblLamp1NormalTime.Text = info.Lamp1UseTimeDefaultRounding + "H";
				}
				// ランプ1の（時間積算）静音モードでの使用時間を表示
				if (string.IsNullOrEmpty(info.Lamp1UseTimeQuietRounding)) {
					this.lblLamp1QuietTime.Text = Properties.Resources.frmDetail_Time_Unknown + "H";
				} else {
					this.lblLamp1QuietTime.Text = info.Lamp1UseTimeQuietRounding + "H";

				}
			} catch (Exception ex)
			{
				m_Logger.Error(11190, ex);
			}
		}
		/// <summary>
		/// ランプ2情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo_Lamp2(ProjectorManagerCommon.ProjectorInfo info)
		{
			try {
				// ランプ2と、ランプ２の（時間積算）を非表示にする
				if ((info.Lamp2Status == ProjectorManagerCommon.LampStatusEnum.NONE)
					&& (string.IsNullOrEmpty(info.Lamp2UseTimeTotalRounding))
					&& (string.IsNullOrEmpty(info.Lamp2UseTimeDefaultRounding))
					&& (string.IsNullOrEmpty(info.Lamp2UseTimeQuietRounding))) {
					lblLamp2.Visible = false;
					lblLamp2ConvertedTime.Visible = false;
					lblLamp2Interval1.Visible = false;
					lblLamp2NormalTime.Visible = false;
					lblLamp2Interval2.Visible = false;
					lblLamp2QuietTime.Visible = false;
				} else {
					// ランプ2
					if (string.IsNullOrEmpty(info.Lamp2Name)) {
						lblLamp2.Text = Properties.Resources.frmDetail_Lamp2_Name;
					} else {
						lblLamp2.Text = info.Lamp2Name;
					}
					// ランプ2の状態を表示
					lblLamp2Status.Text = m_UI_ProjectorManager.TransferLampStatus(info.Lamp2Status);
					// ランプ2の状態の背景色を設定
					System.Drawing.Color lamp2color = m_UI_ProjectorManager.TransferLampStatusBGColor(info.Lamp2Status);
					if (!lamp2color.Equals(System.Drawing.Color.Empty)) {
						lblLamp2Status.BackColor = lamp2color;
					}
					// ランプ2の（時間積算）実放電時間を表示
					if (string.IsNullOrEmpty(info.Lamp2UseTimeTotalRounding)) {
						this.lblLamp2ConvertedTime.Text = Properties.Resources.frmDetail_Time_Unknown + "H";
					} else {
						this.lblLamp2ConvertedTime.Text = info.Lamp2UseTimeTotalRounding + "H";
					}
					// ランプ2の（時間積算）(通常モードでの使用時間＋尚体モードでの使用時間)を表示
					if (string.IsNullOrEmpty(info.Lamp2UseTimeDefaultRounding)) {
						this.lblLamp2NormalTime.Text = Properties.Resources.frmDetail_Time_Unknown + "H";
					} else {
						this.lblLamp2NormalTime.Text = info.Lamp2UseTimeDefaultRounding + "H";
					}
					// ランプ2の（時間積算）静音モードでの使用時間を表示
					if (string.IsNullOrEmpty(info.Lamp2UseTimeQuietRounding)) {
						this.lblLamp2QuietTime.Text = Properties.Resources.frmDetail_Time_Unknown + "H";
					} else {
						this.lblLamp2QuietTime.Text = info.Lamp2UseTimeQuietRounding + "H";
					}
				}
			} catch (Exception ex)
			{
				m_Logger.Error(11191, ex);
			}
		}
		/// <summary>
		/// フィルタ情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo_Filter(ProjectorManagerCommon.ProjectorInfo info)
		{
			try {
				// エアーフィルターとそのステータス、エアーフィルターの時間積算値を表示する。
				// エアーフィルター
				lblAirFilter.Text = string.IsNullOrEmpty(info.FilterName) ? Properties.Resources.frmDetail_AirFilter_Name : info.FilterName;
				// エアーフィルターのステータスを表示
				this.lblAirFilterStatus.Text = m_UI_ProjectorManager.TransferFilterStatus(info.FilterStatus);
				// エアーフィルターのステータスの背景色を設定
				System.Drawing.Color airFilterColor = m_UI_ProjectorManager.TransferFilterStatusBGColor(info.FilterStatus);
				if (!airFilterColor.Equals(System.Drawing.Color.Empty)) {
					lblAirFilterStatus.BackColor = airFilterColor;
				}
				// エアーフィルターの時間積算値
				this.lblAirFilterTime.Text = string.IsNullOrEmpty(info.FilterUseTimeRounding) ? Properties.Resources.frmDetail_Time_Unknown + "H" : info.FilterUseTimeRounding + "H";
			} catch (Exception ex)
			{
				m_Logger.Error(11193, ex);
			}
		}
		/// <summary>
		/// ファン情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo_Fan(ProjectorManagerCommon.ProjectorInfo info)
		{
			try {
				// ファンとそのステータスを表示する。
				// ファン
				lblCoolingFan.Text = string.IsNullOrEmpty(info.FanName) ? Properties.Resources.frmDetail_CoolingFan_Name : info.FanName;
				// ファンのステータスを表示
				this.lblCoolingFanStatus.Text = m_UI_ProjectorManager.TransferFanStatus(info.FanStatus);
				// ファンのステータスの背景色を設定
				System.Drawing.Color coolingFanColor = m_UI_ProjectorManager.TransferFanStatusBGColor(info.FanStatus);
				if (!coolingFanColor.Equals(System.Drawing.Color.Empty)) {
					this.lblCoolingFanStatus.BackColor = coolingFanColor;
				}
			}
			catch (Exception ex)
			{
				m_Logger.Error(11192, ex);
			}
		}
		/// <summary>
		/// ランプカバー情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo_Cover(ProjectorManagerCommon.ProjectorInfo info)
		{
			try {
				// ランプカバーとそのステータスを表示する。
				lblLampCover.Text = string.IsNullOrEmpty(info.CoverName) ? Properties.Resources.frmDetail_LampCover_Name : info.CoverName;
				// ランプカバーのステータスを表示
				lblLampCoverStatus.Text = m_UI_ProjectorManager.TransferCoverStatus(info.CoverStatus);
				// ランプカバーのステータスの背景色を設定
				System.Drawing.Color coverColor = m_UI_ProjectorManager.TransferCoverStatusBGColor(info.CoverStatus);
				if (!coverColor.Equals(System.Drawing.Color.Empty)) {
					lblLampCoverStatus.BackColor = coverColor;
				}
			} catch (Exception ex)
			{
				m_Logger.Error(11194, ex);
			}
		}
		/// <summary>
		/// 温度センサ情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo_ThermoSencor(ProjectorManagerCommon.ProjectorInfo info)
		{
			try {
				// 温度と、温度取得結果を表示する
				this.lblThermoSensorName.Text = string.IsNullOrEmpty(info.ThermoSensorName) ? Properties.Resources.frmDetail_Temperature_Name : info.ThermoSensorName;
				// 吸気口温度センサーのステータスを表示
				lblTemperatureStatus.Text = m_UI_ProjectorManager.TransferThermoSensorStatus(info.ThermoSensorStatus);
				// 吸気口温度センサーのステータスの背景色を設定
				System.Drawing.Color sensorColor = m_UI_ProjectorManager.TransferThermoSensorStatusBGColor(info.ThermoSensorStatus);
				if (!sensorColor.Equals(System.Drawing.Color.Empty)) {
					lblTemperatureStatus.BackColor = sensorColor;
				}
				// 温度センサーの温度を表示
				if ((string.IsNullOrEmpty(info.Temperature) == false) && (info.Temperature != "0")) {
					lblTemperatureStatus.Text = lblTemperatureStatus.Text + "(" + info.Temperature + Properties.Resources.frmDetail_Temperature_Unit + ")";
				}
			} catch (Exception ex)
			{
				m_Logger.Error(11195, ex);
			}
		}
		/// <summary>
		/// レンズコネクタ情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetLampInfo_LensConnector(ProjectorManagerCommon.ProjectorInfo info)
		{
			try {
				// レンズコネクタとそのステータスを表示する。
				this.lblLensConnector.Text = Properties.Resources.frmDetail_LensConnector_Name;
				// レンズコネクタのステータスを表示
				lblLensConnectorStatus.Text = m_UI_ProjectorManager.TransferLensConnectorStatus(info.LensConnectorStatus);
				// レンズコネクタのステータスの背景色を設定
				System.Drawing.Color lensConnectorColor = m_UI_ProjectorManager.TransferLensConnectorStatusBGColor(info.LensConnectorStatus);
				if (!lensConnectorColor.Equals(System.Drawing.Color.Empty)) {
					lblLensConnectorStatus.BackColor = lensConnectorColor;
				}
			} catch (Exception ex)
			{
				m_Logger.Error(11196, ex);
			}
		}
		/// <summary>
		/// ランプ2が無い場合に表示位置を変更するにあたって、位置を変更する。
		/// </summary>
		/// <param name="info"></param>
		public void ChangeLampPosition(ProjectorManagerCommon.ProjectorInfo info) {
			try {
				m_Logger.Info("Begin");
				if ((info != null)
					&& (info.Lamp2Status == ProjectorManagerCommon.LampStatusEnum.NONE)
						&& (string.IsNullOrEmpty(info.Lamp2UseTimeTotalRounding))
						&& (string.IsNullOrEmpty(info.Lamp2UseTimeDefaultRounding))
						&& (string.IsNullOrEmpty(info.Lamp2UseTimeQuietRounding))) {
					// ランプ2が表示されていない場合は表示を上に移動する。
					lblLensConnector.Top = lblThermoSensorName.Top;
					lblLensConnectorStatus.Top = lblTemperatureStatus.Top;

					lblThermoSensorName.Top = lblLampCover.Top;
					lblTemperatureStatus.Top = lblLampCoverStatus.Top;

					lblLampCover.Top = lblCoolingFan.Top;
					lblLampCoverStatus.Top = lblCoolingFanStatus.Top;

					lblCoolingFan.Top = lblAirFilter.Top;
					lblCoolingFanStatus.Top = lblAirFilterStatus.Top;

					lblAirFilter.Top = lblLamp2.Top;
					lblAirFilterStatus.Top = lblLamp2Status.Top;

					lblAirFilterTime.Top = lblLamp2ConvertedTime.Top;
				}
				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11106, ex);
				throw;
			}
		}
		/// <summary>
		/// 入力値がMACアドレスの定型に一致するかチェックする。
		/// </summary>
		private bool IsMACAddrFormat(string inMACAddr) {
			string[] parts = inMACAddr.Split(':');

			if (parts.Length != 6) {
				return false;
			}

			return true;
		}
		/// <summary>
		/// ネットワーク情報を表示する。
		/// </summary>
		/// <param name="info"></param>
		private void GetNetWorkInfo(ProjectorManagerCommon.ProjectorInfo info) {
			try {
				m_Logger.Info("Begin");
				if (info != null) {
					// プロジェクタコメント
					txtComment.Text = info.Comment;
					// プロジェクタIPアドレス
					if (info.IPAddress == null) {
						lblIPAddressCnt.Text = Properties.Resources.frmDetail_Unknown;
					} else {
						lblIPAddressCnt.Text = info.IPAddress.ToString();
					}
					// プロジェクタSAブネットマスク
					if (info.SubnetMask == null) {
						lblSubnetMaskCnt.Text = Properties.Resources.frmDetail_Unknown;
					} else {
						lblSubnetMaskCnt.Text = info.SubnetMask.ToString();
					}
					// プロジェクタゲートウェイ
					if (info.DefaultGateway == null) {
						lblDefaultGatewayCnt.Text = Properties.Resources.frmDetail_Unknown;
					} else {
						lblDefaultGatewayCnt.Text = info.DefaultGateway.ToString();
					}
					// プロジェクタMACアドレス
					// プロジェクタのMACアドレスが[XX:XX:XX:XX:XX:XX]の定型であるかチェックする。
					if (string.IsNullOrEmpty(info.MACAddress) || !IsMACAddrFormat(info.MACAddress)) {
						lblMACAddressCnt.Text = Properties.Resources.frmDetail_Unknown;
					} else {
						lblMACAddressCnt.Text = info.MACAddress.Trim();
					}
					// プロジェクタWebリンク
					if (string.IsNullOrEmpty(info.WebLink)) {
						lblWebLink.Visible = false;
						lblWebLinkCnt.Text = string.Empty;
					} else {
						lblWebLink.Visible = true;
						lblWebLinkCnt.Text = info.WebLink.Trim();
						lblWebLinkCnt.LinkClicked += new LinkLabelLinkClickedEventHandler(lblWebLinkCnt_LinkClicked);
					}
				}
				m_Logger.Info("End");
			} catch (Exception ex) {
				m_Logger.Error(11107, ex);
				throw;
			}
		}
		#endregion

		#region フォーム上のコントロール定義
		private System.Windows.Forms.TabControl tbcDetail;
		private System.Windows.Forms.TabPage tpgProjector;
		private System.Windows.Forms.TabPage tpgNetwork;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.Label lblProjectorName;
		private System.Windows.Forms.Label LblStatus;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.Label lblErrorCnt;
		private System.Windows.Forms.Label lblStatusCnt;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Panel pnlStatus;
		private System.Windows.Forms.Label lblStatusMemo;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.Label lblAirFilterStatus;
		private System.Windows.Forms.Label lblCoolingFanStatus;
		private System.Windows.Forms.Label lblLampCoverStatus;
		private System.Windows.Forms.Label lblTemperatureStatus;
		private System.Windows.Forms.Label lblLamp2Status;
		private System.Windows.Forms.Label lblLamp1Status;
		private System.Windows.Forms.Label lblLamp1ConvertedTime;
		private System.Windows.Forms.Label lblLamp2Interval2;
		private System.Windows.Forms.Label lblLamp1Interval2;
		private System.Windows.Forms.Label lblLamp2Interval1;
		private System.Windows.Forms.Label lblLamp1Interval1;
		private System.Windows.Forms.Label lblLamp2QuietTime;
		private System.Windows.Forms.Label lblLamp1QuietTime;
		private System.Windows.Forms.Label lblLamp2NormalTime;
		private System.Windows.Forms.Label lblLamp1NormalTime;
		private System.Windows.Forms.Label lblAirFilterTime;
		private System.Windows.Forms.Label lblLamp2ConvertedTime;
		private System.Windows.Forms.Label lblWebLink;
		private System.Windows.Forms.Label lblMACAddress;
		private System.Windows.Forms.Label lblDefaultGateway;
		private System.Windows.Forms.Label lblSubnetMask;
		private System.Windows.Forms.Label lblIPAddress;
		private System.Windows.Forms.Label lblMACAddressCnt;
		private System.Windows.Forms.Label lblDefaultGatewayCnt;
		private System.Windows.Forms.Label lblSubnetMaskCnt;
		private System.Windows.Forms.Label lblIPAddressCnt;
		private System.Windows.Forms.LinkLabel lblWebLinkCnt;
		private System.Windows.Forms.ImageList imgLstDetail;
		private Label lblErrorImage;
		private Label lblProductNameCnt;
		private Label lblProjectorNameCnt;
		private Label lblLocationCnt;
		private Label lblLamp1;
		private Label lblLamp2;
		private Label lblAirFilter;
		private Label lblCoolingFan;
		private Label lblThermoSensorName;
		private Label lblLampCover;
		private Label lblLensConnector;
		private Label lblLensConnectorStatus;
		#endregion
		/// <summary>
		/// UI情報プロジェクタマネージャーインスタンス
		/// </summary>
		private UI_ProjectorManager m_UI_ProjectorManager;
		/// <summary>
		/// 変更フラグ
		/// </summary>
		private bool m_IsChanged = false;
		#endregion
		/// <summary>
		/// ログの初期化を行う
		/// </summary>
		private static readonly ProjectorManagerCommon.ILog m_Logger = ProjectorManagerCommon.LogManager.GetLogger();
	}
}
