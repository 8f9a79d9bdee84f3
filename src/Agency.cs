/*
 * Runs the Agency Master data-entry screen, a BaseDataEntryForm that edits one agency row at a
 * time: insurer, initials, code, names, branch, licence, dates, login details and address. On load
 * it binds the insurer and branch combos and the address box's country, state and location lists,
 * then maps the Add/Edit/Delete strings onto the base form's menu flags. SetPrimaryKeyTable is the
 * only place that creates ideMasterBridgeExtended, so it must run before SetCurrentDataRow,
 * SaveData or DeleteData use that bridge. RefreshData copies base.CurrentDataRow into the
 * controls. SaveData validates the controls, writes them back to that same row through
 * PopulateCurrentData, and saves it through the bridge.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralerio.Shared;
using Bralerio.AppServices.Exception;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.AppServices.BridgeFactory.VMGold.MI;
using Bralerio.AppServices.IBridge.VMGold.MI;
using Bralerio.AppServices.BridgeFactory.VMGold;
using Bralerio.Shared.VMGold;
using Bralerio.Shared.VMGold.Common;
using Bralerio.Shared.VMGold.MI;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold.BaseForm;

namespace Bralerio.Windows.Forms.VMGold.MI
{
	/// <summary>
	/// Summary description for Agency.
	/// </summary>
	public class Agency : BaseDataEntryForm
	{		
		//Condition for Add, Edit and Delete
		private string enableAdd = "";
		/// <summary>
		/// Like enableAdd, read only by SetMenu: the exact string "0" disables the matching action,
		/// and any other value, including the initial default, enables it.
		/// </summary>
		private string enableEdit = "";
		private string enableDelete = "";

		/// <summary>
		/// Lets the caller set enableAdd; it only takes effect when SetMenu runs during
		/// Agency_Load, so a later change needs SetMenu again. Example: Add = "0" gives EnableAdd
		/// false.
		/// </summary>
		public string Add
		{
			get
			{
				return enableAdd;
			}
			set
			{
				enableAdd = value;
			}
		}
		/// <summary>
		/// Same rule as Add, applied to EnableEdit through enableEdit.
		/// </summary>
		public string Edit
		{
			get
			{
				return enableEdit;
			}
			set
			{
				enableEdit = value;
			}
		}
		/// <summary>
		/// Same rule as Add, applied to EnableDelete through enableDelete.
		/// </summary>
		public string Delete
		{
			get
			{
				return enableDelete;
			}
			set
			{
				enableDelete = value;
			}
		}

		#region private members	
		/// <summary>
		/// Null until SetPrimaryKeyTable creates it for the Agency master; it then loads key data,
		/// single rows, saves and deletes.
		/// </summary>
		private Bralerio.AppServices.IBridge.VMGold.IDEMasterBridgeExtended ideMasterBridgeExtended = null;
		/// <summary>
		/// Created in SetCombo and used only there, to fetch the insurer list.
		/// </summary>
		private Bralerio.AppServices.IBridge.VMGold.MI.ILookUpBridge iMILookUpBridge = null; 
		/// <summary>
		/// Created in SetCombo; supplies the branch, country, state and location lookups.
		/// </summary>
		private Bralerio.AppServices.IBridge.VMGold.ILookUpBridge iLookUpBridge = null;
		/// <summary>
		/// Copied from base.Mode at the start of RefreshData; in Add mode it makes the address take
		/// the user's preferred city, country and state instead of the row's values.
		/// </summary>
		private Mode currentMode;
		/// <summary>
		/// Branch lookup table kept after SetCombo binds it to ucboBranch.
		/// </summary>
		private DataTable branchData = null;
		#endregion
		
		#region Variable Declaration
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtInitial;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtAgencyCode;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteRenewalDate;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkIsDefault;		
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtAgencyName;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtAgencyShortName;
		private Infragistics.Win.Misc.UltraGroupBox ugbLoginDetails;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtPassword;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtLoginName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;		
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraAddressBox uAgenAddrBox;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboBranch;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtLiceNumb;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtAgenSinc;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboInsurer;
		/// <summary>
		/// Filled from the "AppName" setting in the constructor and used as the caption of
		/// DeleteData's message boxes.
		/// </summary>
		private string applicationName = "";
        private bool dwtSupport = false;
		#endregion

		#region Construtor
		/// <summary>
		/// Controls are built first, so every field above exists before the app name is read.
		/// </summary>
		public Agency()
		{           
			InitializeComponent();
            applicationName = System.Configuration.ConfigurationSettings.AppSettings["AppName"];
		}
		#endregion

		#region Dispose method
		/// <summary>
		/// When disposing, releases the components container, which holds the tooltip manager, then
		/// lets the base form release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			this.utxtAgencyShortName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ucboInsurer = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
			this.uAgenAddrBox = new Bralerio.Windows.Forms.InfragisticsExtended.UltraAddressBox();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtLiceNumb = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ucboBranch = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.udtAgenSinc = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ugbLoginDetails = new Infragistics.Win.Misc.UltraGroupBox();
			this.utxtPassword = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtLoginName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.uchkIsDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.udteRenewalDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtAgencyName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtInitial = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtAgencyCode = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAgencyShortName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLiceNumb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboBranch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udtAgenSinc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbLoginDetails)).BeginInit();
			this.ugbLoginDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLoginName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udteRenewalDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAgencyName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtInitial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAgencyCode)).BeginInit();
			this.SuspendLayout();
			// 
			// utxtAgencyShortName
			// 
			this.utxtAgencyShortName.Location = new System.Drawing.Point(434, 69);
			this.utxtAgencyShortName.MaxLength = 15;
			this.utxtAgencyShortName.Name = "utxtAgencyShortName";
			this.utxtAgencyShortName.Size = new System.Drawing.Size(156, 22);
			this.utxtAgencyShortName.TabIndex = 12;
			this.utxtAgencyShortName.Validated += new System.EventHandler(this.utxtAgencyShortName_Validated);
			// 
			// ultraLabel4
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.Name = "Trebuchet MS";
			appearance1.FontData.SizeInPoints = 8.25F;
			this.ultraLabel4.Appearance = appearance1;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel4.Location = new System.Drawing.Point(12, 46);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(72, 15);
			this.ultraLabel4.TabIndex = 5;
			this.ultraLabel4.Text = "Agenc&y Code";
			this.ultraLabel4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ultraGroupBox1
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(126)), ((System.Byte)(126)), ((System.Byte)(126)));
			this.ultraGroupBox1.Appearance = appearance2;
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Group2;
			this.ultraGroupBox1.Controls.Add(this.ucboInsurer);
			this.ultraGroupBox1.Controls.Add(this.uAgenAddrBox);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
			this.ultraGroupBox1.Controls.Add(this.utxtLiceNumb);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
			this.ultraGroupBox1.Controls.Add(this.ucboBranch);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
			this.ultraGroupBox1.Controls.Add(this.udtAgenSinc);
			this.ultraGroupBox1.Controls.Add(this.ugbLoginDetails);
			this.ultraGroupBox1.Controls.Add(this.uchkIsDefault);
			this.ultraGroupBox1.Controls.Add(this.udteRenewalDate);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
			this.ultraGroupBox1.Controls.Add(this.utxtAgencyName);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.utxtInitial);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.utxtAgencyCode);
			this.ultraGroupBox1.Controls.Add(this.utxtAgencyShortName);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 10);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(610, 396);
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// ucboInsurer
			// 
			this.ucboInsurer.AllowNull = Infragistics.Win.DefaultableBoolean.True;
			this.ucboInsurer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ucboInsurer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ucboInsurer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ucboInsurer.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.ucboInsurer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ucboInsurer.LimitToList = true;
			this.ucboInsurer.Location = new System.Drawing.Point(101, 14);
			this.ucboInsurer.Name = "ucboInsurer";
			this.ucboInsurer.NullText = "(None)";
			this.ucboInsurer.Size = new System.Drawing.Size(220, 23);
			this.ucboInsurer.TabIndex = 1;
			this.ucboInsurer.ValueChangedEx += new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx.ValueChangedExHandler(this.ucboInsurer_ValueChangedEx);
			this.ucboInsurer.Validated += new System.EventHandler(this.ucboInsurer_Validated);
			// 
			// uAgenAddrBox
			// 
			this.uAgenAddrBox.AddressBoxText = "";
			this.uAgenAddrBox.BackColor = System.Drawing.SystemColors.Control;
			this.uAgenAddrBox.ControlDisplayStyle = Bralerio.Windows.Forms.ControlDisplayStyle.Normal;
			this.uAgenAddrBox.CountrySource = null;
			this.uAgenAddrBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.uAgenAddrBox.Location = new System.Drawing.Point(12, 156);
			this.uAgenAddrBox.LocationSource = null;
			this.uAgenAddrBox.MaxLengthPIN = ((System.Int16)(10));
			this.uAgenAddrBox.MaxLengthStateOthers = ((System.Int16)(25));
			this.uAgenAddrBox.Name = "uAgenAddrBox";
			this.uAgenAddrBox.ShowLocation = true;
			this.uAgenAddrBox.Size = new System.Drawing.Size(586, 154);
			this.uAgenAddrBox.StateSource = null;
			this.uAgenAddrBox.TabIndex = 19;
			// 
			// ultraLabel12
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Trebuchet MS";
			appearance3.FontData.SizeInPoints = 8.25F;
			this.ultraLabel12.Appearance = appearance3;
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel12.Location = new System.Drawing.Point(12, 127);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(67, 15);
			this.ultraLabel12.TabIndex = 17;
			this.ultraLabel12.Text = "Licence &No.";
			this.ultraLabel12.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// utxtLiceNumb
			// 
			this.utxtLiceNumb.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.Normal;
			this.utxtLiceNumb.Location = new System.Drawing.Point(101, 123);
			this.utxtLiceNumb.MaxLength = 15;
			this.utxtLiceNumb.Name = "utxtLiceNumb";
			this.utxtLiceNumb.Size = new System.Drawing.Size(120, 22);
			this.utxtLiceNumb.TabIndex = 18;
			// 
			// ultraLabel11
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.FontData.BoldAsString = "True";
			appearance4.FontData.Name = "Trebuchet MS";
			appearance4.FontData.SizeInPoints = 8.25F;
			this.ultraLabel11.Appearance = appearance4;
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel11.Location = new System.Drawing.Point(338, 46);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(41, 15);
			this.ultraLabel11.TabIndex = 7;
			this.ultraLabel11.Text = "&Branch";
			this.ultraLabel11.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ucboBranch
			// 
			this.ucboBranch.AllowNull = Infragistics.Win.DefaultableBoolean.True;
			this.ucboBranch.AlwaysInEditMode = true;
			this.ucboBranch.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ucboBranch.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.ucboBranch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ucboBranch.LimitToList = true;
			this.ucboBranch.Location = new System.Drawing.Point(434, 42);
			this.ucboBranch.Name = "ucboBranch";
			this.ucboBranch.NullText = "(None)";
			this.ucboBranch.Size = new System.Drawing.Size(156, 23);
			this.ucboBranch.TabIndex = 8;
			// 
			// ultraLabel10
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.FontData.BoldAsString = "True";
			appearance5.FontData.Name = "Trebuchet MS";
			appearance5.FontData.SizeInPoints = 8.25F;
			this.ultraLabel10.Appearance = appearance5;
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel10.Location = new System.Drawing.Point(12, 100);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(66, 15);
			this.ultraLabel10.TabIndex = 13;
			this.ultraLabel10.Text = "Ag&ent Since";
			this.ultraLabel10.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// udtAgenSinc
			// 
			this.udtAgenSinc.DateTime = new System.DateTime(2008, 4, 1, 0, 0, 0, 0);
			this.udtAgenSinc.Location = new System.Drawing.Point(101, 96);
			this.udtAgenSinc.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
			this.udtAgenSinc.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.udtAgenSinc.Name = "udtAgenSinc";
			this.udtAgenSinc.Size = new System.Drawing.Size(90, 22);
			this.udtAgenSinc.TabIndex = 14;
			this.udtAgenSinc.Value = new System.DateTime(2008, 4, 1, 0, 0, 0, 0);
			// 
			// ugbLoginDetails
			// 
			this.ugbLoginDetails.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
			this.ugbLoginDetails.Controls.Add(this.utxtPassword);
			this.ugbLoginDetails.Controls.Add(this.ultraLabel8);
			this.ugbLoginDetails.Controls.Add(this.utxtLoginName);
			this.ugbLoginDetails.Controls.Add(this.ultraLabel7);
			this.ugbLoginDetails.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			appearance6.FontData.BoldAsString = "True";
			this.ugbLoginDetails.HeaderAppearance = appearance6;
			this.ugbLoginDetails.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugbLoginDetails.Location = new System.Drawing.Point(12, 316);
			this.ugbLoginDetails.Name = "ugbLoginDetails";
			this.ugbLoginDetails.Size = new System.Drawing.Size(586, 66);
			this.ugbLoginDetails.TabIndex = 20;
			this.ugbLoginDetails.Text = "Agent\'s Login Details";
			this.ugbLoginDetails.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// utxtPassword
			// 
			this.utxtPassword.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.Normal;
			this.utxtPassword.Location = new System.Drawing.Point(376, 31);
			this.utxtPassword.MaxLength = 25;
			this.utxtPassword.Name = "utxtPassword";
			this.utxtPassword.PasswordChar = '*';
			this.utxtPassword.Size = new System.Drawing.Size(200, 22);
			this.utxtPassword.TabIndex = 24;
			// 
			// ultraLabel8
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.FontData.BoldAsString = "True";
			appearance7.FontData.Name = "Trebuchet MS";
			appearance7.FontData.SizeInPoints = 8.25F;
			this.ultraLabel8.Appearance = appearance7;
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel8.Location = new System.Drawing.Point(304, 35);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(53, 15);
			this.ultraLabel8.TabIndex = 23;
			this.ultraLabel8.Text = "Pass&word";
			this.ultraLabel8.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// utxtLoginName
			// 
			this.utxtLoginName.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.Normal;
			this.utxtLoginName.Location = new System.Drawing.Point(90, 31);
			this.utxtLoginName.MaxLength = 25;
			this.utxtLoginName.Name = "utxtLoginName";
			this.utxtLoginName.Size = new System.Drawing.Size(200, 22);
			this.utxtLoginName.TabIndex = 22;
			// 
			// ultraLabel7
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.FontData.BoldAsString = "True";
			appearance8.FontData.Name = "Trebuchet MS";
			appearance8.FontData.SizeInPoints = 8.25F;
			this.ultraLabel7.Appearance = appearance8;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel7.Location = new System.Drawing.Point(13, 35);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(66, 15);
			this.ultraLabel7.TabIndex = 21;
			this.ultraLabel7.Text = "Login Na&me";
			this.ultraLabel7.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// uchkIsDefault
			// 
			this.uchkIsDefault.Location = new System.Drawing.Point(484, 13);
			this.uchkIsDefault.Name = "uchkIsDefault";
			this.uchkIsDefault.Size = new System.Drawing.Size(72, 24);
			this.uchkIsDefault.TabIndex = 4;
			this.uchkIsDefault.Text = "Is Default";
			this.uchkIsDefault.CheckedChanged += new System.EventHandler(this.uchkIsDefault_CheckedChanged);
			// 
			// udteRenewalDate
			// 
			this.udteRenewalDate.DateTime = new System.DateTime(2008, 4, 1, 0, 0, 0, 0);
			this.udteRenewalDate.Location = new System.Drawing.Point(434, 96);
			this.udteRenewalDate.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
			this.udteRenewalDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.udteRenewalDate.Name = "udteRenewalDate";
			this.udteRenewalDate.Size = new System.Drawing.Size(90, 22);
			this.udteRenewalDate.TabIndex = 16;
			this.udteRenewalDate.Value = new System.DateTime(2008, 4, 1, 0, 0, 0, 0);
			this.udteRenewalDate.Validated += new System.EventHandler(this.udteRenewalDate_Validated);
			this.udteRenewalDate.ValueChanged += new System.EventHandler(this.udteRenewalDate_ValueChanged);
			// 
			// ultraLabel6
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.FontData.BoldAsString = "True";
			appearance9.FontData.Name = "Trebuchet MS";
			appearance9.FontData.SizeInPoints = 8.25F;
			this.ultraLabel6.Appearance = appearance9;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel6.ImageSize = new System.Drawing.Size(8, 10);
			this.ultraLabel6.Location = new System.Drawing.Point(12, 18);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(42, 15);
			this.ultraLabel6.TabIndex = 0;
			this.ultraLabel6.Text = "&Insurer";
			this.ultraLabel6.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ultraLabel5
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.FontData.BoldAsString = "True";
			appearance10.FontData.Name = "Trebuchet MS";
			appearance10.FontData.SizeInPoints = 8.25F;
			this.ultraLabel5.Appearance = appearance10;
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel5.Location = new System.Drawing.Point(338, 100);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(77, 15);
			this.ultraLabel5.TabIndex = 15;
			this.ultraLabel5.Text = "&Renewal Date";
			this.ultraLabel5.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// utxtAgencyName
			// 
			this.utxtAgencyName.Location = new System.Drawing.Point(101, 69);
			this.utxtAgencyName.MaxLength = 25;
			this.utxtAgencyName.Name = "utxtAgencyName";
			this.utxtAgencyName.Size = new System.Drawing.Size(220, 22);
			this.utxtAgencyName.TabIndex = 10;
			this.utxtAgencyName.Validated += new System.EventHandler(this.utxtAgencyName_Validated);
			this.utxtAgencyName.Leave += new System.EventHandler(this.utxtAgencyName_Leave);
			// 
			// ultraLabel3
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			appearance11.FontData.BoldAsString = "True";
			appearance11.FontData.Name = "Trebuchet MS";
			appearance11.FontData.SizeInPoints = 8.25F;
			this.ultraLabel3.Appearance = appearance11;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(12, 73);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(57, 15);
			this.ultraLabel3.TabIndex = 9;
			this.ultraLabel3.Text = "&Full Name";
			this.ultraLabel3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// utxtInitial
			// 
			this.utxtInitial.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.Normal;
			this.utxtInitial.Location = new System.Drawing.Point(434, 14);
			this.utxtInitial.MaxLength = 3;
			this.utxtInitial.Name = "utxtInitial";
			this.utxtInitial.Size = new System.Drawing.Size(35, 22);
			this.utxtInitial.TabIndex = 3;
			this.utxtInitial.Validated += new System.EventHandler(this.utxtInitial_Validated);
			// 
			// ultraLabel1
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			appearance12.FontData.BoldAsString = "True";
			appearance12.FontData.Name = "Trebuchet MS";
			appearance12.FontData.SizeInPoints = 8.25F;
			this.ultraLabel1.Appearance = appearance12;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(338, 18);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(76, 15);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "A&gency Initial";
			this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// utxtAgencyCode
			// 
			this.utxtAgencyCode.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.Normal;
			this.utxtAgencyCode.Location = new System.Drawing.Point(101, 42);
			this.utxtAgencyCode.MaxLength = 10;
			this.utxtAgencyCode.Name = "utxtAgencyCode";
			this.utxtAgencyCode.Size = new System.Drawing.Size(120, 22);
			this.utxtAgencyCode.TabIndex = 6;
			this.utxtAgencyCode.Validated += new System.EventHandler(this.utxtAgencyCode_Validated);
			// 
			// ultraLabel2
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			appearance13.FontData.BoldAsString = "True";
			appearance13.FontData.Name = "Trebuchet MS";
			appearance13.FontData.SizeInPoints = 8.25F;
			this.ultraLabel2.Appearance = appearance13;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(338, 73);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(66, 15);
			this.ultraLabel2.TabIndex = 11;
			this.ultraLabel2.Text = "S&hort Name";
			this.ultraLabel2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// Agency
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(642, 432);
			this.Controls.Add(this.ultraGroupBox1);
			this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.Location = new System.Drawing.Point(8, 8);
			this.Name = "Agency";
			this.Text = "Agency Master";
			this.UsePaging = true;
			this.Load += new System.EventHandler(this.Agency_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAgencyShortName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLiceNumb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboBranch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udtAgenSinc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbLoginDetails)).EndInit();
			this.ugbLoginDetails.ResumeLayout(false);
			this.ugbLoginDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLoginName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udteRenewalDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAgencyName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtInitial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAgencyCode)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Agency form load event
		/// <summary>
		/// SetCombo runs first so the combos and address box have their lists before SetMenu
		/// applies the menu flags and before any row values are set into them.
		/// </summary>
		private void Agency_Load(object sender, System.EventArgs e)
		{
			SetCombo();
			SetMenu();
		}
		#endregion

		#region SetMenu method
		/// <summary>
		/// Turns each string into a bool flag on the base form; for example Edit = "1" and Edit =
		/// "" both give EnableEdit true, while only "0" gives false.
		/// </summary>
		private void SetMenu()
		{
			if(enableAdd == "0") this.EnableAdd = false; else this.EnableAdd= true;
			if(enableEdit == "0") this.EnableEdit = false; else this.EnableEdit = true;
			if(enableDelete == "0") this.EnableDelete = false; else this.EnableDelete= true;
		}
		#endregion

		#region SetCombo method      
		/// <summary>
		/// Gets the MI lookup bridge and the general lookup bridge from base.DataLibrary, then
		/// binds each list. An application exception passes through unchanged, and any other
		/// exception is wrapped with its message.
		/// </summary>
		private void SetCombo()
		{			
			try
			{          
				DataTable countryData	= null;
				DataTable stateData		= null;
				DataTable locationData	= null;

				ListSource countryLSource = null;
				ListSource stateLSource = null;
				ListSource locationLSource = null;
						
				Bralerio.AppServices.BridgeFactory.VMGold.MI.LookUpBridgeFactory MILookupBridgeFactory = 
					new Bralerio.AppServices.BridgeFactory.VMGold.MI.LookUpBridgeFactory();
				iMILookUpBridge = MILookupBridgeFactory.GetLookUpBridge (base.DataLibrary);	
				Bralerio.AppServices.BridgeFactory.VMGold.LookUpBridgeFactory lookupBridgeFactory = new Bralerio.AppServices.BridgeFactory.VMGold.LookUpBridgeFactory(base.DataLibrary);
				iLookUpBridge = lookupBridgeFactory.GetLookUpBridge();
                                
				// Insurer rows are shown by LookUpDescription and stored by LookUpID; the columns
				// hidden below must be present in this result.
				DataTable insurerData = iMILookUpBridge.LookUpData(MILookUpType.InsurerName);
				ucboInsurer.DataSource = insurerData;
				ucboInsurer.DisplayMember = "LookUpDescription";
				ucboInsurer.ValueMember = "LookUpID";

				ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;																							
				ucboInsurer.DisplayLayout.Bands[0].Columns["Select"].Hidden = true;																							
				ucboInsurer.DisplayLayout.Bands[0].Columns["InsuShorName"].Hidden = true;							          
				ucboInsurer.DisplayLayout.Bands[0].Columns["WebSite"].Hidden = true;
				// The description column is made 25 narrower than the combo so it fits the
				// dropdown, for example 220 - 25 = 195.
				ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width = ucboInsurer.Width - 25;
				ucboInsurer.DisplayLayout.Bands[0].ColHeadersVisible = false;
				// Preselects the first insurer only when the list has rows; with no rows the combo
				// stays empty and shows its "(None)" null text.
				if(insurerData.Rows != null && insurerData.Rows.Count > 0)
					ucboInsurer.Value = insurerData.Rows[0]["LookUpID"];
				
				// Kept in branchData; rows are shown by BranName and stored by BranID, which
				// RefreshData and PopulateCurrentData move to and from the BranID column.
				branchData = iLookUpBridge.LookUpData(LookUpType.BranchMaster);
				ucboBranch.DataSource = branchData;
				ucboBranch.DisplayMember = "BranName";
				ucboBranch.ValueMember = "BranID";
				ucboBranch.DisplayLayout.Bands[0].Columns["BranID"].Hidden = true;
				ucboBranch.DisplayLayout.Bands[0].ColHeadersVisible = false;
				// Here the column is 20 wider than the combo, for example 156 + 20 = 176, so long
				// branch names are not clipped.
				ucboBranch.DisplayLayout.Bands[0].Columns["BranName"].Width = ucboBranch.Width + 20;
				
				countryData = iLookUpBridge.LookUpData(LookUpType.Country);
				stateData = iLookUpBridge.LookUpData(LookUpType.State);
				locationData = iLookUpBridge.LookUpData(LookUpType.Location);

				// Country and state lists use the same description and ID column pair as the
				// insurer combo's display and value members.
				countryLSource = new ListSource("LookUpDescription", "LookUpID", countryData);
				this.uAgenAddrBox.CountrySource = countryLSource;

				stateLSource = new ListSource("LookUpDescription", "LookUpID", stateData);
				this.uAgenAddrBox.StateSource = stateLSource;

				// The location list works with sub-area IDs, the same values RefreshData and
				// PopulateCurrentData move through the SubAreaID column.
				locationLSource = new ListSource("SubAreaName", "SubAreaID", locationData);
				this.uAgenAddrBox.LocationSource = locationLSource;
			}
			catch(Bralerio.AppServices.Exception.Exception axe)
			{
				throw axe;
			}
			catch(System.Exception sye)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.DEMaster.ULIPFundMaster.SetCombo() " + sye.Message, sye);
			}
		}
		#endregion	

		#region SetMode method Overridden from BaseDataEntryForm
		/// <summary>
		/// Lets the base form switch modes, clears every error mark, then enables the field group
		/// for Add and Edit and disables it for ReadOnly; any other mode leaves the group as it
		/// was. Add and Edit both end with focus on the insurer combo.
		/// </summary>
		public override void SetMode(Mode newMode)
		{
			try
			{
				base.SetMode(newMode);								
				ResetErrors();
				switch(newMode)
				{
					case Mode.Add :
						ultraGroupBox1.Enabled = true;													
						ultraLabel6.Focus();
						ucboInsurer.Focus();
						break;

					case Mode.Edit :
						ultraGroupBox1.Enabled = true;													
						ultraLabel6.Focus();
						ucboInsurer.Focus();
						break;

					case Mode.ReadOnly :
						ultraGroupBox1.Enabled = false;
						break;
				}
				// Cleared after the switch, so any modified flag raised while base.SetMode ran is
				// dropped and the new mode starts unmodified.
				base.IsDataModified = false;					
			}
			catch(Bralerio.AppServices.Exception.Exception ioe)
			{
				throw ioe;
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.Agency.SetMode()" + se.Message, se);
			}
		}       
		#endregion

		#region RefreshData method overridden from base class 
		/// <summary>
		/// Loads base.CurrentDataRow into the controls after the base refresh. An application
		/// exception passes through unchanged, and any SystemException is wrapped.
		/// </summary>
		public override void RefreshData()
		{
			try
			{				
				base.RefreshData();
				currentMode = base.Mode;				
				// A DBNull IsDefault shows as unchecked; any other value is converted to bool.
				if(base.CurrentDataRow["IsDefault"] == System.DBNull.Value)
					uchkIsDefault.CheckedValue = false;
				else
					uchkIsDefault.CheckedValue = Convert.ToBoolean(base.CurrentDataRow["IsDefault"]);
				ucboInsurer.Value = base.CurrentDataRow["InsuID"];
				utxtInitial.Text = Convert.ToString(base.CurrentDataRow["AgenInit"]);
				utxtAgencyCode.Text = Convert.ToString(base.CurrentDataRow["AgenCode"]);
				utxtAgencyName.Text = Convert.ToString(base.CurrentDataRow["AgenName"]);
				utxtAgencyShortName.Text = Convert.ToString(base.CurrentDataRow["AgenShorName"]);
				udteRenewalDate.Value = base.CurrentDataRow["LiceReneDate"]; 
				ucboBranch.Value = Convert.ToString(base.CurrentDataRow["BranID"]);
				utxtAgencyName.Text = Convert.ToString(base.CurrentDataRow["AgenName"]);
				utxtAgencyShortName.Text = Convert.ToString(base.CurrentDataRow["AgenShorName"]);
				utxtLiceNumb.Text = Convert.ToString(base.CurrentDataRow["LiceNumb"]);
				udteRenewalDate.Value = base.CurrentDataRow["LiceReneDate"]; 
				udtAgenSinc.Value = base.CurrentDataRow["AgenSinc"]; 				
				utxtLoginName.Text  = Convert.ToString(base.CurrentDataRow["LogiName"]);
				utxtPassword.Text = Convert.ToString(base.CurrentDataRow["Pwd"]);				

				Address address = new Address();					
				address.Line1 = Convert.ToString(base.CurrentDataRow["Addr1"]);
				address.Line2 = Convert.ToString(base.CurrentDataRow["Addr2"]);
				address.Line3 = Convert.ToString(base.CurrentDataRow["Addr3"]);
				address.Line4 = Convert.ToString(base.CurrentDataRow["Addr4"]);
				// In Add mode city, country and state come from the user's common preferences; for
				// example a new row shows DefaultCity even though the row's City is empty. Other
				// modes read City, StatID and CounID from the row.
				if(currentMode == Mode.Add)
				{
					address.City = Convert.ToString(base.ApplicationUser.Preferences.CommonPreferences.Item("DefaultCity"));
					address.CountryID = Convert.ToInt32(base.ApplicationUser.Preferences.CommonPreferences.Item("DefaultCountry"));
					address.StateID = Convert.ToInt32(base.ApplicationUser.Preferences.CommonPreferences.Item("DefaultState"));
				}
				else
				{
					address.City = Convert.ToString(base.CurrentDataRow["City"]);
					address.StateID = Convert.ToInt16(DBLibrary.IsNull(base.CurrentDataRow["StatID"], typeof(Int16)));
					address.CountryID = Convert.ToInt16(DBLibrary.IsNull(base.CurrentDataRow["CounID"], typeof(Int16)));
				}
				// State text, location and PIN always come from the row, whatever the mode.
				address.StateOther = Convert.ToString(base.CurrentDataRow["StatDesc"]);
				address.LocationID = Convert.ToInt16(DBLibrary.IsNull(base.CurrentDataRow["SubAreaID"], typeof(Int16)));
				address.PIN = Convert.ToString(base.CurrentDataRow["PinCode"]);
				// The whole address is pushed to the address box in one call, after every part has
				// been set.
				uAgenAddrBox.SetAddress(address);				
			}
			catch(Bralerio.AppServices.Exception.Exception dmde)
			{
				throw dmde;
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.RefreshData()" + se.Message, se);
			}
		}     
		#endregion

		#region ClearData method overridden from Base Class
		/// <summary>
		/// Blanks every control after the base clear and sets an empty address with state, country
		/// and location IDs of 0.
		/// </summary>
		public override void ClearData()
		{
			try
			{
				base.ClearData();
				ucboInsurer.Value = "";
				utxtInitial.Text = "";
				utxtAgencyCode.Text = "";
				utxtAgencyName.Text = "";
				utxtAgencyShortName.Text = "";
				// Date editors are set to null, so SaveData reports both dates as missing until
				// the user enters them.
				udteRenewalDate.Value = null;
				ucboBranch.Value = "";
				utxtAgencyName.Text = "";
				utxtLiceNumb.Text = "";
				udtAgenSinc.Value = null;				
				utxtLoginName.Text  = "";
				utxtPassword.Text = "";		

				Address address = new Address();					
				address.Line1 = "";
				address.Line2 = "";
				address.Line3 = "";
				address.Line4 = "";
				address.City = "";
				address.StateOther = "";							
				address.StateID = 0;
				address.CountryID = 0;
				address.LocationID = 0;
				address.PIN = "";
				uAgenAddrBox.SetAddress(address);				
			}
			catch(Bralerio.AppServices.Exception.Exception dmde)
			{
				throw dmde;
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.ClearData()" + se.Message, se);
			}
		}	
		#endregion
	
		#region SetPrimaryKeyTable method overridden from base class
		/// <summary>
		/// Creates the Agency bridge first, so it exists for the key-data load and for every later
		/// row, save and delete call. It then fills base.PrimaryKeyTable sorted by base.SortColumn.
		/// </summary>
		public override void SetPrimaryKeyTable()
		{            
			try
			{
				ideMasterBridgeExtended = MIDEMasterBridgeFactory.GetDEMasterBridgeExtended(base.DataLibrary, MIDEMaster.Agency);
				base.SetPrimaryKeyTable();
				base.PrimaryKeyTable = ideMasterBridgeExtended.GetMasterKeyData(base.SortColumn);                
			}
			catch(Bralerio.AppServices.Exception.Exception dmde)
			{
				throw dmde;
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.SetPrimaryKeyTable()" + se.Message, se);
			}
		}
		#endregion

		#region SetCurrentDataRow method overridden from bass class
		/// <summary>
		/// When isStructureOnly is true the row comes from GetMasterRow() with no key, giving an
		/// empty row to fill for a new agency; when it is false the row for base.PrimaryKeyValue is
		/// loaded.
		/// </summary>
		public override void SetCurrentDataRow(bool isStructureOnly)
		{
			try
			{
				base.SetCurrentDataRow (isStructureOnly );
				base.CurrentDataRow = isStructureOnly ? ideMasterBridgeExtended.GetMasterRow()
					: ideMasterBridgeExtended.GetMasterRow( base.PrimaryKeyValue ); 
			}
			catch(Bralerio.AppServices.Exception.Exception dmde)
			{
				throw dmde;
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.SetCurrentDataRow()" + se.Message, se);
			}
		}
		#endregion

		#region SaveData method overridden from base class
		/// <summary>
		/// Error marks are cleared before validation. Each failed check adds a Critical IsEntered
		/// error named after its control, and the errors are then thrown together as one
		/// application exception. The first catch turns those errors back into marks on the form.
		/// </summary>
		public override void SaveData()
		{
			ResetErrors();
			try
			{
				ErrorCollection errors = new ErrorCollection();		
				
				if(ucboInsurer.Value == null)
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"ucboInsurer", "Select valid Insurer."));				
				if(utxtInitial.Text.Trim() == "")
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"utxtInitial", "Please enter valid Initial."));
				else
				{
					// Only checked when the initials are not blank; for example "*AB" is rejected
					// and "A*B" is accepted.
					if(utxtInitial.Text.StartsWith("*"))
					{
						errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0, "utxtInitial", "Agent Initials begining with '*' are not allowed !\nPlease enter some other Agent Initials."));
					}
				}

				if(utxtAgencyCode.Text.Trim() == "")
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"utxtAgencyCode", "Please enter Agency Code."));				

				if(utxtAgencyShortName.Text.Trim() == "")
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"utxtAgencyShortName", "Please enter Agency Short Name."));
				
				if(utxtAgencyName.Text.Trim() == "")
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"utxtAgencyName", "Please enter Agency Name."));

				if(ucboBranch.Value == null)
				{					
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"ucboBranch", "Please select Branch."));
				}
				// Compared only when both dates are present; equal dates also fail. The error
				// source "RenewalDate" is marked on udteRenewalDate, just like a missing renewal
				// date.
				if(udtAgenSinc.Value != null && udteRenewalDate.Value != null)
				{
					if(Convert.ToDateTime(udteRenewalDate.Value) <= Convert.ToDateTime(udtAgenSinc.Value))
						errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"RenewalDate", 
							"Agency Renewal Date should be greater than Agent Since Date."));
				}
				if(udtAgenSinc.Value == null)
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"udtAgenSinc", "Please enter a valid Agent Since Date."));							
				if(udteRenewalDate.Value == null)
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"udteRenewalDate", "Please enter a valid Agency Renewal Date."));																				

				if(utxtLiceNumb.Text.Trim() == "")
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"utxtLiceNumb", "Please enter Licence No."));

				// A login name is required only when a password is entered; a login name without a
				// password passes.
				if(utxtPassword.Text.Trim() != "" && utxtLoginName.Text.Trim() == "")
					errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0,"utxtLoginName", "Please enter a valid Login Name."));

				// Any error stops the save before PopulateCurrentData, so CurrentDataRow keeps its
				// earlier values.
				if(errors.Filter(ErrorTypes.IsEntered).Count >= 1)
					throw new Bralerio.AppServices.Exception.Exception(errors);

				PopulateCurrentData();
				// base.SaveData runs only when the bridge reports success; a false result ends the
				// save with no message.
				if(ideMasterBridgeExtended.SaveMaster(base.CurrentDataRow))
					base.SaveData();
			}
			catch(Bralerio.AppServices.Exception.Exception axe)
			{
				// Each error is marked on its control, and only the first error in collection
				// order gets focus. That order is the order of the checks above; for example, a
				// blank initial and a blank licence number focus utxtInitial. errorCount also
				// counts sources with no matching case.
				if(axe.Errors.Filter(ErrorTypes.IsEntered).Count > 0)  
				{
					int errorCount = 0;
					foreach(Error e in axe.Errors.Filter(ErrorTypes.IsEntered))
					{						
						switch(e.ErrorSource.Trim())
						{														
							case "ucboInsurer":	
								errorProvider.SetError(ucboInsurer, e.ErrorMessage);
								if(errorCount == 0)
								{
									ucboInsurer.Focus();
								}
								break;
							case "utxtInitial":	
								errorProvider.SetError(utxtInitial, e.ErrorMessage);
								if(errorCount == 0)
								{
									utxtInitial.Focus();
								}
								break;

							case "utxtAgencyCode":
								errorProvider.SetError(utxtAgencyCode, e.ErrorMessage);
								if(errorCount == 0)
								{									
									utxtAgencyCode.Focus();
								}
								break;
							case "utxtAgencyName":						
								errorProvider.SetError(utxtAgencyName, e.ErrorMessage);
								if(errorCount == 0)
								{																																	
									utxtAgencyName.Focus();
								}
								break;

							case "utxtAgencyShortName":						
								errorProvider.SetError(utxtAgencyShortName, e.ErrorMessage);
								if(errorCount == 0)
								{																																	
									utxtAgencyShortName.Focus();
								}
								break;
							
							case "ucboBranch":
								errorProvider.SetError(ucboBranch, e.ErrorMessage);
								if(errorCount == 0)
								{
									ucboBranch.Focus();
								}
								break;						
                            
							case "utxtLiceNumb":						
								errorProvider.SetError(utxtLiceNumb, e.ErrorMessage);
								if(errorCount == 0)
								{																																	
									utxtLiceNumb.Focus();
								}
								break;

							case "udtAgenSinc":						
								errorProvider.SetError(udtAgenSinc, e.ErrorMessage);
								if(errorCount == 0)
								{																																	
									udtAgenSinc.Focus();
								}
								break;

							case "udteRenewalDate":						
								errorProvider.SetError(udteRenewalDate, e.ErrorMessage);
								if(errorCount == 0)
								{																																	
									udteRenewalDate.Focus();
								}
								break;

							case "utxtLoginName":						
								errorProvider.SetError(utxtLoginName, e.ErrorMessage);
								if(errorCount == 0)
								{																																	
									utxtLoginName.Focus();
								}
								break;
							case "RenewalDate":						
								errorProvider.SetError(udteRenewalDate, e.ErrorMessage);
								if(errorCount == 0)
								{																																	
									udteRenewalDate.Focus();
								}
								break;
							
						}
						errorCount++;
					 }
				 }
				else
				{
					// Errors of other kinds are rethrown unchanged; a throw inside a catch clause
					// is not caught by the next catch of the same try, so they are not wrapped
					// again.
					throw axe;
				}
			}
			catch(System.Exception exp)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.DEMaster.Agency.SaveData() " + exp.Message, exp);
			}
		}
		#endregion

		#region DeleteData method overridden from base class
		/// <summary>
		/// Asks for confirmation with No as the default button, so pressing Enter cancels; No
		/// returns without deleting. The key is converted to Int32 for the bridge, and
		/// base.DeleteData runs only after the bridge delete returns.
		/// </summary>
		public override void DeleteData(object primaryKeyValue)
		{
			try
			{
                if (DialogResult.No == InfragisticsExtended.UltraMessageBox.Show("Are you sure you want to delete " + utxtAgencyName.Text + " Agency ?", applicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
				{
					return;
				}
				
				ideMasterBridgeExtended.DeleteMaster(Convert.ToInt32(primaryKeyValue));
				base.DeleteData(primaryKeyValue);
			}
			catch(Bralerio.AppServices.Exception.Exception axe)
			{
				if(axe.Errors.Filter(ErrorTypes.IsEntered).Count > 0)  
				{
					foreach(Error e in axe.Errors.Filter(ErrorTypes.IsEntered))
					{						
						// An IsEntered error with source "Agency" becomes the message that the
						// agency still has policies. The first error with any other source
						// rethrows the exception and ends the loop, after any earlier messages
						// have been shown.
						if(e.ErrorSource.Trim() == "Agency")
							InfragisticsExtended.UltraMessageBox.Show(" Agency " + utxtAgencyShortName.Text + " has Policies.\n Delete Policies related to this Agency first.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						else
							throw axe;
					}
				}
				else
				{
					throw axe;
				}
			}
			catch(SystemException se)
			{
				// Only exceptions deriving from SystemException are wrapped here; anything else
				// propagates as thrown.
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.Agency.DeleteData()" + se.Message, se);
			}
		}	
		#endregion

		#region PopulateCurrentData method
		/// <summary>
		/// Copies control values into base.CurrentDataRow; SaveData calls it only after validation
		/// has passed.
		/// </summary>
		private void PopulateCurrentData()
		{
			try
			{
				Address address = uAgenAddrBox.GetAddress();
				// Both null and DBNull from the combo are stored as DBNull, and the same rule is
				// applied to the renewal date below.
				if(ucboInsurer.Value == null || ucboInsurer.Value == System.DBNull.Value)
				{
					base.CurrentDataRow["InsuID"] = System.DBNull.Value;
				}
				else
				{
					base.CurrentDataRow["InsuID"] = ucboInsurer.Value;
				}
				// Initials are stored from the editor's Value rather than its Text, unlike the
				// other text fields.
				base.CurrentDataRow["AgenInit"] = utxtInitial.Value;
				base.CurrentDataRow["AgenCode"] = utxtAgencyCode.Text;				
				base.CurrentDataRow["BranID"] = ucboBranch.Value;				
				base.CurrentDataRow["AgenName"] = utxtAgencyName.Text;
				base.CurrentDataRow["AgenShorName"] = utxtAgencyShortName.Text;
				base.CurrentDataRow["LiceNumb"] = utxtLiceNumb.Text;

				if(udteRenewalDate.Value == null || udteRenewalDate.Value == System.DBNull.Value)
				{
					base.CurrentDataRow["LiceReneDate"] = System.DBNull.Value;	
				}
				else
				{
					base.CurrentDataRow["LiceReneDate"] = udteRenewalDate.Value; 				
				}					
				base.CurrentDataRow["AgenSinc"] = udtAgenSinc.Value; 				
				base.CurrentDataRow["IsDefault"] = uchkIsDefault.Checked;
				base.CurrentDataRow["LogiName"] = utxtLoginName.Text;
				base.CurrentDataRow["Pwd"] = utxtPassword.Text;								
				// Address lines, city, state text and PIN are stored trimmed; state and country
				// IDs are stored as Int16.
				base.CurrentDataRow["Addr1"] = address.Line1.Trim();
				base.CurrentDataRow["Addr2"] = address.Line2.Trim();
				base.CurrentDataRow["Addr3"] = address.Line3.Trim();
				base.CurrentDataRow["Addr4"] = address.Line4.Trim();
				base.CurrentDataRow["City"] = address.City.Trim();
				base.CurrentDataRow["City"] = address.City.Trim();
				base.CurrentDataRow["StatID"] = Convert.ToInt16(address.StateID);
				base.CurrentDataRow["StatDesc"] = address.StateOther.Trim();
				base.CurrentDataRow["CounID"] = Convert.ToInt16(address.CountryID);
				base.CurrentDataRow["PinCode"] = address.PIN.Trim();
				base.CurrentDataRow["SubAreaID"] = address.LocationID;
				// Stamps the row with the current user's ID on each save.
				base.CurrentDataRow["ModiBy"] = base.ApplicationUser.UserID;													
			}
			catch(Bralerio.AppServices.Exception.Exception axe)
			{
				throw axe;
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.PopulateCurrentData()" + se.Message, se);
			}
		}
		#endregion

		#region ResetErrors method
		/// <summary>
		/// Setting an empty message removes each control's error icon. SetMode and SaveData call
		/// it; only these ten controls ever receive marks, so the password box and check box need
		/// no clearing.
		/// </summary>
		private void ResetErrors()
		{
			try
			{
				errorProvider.SetError(ucboInsurer, "");		
				errorProvider.SetError(utxtInitial, "");
				errorProvider.SetError(utxtAgencyCode, "");	
				errorProvider.SetError(utxtAgencyShortName, "");
				errorProvider.SetError(utxtAgencyName, "");					
				errorProvider.SetError(udteRenewalDate, "");			
				errorProvider.SetError(udtAgenSinc, "");	
				errorProvider.SetError(utxtLiceNumb, "");	
				errorProvider.SetError(ucboBranch, "");				
				errorProvider.SetError(utxtLoginName, "");				
			}
			catch(Bralerio.AppServices.Exception.Exception lmtde)
			{
				throw lmtde;
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.Agency.ResetErrors()" + se.Message, se);
			}
		}
		#endregion		

		#region Maintabpage Events
		/// <summary>
		/// When the short name is not blank this clears its mark, and it copies the short name into
		/// a blank full name; for example short "ABC" with no full name sets the full name to
		/// "ABC".
		/// </summary>
		private void utxtAgencyShortName_Validated(object sender, System.EventArgs e)
		{
			try
			{
				if(utxtAgencyShortName.Text.Trim() != "")
				{
					errorProvider.SetError(utxtAgencyShortName, "");

					if(utxtAgencyName.Text.Trim() == "")
					{
						utxtAgencyName.Text = utxtAgencyShortName.Text;			
					}
				}
			}
			catch(SystemException se)
			{
				throw new  Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.utxtAgencyShortName_Validated() " + se.Message, se);
			}
		}

		/// <summary>
		/// Marks the form modified only in Edit mode; checks changed in Add mode do not set the
		/// flag.
		/// </summary>
		private void uchkIsDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			if(base.Mode == Mode.Edit)
			{
				base.IsDataModified = true;
			}
		}

		/// <summary>
		/// Same Edit-only rule, applied to insurer changes.
		/// </summary>
		private void ucboInsurer_ValueChangedEx(object sender, System.EventArgs e)
		{
			if(base.Mode == Mode.Edit)
			{
				base.IsDataModified = true;
			}

		}

		/// <summary>
		/// Same Edit-only rule, applied to renewal date changes.
		/// </summary>
		private void udteRenewalDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(base.Mode == Mode.Edit)
			{
				base.IsDataModified = true;
			}
		}

		/// <summary>
		/// Clears the mark whenever the text is not empty; whitespace also counts as not empty here
		/// because it is not trimmed.
		/// </summary>
		private void utxtInitial_Validated(object sender, System.EventArgs e)
		{
			try
			{
				if(utxtInitial.Text != "")
					errorProvider.SetError(utxtInitial, "");
			}
			catch(SystemException se)
			{
				throw new  Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.utxtInitial_Validated() " + se.Message, se);
			}
		}

		/// <summary>
		/// Same rule as for the initials: any non-empty text clears the agency code mark.
		/// </summary>
		private void utxtAgencyCode_Validated(object sender, System.EventArgs e)
		{
			try
			{
				if(utxtAgencyCode.Text != "")
					errorProvider.SetError(utxtAgencyCode, "");
			}
			catch(SystemException se)
			{
				throw new  Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.utxtAgencyCode_Validated() " + se.Message, se);
			}
		}

		/// <summary>
		/// Uses trimmed text, so a name made only of spaces keeps its error mark.
		/// </summary>
		private void utxtAgencyName_Validated(object sender, System.EventArgs e)
		{
			try
			{
				if(utxtAgencyName.Text.Trim() != "")
				{
					errorProvider.SetError(utxtAgencyName, "");
				}
			}
			catch(SystemException se)
			{
				throw new  Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.utxtAgencyName_Validated() " + se.Message, se);
			}
		}

		/// <summary>
		/// Clears the renewal date mark once a date is present; it does not recheck the date order.
		/// </summary>
		private void udteRenewalDate_Validated(object sender, System.EventArgs e)
		{
			try
			{
				if(udteRenewalDate.Value != null)
				{
					errorProvider.SetError(udteRenewalDate, "");
				}				
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.udteRenewalDate_Validated() " + se.Message, se);
			}
		}

		/// <summary>
		/// Clears the insurer mark whenever the combo holds any value.
		/// </summary>
		private void ucboInsurer_Validated(object sender, System.EventArgs e)
		{
			try
			{
				if(ucboInsurer.Value != null)
				{
					errorProvider.SetError(ucboInsurer, "");
				}
			}
			catch(SystemException se)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Agency.ucboInsurer_Validated() " + se.Message, se);
			}
		}

		private void utxtAgencyName_Leave(object sender, System.EventArgs e)
		{
			if(utxtAgencyShortName.Text == "")     //Short Description should be populated based on Description, if it is empty
			{
				// The copy is cut to the short name's MaxLength of 15; for example a 20-character
				// full name gives its first 15 characters, and a 10-character name is copied
				// whole.
				if(utxtAgencyName.Text.Length > utxtAgencyShortName.MaxLength)
				{
					utxtAgencyShortName.Text = utxtAgencyName.Text.Substring(0, utxtAgencyShortName.MaxLength);
				}
				else
				{
					utxtAgencyShortName.Text = utxtAgencyName.Text;
				}
			}
		}

		#endregion		
	}
}
