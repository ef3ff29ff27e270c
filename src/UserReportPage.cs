/*
 * Declares the report page's controls and the data it is given: images, temperatures, unit
 * settings, point, line and area lists with their chart images, and ReportList for grouped export.
 * Most setters only store a value. The exceptions are the colour bar, which is rotated; the
 * infrared and visible images, which are also displayed; the language, which switches the UI
 * culture and reloads texts; and the colour style, which recolours buttons and backgrounds. The
 * report title is built from the file name at load time and after each language change. The export
 * and event handlers read these fields directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;
using PCISkin;
using System.Resources;
using System.Globalization;
using System.Threading;
using PrintableListView;
using PCIRMeter;
using PCISkin.Forms;
using LibControls.Properties;
using System.IO;
namespace LibControls
{
	public partial class UserReportPage : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.SplitContainer splitContainer_report;
	
		private System.ComponentModel.IContainer components;
		private Panel panel5;
		/// <summary>
		/// Subscribers to TextChangeEvent are called when the summary box loses focus.
		/// </summary>
		public delegate void TextChangeEvents(object sender, EventArgs e);
		public event TextChangeEvents TextChangeEvent;
		/// <summary>
		/// This file name feeds the report title, the file-name cell of the export, and Tupian's
		/// lookup in the Text folder.
		/// </summary>
		private string getFileName;//获取图片文件名字
		/// <summary>
		/// The export slices this string at fixed positions, so it must follow the 19-character
		/// yyyy-MM-dd HH:mm:ss layout.
		/// </summary>
		private string getPictureTime;//图片拍摄时间
		private Image initialIRImage;//红外图片
		private Image visualImages;//可见光图片
		/// <summary>
		/// Holds the colour bar image after the GetSelectColorImage setter has rotated it.
		/// </summary>
		private Image getSelectColorImage; //获取当前色条颜色
		private string selectColorImageMaxTemp; //色条最大温度
		private string selectColorImageMinTemp; //色条最小温度
		private Image getSelectColorImage1; //获取当前色条颜色
		public System.Windows.Forms.TextBox metertype;
		public System.Windows.Forms.TextBox metername;
		public System.Windows.Forms.TextBox projectDis;
		
		public System.Windows.Forms.TextBox talkTime;
		public System.Windows.Forms.TextBox projectsurveyTime;
		public System.Windows.Forms.TextBox textBox_newReport;
		private System.Windows.Forms.Label label_city;
		private System.Windows.Forms.Panel panel_zj;
		private System.Windows.Forms.Panel panel_down1;
		private TableLayoutPanel tableLayoutPanel1;
		public System.Windows.Forms.TextBox meterID;
		private Label label1;
		private Label label5;
		private Label label_sNumber;
		private Label label_ybNumber;
		private Label label_ybcs;
		private Label label_testDes;
		private Label label3;
		private CLabel cLabel1;
		private CPictureBox cPictureBox_hwimg;
		private CPictureBox cPictureBox_visi;
		CTabControl tabControl;
		/// <summary>
		/// One entry per image for grouped export; each entry carries its own images, values and
		/// point, line and area lists.
		/// </summary>
		public List<ReportListStruct> ReportList = new List<ReportListStruct>();
		/// <summary>
		/// Printed in the highlight font at the top of the data part of a single-image section.
		/// </summary>
		public string deviceDesc = string.Empty;
		/// <summary>
		/// Line charts, indexed in parallel with ListLineData.
		/// </summary>
		private List<Image> getCharImage = new List<Image>();
		/// <summary>
		/// Area images, indexed in parallel with ListRectData.
		/// </summary>
		private List<Image> getBackedImage = new List<Image>();
		/// <summary>
		/// The lists start out empty, and the export reads their Count without a null check, so
		/// replacing one with null makes the export throw.
		/// </summary>
		private List<PointStruct_Report> _listPointData = new List<PointStruct_Report>();
		private List<LineStruct_Report> _listLineData = new List<LineStruct_Report>();
		private List<RectStruct_Report> _listRectData = new List<RectStruct_Report>();

		private bool isChardata; //是否有曲线图数据
		private bool isAddpointdata;//是否处于点图像分析
		private Image maxMinTemperatureImage;//获取烧写最大温度数据
		private PrintableListView.PrintableListView listdata;
		private bool isGrouped;

	
		private System.Windows.Forms.TextBox textBox_name;
		private System.Windows.Forms.TextBox textBox_address;
		private System.Windows.Forms.TextBox textBox_city;
		private System.Windows.Forms.TextBox textBox_company;
		private System.Windows.Forms.TextBox textBox_companyAddress;
		private System.Windows.Forms.TextBox textBox_companyCity;
		private System.Windows.Forms.TextBox textBox_telephone;
		private System.Windows.Forms.TextBox textBox_email;
		private TableLayoutPanel tableLayoutPanel_report;
		private Panel panel4;
		private Panel panel3;
		private Panel panel2;
		private TableLayoutPanel tableLayoutPanel3;
		private Label label2;
		private Label label_email;
		private Label label_company;
		private Label label_telephone;
		private Label label_companyAddress;
		private Label label_companyCity;
		private CButtonEx cButtonEx_yes;
		private CButtonEx cButtonEx_cancel;
		private TableLayoutPanel tableLayoutPanel4;
		private Panel panel6;
		private CLabel cLabel_companyInfo;
		private TableLayoutPanel tableLayoutPanel5;
		public PictureBox pictureBox_logo;
		private CButtonEx cButtonEx_chageLogin;
		private Panel panel1;
		private TableLayoutPanel tableLayoutPanel2;
		private CLabel label_customer;
		private TextBox textBox_addressCity;
		private TextBox textBox_testAddress;
		private TextBox textBox_testName;
		private Label label_testCity;
		private Label label1_testAddress;
		private Label label_customerName;
		private Label label_testName;
		private Label label_address;
		public RichTextBox richTextBox_cLabel_summary;
		private CLabel cLabel_summary;
		private CMenuStrips cMenuStrips_Table;
		private ToolStripMenuItem toolStripMenuItem_copy;
		private ToolStripMenuItem toolStripMenuItem_paste;
		private CMenuStrips cMenuStrips_Table1;
		private ToolStripMenuItem toolStripMenuItem_copy1;
		private ToolStripMenuItem toolStripMenuItem_paste1;
		private CMenuStrips cMenuStrips_Table2;
		private ToolStripMenuItem toolStripMenuItem_copy2;
		private ToolStripMenuItem toolStripMenuItem_paste2;
		/// <summary>
		/// The unit texts are appended after the formatted temperatures and distances in the
		/// export.
		/// </summary>
		private string _tempUnit;
		private string _lengthUnit;
		/// <summary>
		/// These two settings are passed to PublicCommand.TempCuv and LengthCuv when the point,
		/// line and area tables are written.
		/// </summary>
		private TemperatureEnum temperature;//温度单位种类 string 
		private LengthEnum lengthSort;//距离单位种类 
		/// <summary>
		/// These five strings are printed in the general table exactly as set, with "%" added after
		/// humidPara.
		/// </summary>
		public string emissPara;//发射率
		public string envTempPara;//环境温度
		public string reflecTempPara;//反射温度 
		public string humidPara;//湿度
		public string distPara;//距离

		//已定颜色的风格 
		ColorStyle styleColor;
		/// <summary>
		/// The default button colours are those of the WhiteBlackGreen style.
		/// </summary>
		Color releasedColor = CControlsStyle.color_Green;
		Color pressedColor = CControlsStyle.color_Black;

		/// <summary>
		/// These three values are printed to one decimal, followed by _tempUnit.
		/// </summary>
		private float maxImgTemperature;//红外图最大温度
		private float minImgTemperature;//红外图最小温度
		private float averageTemperature;//红外图平均温度
		
		LANGTYPE lang;

		/// <summary>
		/// Holds the bitmap last loaded by Tupian; the export code disposes it after drawing.
		/// </summary>
		private Image imageURL;
		/// <summary>
		/// The infrared image shown on the page and drawn into the composite of a single-image
		/// export.
		/// </summary>
		private Image mainImage;//红外图片
		private Image visiImage;//可见光图片
		/// <summary>
		/// The analysis image placed under the "analysis" heading of a single-image export.
		/// </summary>
		private Image drawAllRectImages;
		/// <summary>
		/// Set by the save handler and shown in the centre of the exported page header.
		/// </summary>
		private string fileSaveName = string.Empty;

		private List<string> irMeterList = new System.Collections.Generic.List<string>();
		

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here; the menu strips and custom controls
			// created with it go along with it.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region
		/// <summary>
		/// Builds the layout and applies the localized resources by control name. It attaches
		/// cMenuStrips_Table2 to the report table, cMenuStrips_Table1 to the company table and
		/// cMenuStrips_Table to the customer table. It also wires the three buttons to the shared
		/// MouseDown and MouseUp handlers that recolour them.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserReportPage));
            this.splitContainer_report = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.meterID = new System.Windows.Forms.TextBox();
            this.projectsurveyTime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label_sNumber = new System.Windows.Forms.Label();
            this.metertype = new System.Windows.Forms.TextBox();
            this.label_ybNumber = new System.Windows.Forms.Label();
            this.metername = new System.Windows.Forms.TextBox();
            this.label_ybcs = new System.Windows.Forms.Label();
            this.projectDis = new System.Windows.Forms.TextBox();
            this.label_testDes = new System.Windows.Forms.Label();
            this.talkTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_newReport = new System.Windows.Forms.TextBox();
            this.cLabel1 = new LibControls.CLabel(this.components);
            this.tableLayoutPanel_report = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cPictureBox_hwimg = new LibControls.CPictureBox(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.cPictureBox_visi = new LibControls.CPictureBox(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.cButtonEx_chageLogin = new LibControls.CButtonEx(this.components);
            this.textBox_email = new System.Windows.Forms.TextBox();
            this.textBox_telephone = new System.Windows.Forms.TextBox();
            this.textBox_companyCity = new System.Windows.Forms.TextBox();
            this.textBox_companyAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_email = new System.Windows.Forms.Label();
            this.label_company = new System.Windows.Forms.Label();
            this.label_telephone = new System.Windows.Forms.Label();
            this.label_companyAddress = new System.Windows.Forms.Label();
            this.label_companyCity = new System.Windows.Forms.Label();
            this.textBox_company = new System.Windows.Forms.TextBox();
            this.cLabel_companyInfo = new LibControls.CLabel(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_addressCity = new System.Windows.Forms.TextBox();
            this.textBox_testAddress = new System.Windows.Forms.TextBox();
            this.textBox_testName = new System.Windows.Forms.TextBox();
            this.textBox_city = new System.Windows.Forms.TextBox();
            this.textBox_address = new System.Windows.Forms.TextBox();
            this.label_testCity = new System.Windows.Forms.Label();
            this.label1_testAddress = new System.Windows.Forms.Label();
            this.label_customerName = new System.Windows.Forms.Label();
            this.label_testName = new System.Windows.Forms.Label();
            this.label_address = new System.Windows.Forms.Label();
            this.label_city = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_customer = new LibControls.CLabel(this.components);
            this.panel_zj = new System.Windows.Forms.Panel();
            this.richTextBox_cLabel_summary = new System.Windows.Forms.RichTextBox();
            this.cLabel_summary = new LibControls.CLabel(this.components);
            this.panel_down1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cButtonEx_cancel = new LibControls.CButtonEx(this.components);
            this.cButtonEx_yes = new LibControls.CButtonEx(this.components);
            this.cMenuStrips_Table = new LibControls.CMenuStrips(this.components);
            this.toolStripMenuItem_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuStrips_Table1 = new LibControls.CMenuStrips(this.components);
            this.toolStripMenuItem_copy1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_paste1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuStrips_Table2 = new LibControls.CMenuStrips(this.components);
            this.toolStripMenuItem_copy2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_paste2 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer_report.Panel1.SuspendLayout();
            this.splitContainer_report.Panel2.SuspendLayout();
            this.splitContainer_report.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel_report.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cPictureBox_hwimg)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cPictureBox_visi)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_zj.SuspendLayout();
            this.panel_down1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.cMenuStrips_Table.SuspendLayout();
            this.cMenuStrips_Table1.SuspendLayout();
            this.cMenuStrips_Table2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_report
            // 
            resources.ApplyResources(this.splitContainer_report, "splitContainer_report");
            this.splitContainer_report.Name = "splitContainer_report";
            // 
            // splitContainer_report.Panel1
            // 
            resources.ApplyResources(this.splitContainer_report.Panel1, "splitContainer_report.Panel1");
            this.splitContainer_report.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.splitContainer_report.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer_report.Panel1.Controls.Add(this.cLabel1);
            // 
            // splitContainer_report.Panel2
            // 
            resources.ApplyResources(this.splitContainer_report.Panel2, "splitContainer_report.Panel2");
            this.splitContainer_report.Panel2.Controls.Add(this.tableLayoutPanel_report);
            this.splitContainer_report.Panel2.Controls.Add(this.panel_zj);
            this.splitContainer_report.Panel2.Controls.Add(this.panel_down1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.meterID, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.projectsurveyTime, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_sNumber, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.metertype, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.label_ybNumber, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.metername, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.label_ybcs, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.projectDis, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.label_testDes, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.talkTime, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox_newReport, 0, 1);
            this.tableLayoutPanel1.ContextMenuStrip = this.cMenuStrips_Table2;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label1.Name = "label1";
            // 
            // meterID
            // 
            resources.ApplyResources(this.meterID, "meterID");
            this.meterID.Name = "meterID";
            // 
            // projectsurveyTime
            // 
            resources.ApplyResources(this.projectsurveyTime, "projectsurveyTime");
            this.projectsurveyTime.Name = "projectsurveyTime";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label5.Name = "label5";
            // 
            // label_sNumber
            // 
            resources.ApplyResources(this.label_sNumber, "label_sNumber");
            this.label_sNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_sNumber.Name = "label_sNumber";
            // 
            // metertype
            // 
            resources.ApplyResources(this.metertype, "metertype");
            this.metertype.Name = "metertype";
            // 
            // label_ybNumber
            // 
            resources.ApplyResources(this.label_ybNumber, "label_ybNumber");
            this.label_ybNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_ybNumber.Name = "label_ybNumber";
            // 
            // metername
            // 
            resources.ApplyResources(this.metername, "metername");
            this.metername.Name = "metername";
            // 
            // label_ybcs
            // 
            resources.ApplyResources(this.label_ybcs, "label_ybcs");
            this.label_ybcs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_ybcs.Name = "label_ybcs";
            // 
            // projectDis
            // 
            resources.ApplyResources(this.projectDis, "projectDis");
            this.projectDis.Name = "projectDis";
            // 
            // label_testDes
            // 
            resources.ApplyResources(this.label_testDes, "label_testDes");
            this.label_testDes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_testDes.Name = "label_testDes";
            // 
            // talkTime
            // 
            resources.ApplyResources(this.talkTime, "talkTime");
            this.talkTime.Name = "talkTime";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label3.Name = "label3";
            // 
            // textBox_newReport
            // 
            resources.ApplyResources(this.textBox_newReport, "textBox_newReport");
            this.textBox_newReport.Name = "textBox_newReport";
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cLabel1.Name = "cLabel1";
            // 
            // tableLayoutPanel_report
            // 
            resources.ApplyResources(this.tableLayoutPanel_report, "tableLayoutPanel_report");
            this.tableLayoutPanel_report.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.tableLayoutPanel_report.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel_report.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel_report.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel_report.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel_report.Name = "tableLayoutPanel_report";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.panel4.Controls.Add(this.cPictureBox_hwimg);
            this.panel4.Name = "panel4";
            // 
            // cPictureBox_hwimg
            // 
            resources.ApplyResources(this.cPictureBox_hwimg, "cPictureBox_hwimg");
            this.cPictureBox_hwimg.BackColor = System.Drawing.Color.Transparent;
            this.cPictureBox_hwimg.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.cPictureBox_hwimg.Name = "cPictureBox_hwimg";
            this.cPictureBox_hwimg.TabStop = false;
            this.cPictureBox_hwimg.Paint += new System.Windows.Forms.PaintEventHandler(this.cPictureBox_hwimg_Paint);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.panel3.Controls.Add(this.cPictureBox_visi);
            this.panel3.Name = "panel3";
            // 
            // cPictureBox_visi
            // 
            resources.ApplyResources(this.cPictureBox_visi, "cPictureBox_visi");
            this.cPictureBox_visi.BackColor = System.Drawing.Color.Transparent;
            this.cPictureBox_visi.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.cPictureBox_visi.Name = "cPictureBox_visi";
            this.cPictureBox_visi.TabStop = false;
            this.cPictureBox_visi.Paint += new System.Windows.Forms.PaintEventHandler(this.cPictureBox_visi_Paint);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.panel2.Controls.Add(this.tableLayoutPanel3);
            this.panel2.Controls.Add(this.cLabel_companyInfo);
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel5, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.textBox_email, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.textBox_telephone, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.textBox_companyCity, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBox_companyAddress, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.label_email, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label_company, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label_telephone, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.label_companyAddress, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label_companyCity, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBox_company, 1, 0);
            this.tableLayoutPanel3.ContextMenuStrip = this.cMenuStrips_Table1;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Name = "panel5";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.tableLayoutPanel5);
            this.panel6.Name = "panel6";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.pictureBox_logo, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cButtonEx_chageLogin, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // pictureBox_logo
            // 
            resources.ApplyResources(this.pictureBox_logo, "pictureBox_logo");
            this.pictureBox_logo.BackColor = System.Drawing.Color.White;
            this.pictureBox_logo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.TabStop = false;
            this.pictureBox_logo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_logo_MouseDown);
            this.pictureBox_logo.MouseEnter += new System.EventHandler(this.pictureBox_logo_MouseEnter);
            this.pictureBox_logo.MouseLeave += new System.EventHandler(this.pictureBox_logo_MouseLeave);
            this.pictureBox_logo.MouseHover += new System.EventHandler(this.pictureBox_logo_MouseHover);
            this.pictureBox_logo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_logo_MouseMove);
            // 
            // cButtonEx_chageLogin
            // 
            resources.ApplyResources(this.cButtonEx_chageLogin, "cButtonEx_chageLogin");
            this.cButtonEx_chageLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(156)))), ((int)(((byte)(34)))));
            this.cButtonEx_chageLogin.BorderColor = System.Drawing.Color.Empty;
            this.cButtonEx_chageLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cButtonEx_chageLogin.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cButtonEx_chageLogin.Name = "cButtonEx_chageLogin";
            this.cButtonEx_chageLogin.UseVisualStyleBackColor = false;
            this.cButtonEx_chageLogin.Click += new System.EventHandler(this.cButtonEx_chageLogin_Click);
            this.cButtonEx_chageLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cButtonEx_cancel_MouseDown);
            this.cButtonEx_chageLogin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cButtonEx_cancel_MouseUp);
            // 
            // textBox_email
            // 
            resources.ApplyResources(this.textBox_email, "textBox_email");
            this.textBox_email.Name = "textBox_email";
            // 
            // textBox_telephone
            // 
            resources.ApplyResources(this.textBox_telephone, "textBox_telephone");
            this.textBox_telephone.Name = "textBox_telephone";
            // 
            // textBox_companyCity
            // 
            resources.ApplyResources(this.textBox_companyCity, "textBox_companyCity");
            this.textBox_companyCity.Name = "textBox_companyCity";
            // 
            // textBox_companyAddress
            // 
            resources.ApplyResources(this.textBox_companyAddress, "textBox_companyAddress");
            this.textBox_companyAddress.Name = "textBox_companyAddress";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label2.Name = "label2";
            // 
            // label_email
            // 
            resources.ApplyResources(this.label_email, "label_email");
            this.label_email.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_email.Name = "label_email";
            // 
            // label_company
            // 
            resources.ApplyResources(this.label_company, "label_company");
            this.label_company.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_company.Name = "label_company";
            // 
            // label_telephone
            // 
            resources.ApplyResources(this.label_telephone, "label_telephone");
            this.label_telephone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_telephone.Name = "label_telephone";
            // 
            // label_companyAddress
            // 
            resources.ApplyResources(this.label_companyAddress, "label_companyAddress");
            this.label_companyAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_companyAddress.Name = "label_companyAddress";
            // 
            // label_companyCity
            // 
            resources.ApplyResources(this.label_companyCity, "label_companyCity");
            this.label_companyCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_companyCity.Name = "label_companyCity";
            // 
            // textBox_company
            // 
            resources.ApplyResources(this.textBox_company, "textBox_company");
            this.textBox_company.Name = "textBox_company";
            // 
            // cLabel_companyInfo
            // 
            resources.ApplyResources(this.cLabel_companyInfo, "cLabel_companyInfo");
            this.cLabel_companyInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cLabel_companyInfo.Name = "cLabel_companyInfo";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.label_customer);
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.textBox_addressCity, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.textBox_testAddress, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.textBox_testName, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox_city, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox_address, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_testCity, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.label1_testAddress, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_customerName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_testName, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label_address, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_city, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox_name, 1, 0);
            this.tableLayoutPanel2.ContextMenuStrip = this.cMenuStrips_Table;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // textBox_addressCity
            // 
            resources.ApplyResources(this.textBox_addressCity, "textBox_addressCity");
            this.textBox_addressCity.Name = "textBox_addressCity";
            // 
            // textBox_testAddress
            // 
            resources.ApplyResources(this.textBox_testAddress, "textBox_testAddress");
            this.textBox_testAddress.Name = "textBox_testAddress";
            // 
            // textBox_testName
            // 
            resources.ApplyResources(this.textBox_testName, "textBox_testName");
            this.textBox_testName.Name = "textBox_testName";
            // 
            // textBox_city
            // 
            resources.ApplyResources(this.textBox_city, "textBox_city");
            this.textBox_city.Name = "textBox_city";
            // 
            // textBox_address
            // 
            resources.ApplyResources(this.textBox_address, "textBox_address");
            this.textBox_address.Name = "textBox_address";
            // 
            // label_testCity
            // 
            resources.ApplyResources(this.label_testCity, "label_testCity");
            this.label_testCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_testCity.Name = "label_testCity";
            // 
            // label1_testAddress
            // 
            resources.ApplyResources(this.label1_testAddress, "label1_testAddress");
            this.label1_testAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label1_testAddress.Name = "label1_testAddress";
            // 
            // label_customerName
            // 
            resources.ApplyResources(this.label_customerName, "label_customerName");
            this.label_customerName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_customerName.Name = "label_customerName";
            // 
            // label_testName
            // 
            resources.ApplyResources(this.label_testName, "label_testName");
            this.label_testName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_testName.Name = "label_testName";
            // 
            // label_address
            // 
            resources.ApplyResources(this.label_address, "label_address");
            this.label_address.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_address.Name = "label_address";
            // 
            // label_city
            // 
            resources.ApplyResources(this.label_city, "label_city");
            this.label_city.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.label_city.Name = "label_city";
            // 
            // textBox_name
            // 
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.Name = "textBox_name";
            // 
            // label_customer
            // 
            resources.ApplyResources(this.label_customer, "label_customer");
            this.label_customer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label_customer.Name = "label_customer";
            // 
            // panel_zj
            // 
            resources.ApplyResources(this.panel_zj, "panel_zj");
            this.panel_zj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.panel_zj.Controls.Add(this.richTextBox_cLabel_summary);
            this.panel_zj.Controls.Add(this.cLabel_summary);
            this.panel_zj.Name = "panel_zj";
            // 
            // richTextBox_cLabel_summary
            // 
            resources.ApplyResources(this.richTextBox_cLabel_summary, "richTextBox_cLabel_summary");
            this.richTextBox_cLabel_summary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_cLabel_summary.Name = "richTextBox_cLabel_summary";
            this.richTextBox_cLabel_summary.Leave += new System.EventHandler(this.richTextBox_cLabel_summary_Leave);
            // 
            // cLabel_summary
            // 
            resources.ApplyResources(this.cLabel_summary, "cLabel_summary");
            this.cLabel_summary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cLabel_summary.Name = "cLabel_summary";
            // 
            // panel_down1
            // 
            resources.ApplyResources(this.panel_down1, "panel_down1");
            this.panel_down1.BackColor = System.Drawing.Color.Transparent;
            this.panel_down1.Controls.Add(this.tableLayoutPanel4);
            this.panel_down1.Name = "panel_down1";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.cButtonEx_cancel, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.cButtonEx_yes, 1, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // cButtonEx_cancel
            // 
            resources.ApplyResources(this.cButtonEx_cancel, "cButtonEx_cancel");
            this.cButtonEx_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(156)))), ((int)(((byte)(34)))));
            this.cButtonEx_cancel.BorderColor = System.Drawing.Color.Empty;
            this.cButtonEx_cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cButtonEx_cancel.Name = "cButtonEx_cancel";
            this.cButtonEx_cancel.UseVisualStyleBackColor = false;
            this.cButtonEx_cancel.Click += new System.EventHandler(this.cButtonEx_cancel_Click);
            this.cButtonEx_cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cButtonEx_cancel_MouseDown);
            this.cButtonEx_cancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cButtonEx_cancel_MouseUp);
            // 
            // cButtonEx_yes
            // 
            resources.ApplyResources(this.cButtonEx_yes, "cButtonEx_yes");
            this.cButtonEx_yes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(156)))), ((int)(((byte)(34)))));
            this.cButtonEx_yes.BorderColor = System.Drawing.Color.Empty;
            this.cButtonEx_yes.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cButtonEx_yes.Name = "cButtonEx_yes";
            this.cButtonEx_yes.UseVisualStyleBackColor = false;
            this.cButtonEx_yes.Click += new System.EventHandler(this.cButtonEx_yes_Click);
            this.cButtonEx_yes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cButtonEx_cancel_MouseDown);
            this.cButtonEx_yes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cButtonEx_cancel_MouseUp);
            // 
            // cMenuStrips_Table
            // 
            this.cMenuStrips_Table.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_copy,
            this.toolStripMenuItem_paste});
            this.cMenuStrips_Table.Name = "cMenuStrips_Table";
            this.cMenuStrips_Table.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMenuStrips_Table_ItemClicked);
            // 
            // toolStripMenuItem_copy
            // 
            this.toolStripMenuItem_copy.Name = "toolStripMenuItem_copy";
            resources.ApplyResources(this.toolStripMenuItem_copy, "toolStripMenuItem_copy");
            // 
            // toolStripMenuItem_paste
            // 
            this.toolStripMenuItem_paste.Name = "toolStripMenuItem_paste";
            resources.ApplyResources(this.toolStripMenuItem_paste, "toolStripMenuItem_paste");
            // 
            // cMenuStrips_Table1
            // 
            this.cMenuStrips_Table1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_copy1,
            this.toolStripMenuItem_paste1});
            this.cMenuStrips_Table1.Name = "cMenuStrips_Table1";
            this.cMenuStrips_Table1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMenuStrips_Table1_ItemClicked);
            this.cMenuStrips_Table1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cMenuStrips_Table1_Closed);
            // 
            // toolStripMenuItem_copy1
            // 
            this.toolStripMenuItem_copy1.Name = "toolStripMenuItem_copy1";
            resources.ApplyResources(this.toolStripMenuItem_copy1, "toolStripMenuItem_copy1");
            // 
            // toolStripMenuItem_paste1
            // 
            this.toolStripMenuItem_paste1.Name = "toolStripMenuItem_paste1";
            resources.ApplyResources(this.toolStripMenuItem_paste1, "toolStripMenuItem_paste1");
            // 
            // cMenuStrips_Table2
            // 
            this.cMenuStrips_Table2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_copy2,
            this.toolStripMenuItem_paste2});
            this.cMenuStrips_Table2.Name = "cMenuStrips_Table2";
            this.cMenuStrips_Table2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMenuStrips_Table2_ItemClicked);
            // 
            // toolStripMenuItem_copy2
            // 
            this.toolStripMenuItem_copy2.Name = "toolStripMenuItem_copy2";
            resources.ApplyResources(this.toolStripMenuItem_copy2, "toolStripMenuItem_copy2");
            // 
            // toolStripMenuItem_paste2
            // 
            this.toolStripMenuItem_paste2.Name = "toolStripMenuItem_paste2";
            resources.ApplyResources(this.toolStripMenuItem_paste2, "toolStripMenuItem_paste2");
            // 
            // UserReportPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.Controls.Add(this.splitContainer_report);
            this.Name = "UserReportPage";
            this.Load += new System.EventHandler(this.UserReportPage_Load);
            this.splitContainer_report.Panel1.ResumeLayout(false);
            this.splitContainer_report.Panel2.ResumeLayout(false);
            this.splitContainer_report.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel_report.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cPictureBox_hwimg)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cPictureBox_visi)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel_zj.ResumeLayout(false);
            this.panel_down1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.cMenuStrips_Table.ResumeLayout(false);
            this.cMenuStrips_Table1.ResumeLayout(false);
            this.cMenuStrips_Table2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        public UserReportPage()
        {
            InitializeComponent();

            // getFileName has no value yet at this point, so the title is filled in later, by
            // OnLoad or ApplyResource.
            if (getFileName != null && getFileName != "")
            {
                textBox_newReport.Text = System.IO.Path.ChangeExtension(getFileName, null) + " " + PCIRMeter.LangSub.thisLangString("Report_filename");
            }
        }
        /// <summary>
        /// Stores the file name; the title is built from it when the control loads.
        /// </summary>
        public UserReportPage(string fileName)
        {
            InitializeComponent();
            getFileName = fileName;
        }
        /// <summary>
        /// Runs base.OnLoad first, so Load handlers have run before the title is built from a file
        /// name that may have been set after construction.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The title is the file name without its extension, then a space, then a localized
            // suffix, so "pump.jpg" becomes "pump" and the suffix.
            if (getFileName != null && getFileName != "")
            {
                textBox_newReport.Text = System.IO.Path.ChangeExtension(getFileName, null) + " " + PCIRMeter.LangSub.thisLangString("Report_filename");
            }
        }

        #region 语种
        /// <summary>
        /// Reloads the localized texts after the UI culture changes. Each control in the listed
        /// containers, plus four named ones, is refreshed from resources keyed by its Name; the
        /// context-menu items are not among them. The title is rebuilt last, so its suffix follows
        /// the new language.
        /// </summary>
        private void ApplyResource()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserReportPage));


            foreach (Control item in splitContainer_report.Panel1.Controls)
            {
                // This works because the designer stored each control's resources under a key made
                // from its Name.
                resources.ApplyResources(item, item.Name);
            }
            foreach (Control item in tableLayoutPanel2.Controls)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (Control item in tableLayoutPanel3.Controls)
            {
                resources.ApplyResources(item, item.Name);
            }
            resources.ApplyResources(cLabel_summary, cLabel_summary.Name);
            resources.ApplyResources(label_customer, label_customer.Name);
            resources.ApplyResources(cLabel_companyInfo, cLabel_companyInfo.Name);
            resources.ApplyResources(cButtonEx_chageLogin, cButtonEx_chageLogin.Name);


            foreach (Control item in tableLayoutPanel4.Controls)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (Control item in tableLayoutPanel1.Controls)
            {
                resources.ApplyResources(item, item.Name);
            }
            // The title is rebuilt with the suffix in the new language, so "pump.jpg" becomes
            // "pump" followed by a space and the translated suffix.
            if (getFileName != null && getFileName != "")
            {
                textBox_newReport.Text = System.IO.Path.ChangeExtension(getFileName, null) + " " + PCIRMeter.LangSub.thisLangString("Report_filename");
            }
        }
        #region 属性
        /// <summary>
        /// Stored only; nothing in this control reads it.
        /// </summary>
        public CTabControl TabControl
        {
            get { return tabControl; }
            set { tabControl = value; }
        }

        [Description("文件名"), Category("传递过来的数据"), DefaultValue("")]
        public string GetFileName
        {
            set
            {
                getFileName = value;
            }
            get
            {
                return getFileName;
            }
        }
        [Category("传递过来的数据")]
        [Description("取拍照时间"), DefaultValue("")]
        public string GetPictureTime
        {
            get { return getPictureTime; }
            set { getPictureTime = value; }
        }
        public Image InitialIRImage
        {
            get { return initialIRImage; }
            set { initialIRImage = value; }
        }
        public Image VisualImages
        {
            get { return visualImages; }
            set { visualImages = value; }
        }

        [Description("取色条彩色"), Category("传递过来的数据")]
        public Image GetSelectColorImage
        {
            get { return getSelectColorImage; }
            set
            {
                // An assignment of null makes the rotation on the next line throw
                // NullReferenceException.
                getSelectColorImage = value;
                // RotateFlip changes the given image object itself, so the caller's image is
                // altered too, and assigning the same object twice rotates it twice.
                getSelectColorImage.RotateFlip(RotateFlipType.Rotate270FlipX);
            }
        }

        public string SelectColorImageMaxTemp
        {
            get { return selectColorImageMaxTemp; }
            set { selectColorImageMaxTemp = value; }
        }

        public string SelectColorImageMinTemp
        {
            get { return selectColorImageMinTemp; }
            set { selectColorImageMinTemp = value; }
        }
        [Description("取色条彩色")]
        [Category("传递过来的数据")]
        public Image GetSelectColorImage1
        {
            get { return getSelectColorImage1; }
            set
            {
                getSelectColorImage1 = value;
            }
        }
        /// <summary>
        /// 是否有曲线图数据
        /// </summary>
        [Category("传递过来的数据")]
        [Description("是否有曲线图")]
        public bool IsChardata
        {
            get { return isChardata; }
            set { isChardata = value; }
        }
        /// <summary>
        /// 获取曲线图数据
        /// </summary>
        [Description("获取曲线图")]
        [Category("传递过来的数据")]
        public List<Image> GetCharImage
        {
            // Must hold one chart per line, in the order of ListLineData, because the export
            // indexes it by the line's position.
            get { return getCharImage; }
            set
            {
                getCharImage = value;
            }
        }

        /// <summary>
        /// 获取面图数据
        /// </summary>

        [Description("获取烧饼图")]
        [Category("传递过来的数据")]
        public List<Image> GetBakedImage
        {
            // The export reads the field getBackedImage directly; this property only exposes it.
            get { return getBackedImage; }
            set
            {
                getBackedImage = value;
            }
        }

        [Description("是否处于点图像分析")]
        [Category("传递过来的数据")]
        public bool IsAddpointdata
        {
            get { return isAddpointdata; }
            set { isAddpointdata = value; }
        }
        /// <summary>
        /// 获取烧写最大温度数据
        /// </summary>
        public Image MaxMinTemperatureImage
        {
            get { return maxMinTemperatureImage; }
            set { maxMinTemperatureImage = value; }
        }

        public PrintableListView.PrintableListView Listdata
        {
            get { return listdata; }
            set { listdata = value; }
        }
        /// <summary>
        /// Selects which export is built: true writes a section for each ReportList entry, false
        /// writes one from this control's fields.
        /// </summary>
        public bool IsGrouped
        {
            get { return isGrouped; }
            set { isGrouped = value; }
        }
        /// <summary>
        /// The setter replaces the whole list; the export reads whatever list is current when
        /// saving.
        /// </summary>
        public List<PointStruct_Report> ListPointData
        {
            get { return _listPointData; }
            set { _listPointData = value; }
        }
        public List<LineStruct_Report> ListLineData
        {
            get { return _listLineData; }
            set { _listLineData = value; }
        }
        public List<RectStruct_Report> ListRectData
        {
            get { return _listRectData; }
            set { _listRectData = value; }
        }
        /// <summary>
        /// Appended as given after each formatted temperature in the export.
        /// </summary>
        public string TemperatureUnit
        {
            get { return _tempUnit; }
            set { _tempUnit = value; }
        }

        public string LengthUnit
        {
            get { return _lengthUnit; }
            set { _lengthUnit = value; }
        }
        /// <summary>
        /// Passed to PublicCommand.TempCuv for every temperature in the point, line and area
        /// tables.
        /// </summary>
        public TemperatureEnum Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }

        public LengthEnum LengthSort
        {
            get { return lengthSort; }
            set { lengthSort = value; }
        }
        /// <summary>
        /// Read only by the export, which prints each value with ToString("F1").
        /// </summary>
        public float MaxImgTemperature { get { return maxImgTemperature; } set { maxImgTemperature = value; } }
        public float MinImgTemperature { get { return minImgTemperature; } set { minImgTemperature = value; } }
        public float AverageTemperature { get { return averageTemperature; } set { averageTemperature = value; } }

        //判断语种
        [Description("多国语言")]
        public LANGTYPE Lang
        {
            get
            {
                return lang;
            }
            set
            {
                lang = value;
                // The culture comes from PCIRMeter.LangSub.langFlag(), not from the assigned
                // value, and it is set on the current thread only.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(PCIRMeter.LangSub.langFlag());
                // Runs after the culture change, so resources are loaded in the new language.
                ApplyResource();
            }
        }

        [Description("红外图片"), Category("CControls")]
        public Image MainImage
        {
            get { return mainImage; }
            // The image is shown zoomed in the infrared box, and the same object is drawn into the
            // composite of a single-image export.
            set
            {
                mainImage = value;
                // Assigning null clears the infrared box.
                this.cPictureBox_hwimg.Image = mainImage;
                this.cPictureBox_hwimg.SizeMode = PictureBoxSizeMode.Zoom;
                this.cPictureBox_hwimg.Invalidate(true);
            }
        }

        [Description("可见光图片"), Category("CControls")]
        public Image VisiImage
        {
            get { return visiImage; }
            set
            {
                visiImage = value;

                // A null value clears the field, so the export leaves the visible half blank, but
                // the box keeps its previous picture.
                if (visiImage != null)
                {
                    this.cPictureBox_visi.Image = visiImage;
                    this.cPictureBox_visi.SizeMode = PictureBoxSizeMode.Zoom;
                    this.cPictureBox_visi.Invalidate(true);
                }
            }
        }
        [Description("包含点线面处理过的图片"), Category("CControls")]
        public Image DrawAllRectImages
        {
            get { return drawAllRectImages; }
            set
            {
                drawAllRectImages = value;
            }
        }

        //实现选择色条后显示颜色风格都已改变
        [Description("已定颜色风格"), Category("CControls")]
        public ColorStyle StyleColor
        {
            get { return styleColor; }
            set
            {
                // Both branches assign the same value, so the style is stored whether or not it
                // changed.
                if (value != styleColor)
                {
                    styleColor = value;
                }
                else
                {
                    styleColor = value;
                }
                // The buttons are reset to the released colour before the style updates the
                // backgrounds; buttonColor reads the styleColor field, which was set just above.
                buttonColor(cButtonEx_yes, 0);
                buttonColor(cButtonEx_cancel, 0);
                buttonColor(cButtonEx_chageLogin, 0);
                // Updates releasedColor, pressedColor and, for three of the styles, the
                // backgrounds.
                this.changeStyleColor(styleColor);
            }
        }

        //点击色条换颜色时按钮的颜色也会改变
        private void changeStyleColor(ColorStyle styleColor)
        {
            // Only the first three styles change the background of the control and the report
            // panel. The last two keep whatever background was set before. releasedColor and
            // pressedColor hold the button colours of the style.
            switch (styleColor)
            {
                case ColorStyle.WhiteBlackGreen:
                    //按钮颜色
                    releasedColor = CControlsStyle.color_Green;
                    pressedColor = CControlsStyle.color_Black;
                    tableLayoutPanel_report.BackColor =this.BackColor = CControlsStyle.color_Black;

                    break;
                case ColorStyle.WhiteBlackBlue:
                    //按钮颜色
                    releasedColor = CControlsStyle.color_Blue1;
                    pressedColor = CControlsStyle.color_Black;
                    tableLayoutPanel_report.BackColor = this.BackColor = CControlsStyle.color_Black;
                    break;
                case ColorStyle.WhiteBlueOrange:
                    //按钮颜色
                    releasedColor = CControlsStyle.color_Orange;
                    pressedColor = CControlsStyle.color_Blue2;
                    tableLayoutPanel_report.BackColor = this.BackColor = CControlsStyle.color_Blue1;
                    break;
                case ColorStyle.WhiteBlackDarkBlue:
                    //按钮颜色
                    releasedColor = CControlsStyle.color_DarkBlue;
                    pressedColor = CControlsStyle.color_Black;
                    break;
                case ColorStyle.WhiteLightGreenOrange:
                    //按钮颜色
                    releasedColor = CControlsStyle.color_LightOrange;
                    pressedColor = CControlsStyle.color_Blue3;
                    break;
                default:
                    break;
            }
        }

        //按钮颜色
        private void buttonColor(CButtonEx btn, int updown)
        {
            // Chooses the colour from the styleColor field, so the style must be set before this
            // is called. For a style outside the five cases, the button keeps its colour.
            switch (styleColor)
            {
                case ColorStyle.WhiteBlackGreen:
                    // An updown of 0 gives the released colour; any other value gives the pressed
                    // colour.
                    if (updown == 0)
                    {
                        btn.BackColor = CControlsStyle.color_Green;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Black;
                    }
                    break;
                case ColorStyle.WhiteBlackBlue:
                    if (updown == 0)
                    {
                        btn.BackColor = CControlsStyle.color_Blue1;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Black;
                    }
                    break;
                case ColorStyle.WhiteBlueOrange:
                    if (updown == 0)
                    {
                        btn.BackColor = CControlsStyle.color_Orange;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Blue2;
                    }
                    break;
                case ColorStyle.WhiteBlackDarkBlue:
                    if (updown == 0)
                    {
                        btn.BackColor = CControlsStyle.color_DarkBlue;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Black;
                    }
                    break;
                case ColorStyle.WhiteLightGreenOrange:
                    if (updown == 0)
                    {
                        btn.BackColor = CControlsStyle.color_LightOrange;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Blue3;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        private void cButtonEx_cancel_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下时色块加深
            CButtonEx btn = sender as CButtonEx;
            // Shared by the export, cancel and logo buttons, so sender is whichever of them was
            // pressed.
            buttonColor(btn, 1);
        }

        private void cButtonEx_cancel_MouseUp(object sender, MouseEventArgs e)
        {
            //鼠标弹起时色块变浅
            CButtonEx btn = sender as CButtonEx;
            // Returns the button to the released colour of the current style.
            buttonColor(btn, 0);
        }
        #endregion
        //是否获取红外图片
        public List<string> IrMeterList
        {
            get { return irMeterList; }
            set
            {
                irMeterList = value;
            }
        }
	}
}
