/*
 * Data-entry form for a single commission bill record. It overrides the hooks of BaseDataEntryForm
 * and moves the record between a DataRow and the controls. SetPrimaryKeyTable creates the master
 * bridge and loads the key list. SetCurrentDataRow fetches either an empty row or the row for
 * PrimaryKeyValue. RefreshData copies the row's columns into the controls. SaveData validates,
 * copies the controls back with PopulateCurrentData and hands the row to the bridge. Every bridge
 * call goes through ideMasterBridgeExtended, which only SetPrimaryKeyTable assigns, so that
 * override has to run before any fetch, save or delete.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;

using Bralerio.AppServices.BridgeFactory.VMGold.MI;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.AppServices.Exception;

using Bralerio.Shared;
using Bralerio.Shared.VMGold.MI;
using Bralerio.Shared.VMGold;
using Bralerio.Windows.Forms.VMGold.BaseForm;

namespace Bralerio.Windows.Forms.VMGold.MI
{
	public class CommissionBill : BaseDataEntryForm
	{
		#region :: Varaibles, Properties & Initialization :: 
	
		/// <summary>
		/// Master bridge for commission bills, created in SetPrimaryKeyTable and used afterwards
		/// for fetching, saving and deleting rows.
		/// </summary>
		private IDEMasterBridgeExtended ideMasterBridgeExtended = null;
		/// <summary>
		/// Lookup bridge that SetAgency replaces with a fresh instance from the factory on every
		/// call.
		/// </summary>
		private Bralerio.AppServices.IBridge.VMGold.MI.ILookUpBridge	iMILookUpBridge = null;
		private Bralerio.AppServices.IBridge.VMGold.ILookUpBridge iLookUpBridge = null;

		private DataTable branchData = null ;
		/// <summary>
		/// Snapshot of the base form's Mode taken in RefreshData, used to decide whether the
		/// statement date comes from today or from the row.
		/// </summary>
		private Mode  currentMode ;

		private Infragistics.Win.Misc.UltraLabel ulblBillCode;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtBillCode;
		private Infragistics.Win.Misc.UltraLabel ulblRemarks;
		private Infragistics.Win.Misc.UltraLabel ulblTo;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtPayPeriodFrom;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboAgency;
		private Infragistics.Win.Misc.UltraLabel ulblPayPrd;
		private Infragistics.Win.Misc.UltraLabel ulblAgency;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtPayPeriodTo;
		private Infragistics.Win.Misc.UltraGroupBox ugpCommissionSummary;
		private Infragistics.Win.Misc.UltraLabel ulblMode;
		private Infragistics.Win.Misc.UltraLabel ulblBank;
		private Infragistics.Win.Misc.UltraLabel ulblNetAmount;
		private Infragistics.Win.Misc.UltraLabel ulblCommsnOnTopups;
		private Infragistics.Win.Misc.UltraLabel ulblRecoveries;
		private Infragistics.Win.Misc.UltraLabel ulblServiceTax;
		private Infragistics.Win.Misc.UltraLabel ulblTDS;
		private Infragistics.Win.Misc.UltraLabel ulblAdvances;
		private Infragistics.Win.Misc.UltraLabel ulbl1stYrCommsn;
		private Infragistics.Win.Misc.UltraLabel ulblRenewalCommsn;
		private Infragistics.Win.Misc.UltraLabel ulblBonusCommsn;
		private Infragistics.Win.Misc.UltraLabel ulblEarnings;
		private Infragistics.Win.Misc.UltraLabel ulblDeductions;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtBank;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uOptModeofPayment;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ulblChequeNo;
		private Infragistics.Win.Misc.UltraLabel ulblBillDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtBillDate;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNum1stYrCommsn;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumRenewalCommsn;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumBonusCommsn;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumRecoveries;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumServiceTax;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumAdvances;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumCommsnOnTopups;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumNetAmount;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumTDS;
		private System.Windows.Forms.Panel panel1;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtRemarks;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtChequeNo;

		/// <summary>
		/// Caption of the delete confirmation box shown by DeleteData.
		/// </summary>
		private string applicationName = "";
		private bool dwtSupport = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CommissionBill()
		{
			InitializeComponent();
		}
		#endregion

		#region :: Dispose & Windows Form Designer generated code ::

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Besides layout, this sets rules the logic depends on. The payment option set stores the
		/// chars 'C' (Cheque, index 0) and 'E' (ECS, index 1) as its values. Every amount editor
		/// accepts 0 to 999999999999 with two decimals and may be null. The statement and period
		/// dates are limited to ranges starting in 2000. It also wires the Load and option
		/// ValueChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            this.ulblBillCode = new Infragistics.Win.Misc.UltraLabel();
            this.utxtBillCode = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.ulblBillDate = new Infragistics.Win.Misc.UltraLabel();
            this.udtBillDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ulblRemarks = new Infragistics.Win.Misc.UltraLabel();
            this.utxtRemarks = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugpCommissionSummary = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtChequeNo = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uOptModeofPayment = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ulblDeductions = new Infragistics.Win.Misc.UltraLabel();
            this.ulblEarnings = new Infragistics.Win.Misc.UltraLabel();
            this.utxtBank = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.ulblMode = new Infragistics.Win.Misc.UltraLabel();
            this.ulblBank = new Infragistics.Win.Misc.UltraLabel();
            this.ulblNetAmount = new Infragistics.Win.Misc.UltraLabel();
            this.ulblChequeNo = new Infragistics.Win.Misc.UltraLabel();
            this.ulblCommsnOnTopups = new Infragistics.Win.Misc.UltraLabel();
            this.ulblRecoveries = new Infragistics.Win.Misc.UltraLabel();
            this.ulblServiceTax = new Infragistics.Win.Misc.UltraLabel();
            this.ulblTDS = new Infragistics.Win.Misc.UltraLabel();
            this.ulblAdvances = new Infragistics.Win.Misc.UltraLabel();
            this.ulbl1stYrCommsn = new Infragistics.Win.Misc.UltraLabel();
            this.ulblRenewalCommsn = new Infragistics.Win.Misc.UltraLabel();
            this.ulblBonusCommsn = new Infragistics.Win.Misc.UltraLabel();
            this.uNum1stYrCommsn = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumRenewalCommsn = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumCommsnOnTopups = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumBonusCommsn = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumRecoveries = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumServiceTax = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumTDS = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumAdvances = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uNumNetAmount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblTo = new Infragistics.Win.Misc.UltraLabel();
            this.udtPayPeriodFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucboAgency = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.ulblPayPrd = new Infragistics.Win.Misc.UltraLabel();
            this.ulblAgency = new Infragistics.Win.Misc.UltraLabel();
            this.udtPayPeriodTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtBillDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCommissionSummary)).BeginInit();
            this.ugpCommissionSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtChequeNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOptModeofPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNum1stYrCommsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumRenewalCommsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumCommsnOnTopups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumBonusCommsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumRecoveries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumServiceTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumTDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumAdvances)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumNetAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtPayPeriodFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboAgency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtPayPeriodTo)).BeginInit();
            this.SuspendLayout();
            // 
            // ulblBillCode
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.FontData.BoldAsString = "True";
            appearance20.FontData.Name = "Trebuchet MS";
            appearance20.FontData.SizeInPoints = 8.25F;
            this.ulblBillCode.Appearance = appearance20;
            this.ulblBillCode.AutoSize = true;
            this.ulblBillCode.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblBillCode.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblBillCode.Location = new System.Drawing.Point(14, 18);
            this.ulblBillCode.Name = "ulblBillCode";
            this.ulblBillCode.Size = new System.Drawing.Size(51, 15);
            this.ulblBillCode.TabIndex = 0;
            this.ulblBillCode.Text = "&Bill Code";
            this.ulblBillCode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // utxtBillCode
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance21.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.utxtBillCode.Appearance = appearance21;
            this.utxtBillCode.BackColor = System.Drawing.Color.White;
            this.utxtBillCode.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.Name;
            this.utxtBillCode.Location = new System.Drawing.Point(112, 15);
            this.utxtBillCode.MaxLength = 12;
            this.utxtBillCode.Name = "utxtBillCode";
            this.utxtBillCode.Size = new System.Drawing.Size(90, 22);
            this.utxtBillCode.TabIndex = 1;
            // 
            // ulblBillDate
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.FontData.BoldAsString = "True";
            appearance22.FontData.Name = "Trebuchet MS";
            appearance22.FontData.SizeInPoints = 8.25F;
            this.ulblBillDate.Appearance = appearance22;
            this.ulblBillDate.AutoSize = true;
            this.ulblBillDate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblBillDate.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblBillDate.Location = new System.Drawing.Point(340, 19);
            this.ulblBillDate.Name = "ulblBillDate";
            this.ulblBillDate.Size = new System.Drawing.Size(87, 15);
            this.ulblBillDate.TabIndex = 2;
            this.ulblBillDate.Text = "&Statement Date";
            this.ulblBillDate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // udtBillDate
            // 
            this.udtBillDate.FormatString = "dd/MM/yyyy";
            this.udtBillDate.Location = new System.Drawing.Point(433, 15);
            this.udtBillDate.MaxDate = new System.DateTime(2199, 12, 31, 0, 0, 0, 0);
            this.udtBillDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udtBillDate.Name = "udtBillDate";
            this.udtBillDate.NullText = "(None)";
            this.udtBillDate.Size = new System.Drawing.Size(90, 22);
            this.udtBillDate.TabIndex = 3;
            // 
            // ulblRemarks
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.FontData.BoldAsString = "True";
            appearance23.FontData.Name = "Trebuchet MS";
            appearance23.FontData.SizeInPoints = 8.25F;
            this.ulblRemarks.Appearance = appearance23;
            this.ulblRemarks.AutoSize = true;
            this.ulblRemarks.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblRemarks.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblRemarks.Location = new System.Drawing.Point(12, 398);
            this.ulblRemarks.Name = "ulblRemarks";
            this.ulblRemarks.Size = new System.Drawing.Size(49, 15);
            this.ulblRemarks.TabIndex = 38;
            this.ulblRemarks.Text = "Re&marks";
            this.ulblRemarks.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // utxtRemarks
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance24.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.utxtRemarks.Appearance = appearance24;
            this.utxtRemarks.BackColor = System.Drawing.Color.White;
            this.utxtRemarks.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.All;
            this.utxtRemarks.Location = new System.Drawing.Point(72, 394);
            this.utxtRemarks.MaxLength = 50;
            this.utxtRemarks.Name = "utxtRemarks";
            this.utxtRemarks.Size = new System.Drawing.Size(452, 22);
            this.utxtRemarks.TabIndex = 39;
            // 
            // ultraGroupBox1
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.ultraGroupBox1.Appearance = appearance25;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.ugpCommissionSummary);
            this.ultraGroupBox1.Controls.Add(this.ulblTo);
            this.ultraGroupBox1.Controls.Add(this.udtPayPeriodFrom);
            this.ultraGroupBox1.Controls.Add(this.ucboAgency);
            this.ultraGroupBox1.Controls.Add(this.ulblPayPrd);
            this.ultraGroupBox1.Controls.Add(this.ulblAgency);
            this.ultraGroupBox1.Controls.Add(this.udtPayPeriodTo);
            this.ultraGroupBox1.Controls.Add(this.ulblBillCode);
            this.ultraGroupBox1.Controls.Add(this.utxtBillCode);
            this.ultraGroupBox1.Controls.Add(this.ulblBillDate);
            this.ultraGroupBox1.Controls.Add(this.udtBillDate);
            this.ultraGroupBox1.Controls.Add(this.ulblRemarks);
            this.ultraGroupBox1.Controls.Add(this.utxtRemarks);
            this.ultraGroupBox1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 10);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(536, 430);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // ugpCommissionSummary
            // 
            this.ugpCommissionSummary.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.ugpCommissionSummary.Controls.Add(this.utxtChequeNo);
            this.ugpCommissionSummary.Controls.Add(this.panel1);
            this.ugpCommissionSummary.Controls.Add(this.uOptModeofPayment);
            this.ugpCommissionSummary.Controls.Add(this.ulblDeductions);
            this.ugpCommissionSummary.Controls.Add(this.ulblEarnings);
            this.ugpCommissionSummary.Controls.Add(this.utxtBank);
            this.ugpCommissionSummary.Controls.Add(this.ulblMode);
            this.ugpCommissionSummary.Controls.Add(this.ulblBank);
            this.ugpCommissionSummary.Controls.Add(this.ulblNetAmount);
            this.ugpCommissionSummary.Controls.Add(this.ulblChequeNo);
            this.ugpCommissionSummary.Controls.Add(this.ulblCommsnOnTopups);
            this.ugpCommissionSummary.Controls.Add(this.ulblRecoveries);
            this.ugpCommissionSummary.Controls.Add(this.ulblServiceTax);
            this.ugpCommissionSummary.Controls.Add(this.ulblTDS);
            this.ugpCommissionSummary.Controls.Add(this.ulblAdvances);
            this.ugpCommissionSummary.Controls.Add(this.ulbl1stYrCommsn);
            this.ugpCommissionSummary.Controls.Add(this.ulblRenewalCommsn);
            this.ugpCommissionSummary.Controls.Add(this.ulblBonusCommsn);
            this.ugpCommissionSummary.Controls.Add(this.uNum1stYrCommsn);
            this.ugpCommissionSummary.Controls.Add(this.uNumRenewalCommsn);
            this.ugpCommissionSummary.Controls.Add(this.uNumCommsnOnTopups);
            this.ugpCommissionSummary.Controls.Add(this.uNumBonusCommsn);
            this.ugpCommissionSummary.Controls.Add(this.uNumRecoveries);
            this.ugpCommissionSummary.Controls.Add(this.uNumServiceTax);
            this.ugpCommissionSummary.Controls.Add(this.uNumTDS);
            this.ugpCommissionSummary.Controls.Add(this.uNumAdvances);
            this.ugpCommissionSummary.Controls.Add(this.uNumNetAmount);
            this.ugpCommissionSummary.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance26.FontData.BoldAsString = "True";
            this.ugpCommissionSummary.HeaderAppearance = appearance26;
            this.ugpCommissionSummary.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpCommissionSummary.Location = new System.Drawing.Point(12, 104);
            this.ugpCommissionSummary.Name = "ugpCommissionSummary";
            this.ugpCommissionSummary.Size = new System.Drawing.Size(512, 279);
            this.ugpCommissionSummary.TabIndex = 10;
            this.ugpCommissionSummary.Text = "&Commission Summary";
            this.ugpCommissionSummary.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // utxtChequeNo
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance27.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance27.TextHAlignAsString = "Right";
            this.utxtChequeNo.Appearance = appearance27;
            this.utxtChequeNo.BackColor = System.Drawing.Color.White;
            this.utxtChequeNo.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.utxtChequeNo.InputType = Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxInputType.Name;
            this.utxtChequeNo.Location = new System.Drawing.Point(108, 215);
            this.utxtChequeNo.MaxLength = 15;
            this.utxtChequeNo.Name = "utxtChequeNo";
            this.utxtChequeNo.Size = new System.Drawing.Size(99, 22);
            this.utxtChequeNo.TabIndex = 35;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.ForeColor = System.Drawing.SystemColors.Menu;
            this.panel1.Location = new System.Drawing.Point(2, 172);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 1);
            this.panel1.TabIndex = 29;
            // 
            // uOptModeofPayment
            // 
            appearance55.BackColor = System.Drawing.Color.Transparent;
            appearance55.BackColorDisabled = System.Drawing.Color.Transparent;
            this.uOptModeofPayment.Appearance = appearance55;
            this.uOptModeofPayment.BackColor = System.Drawing.Color.Transparent;
            this.uOptModeofPayment.BackColorInternal = System.Drawing.Color.Transparent;
            this.uOptModeofPayment.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOptModeofPayment.CheckedIndex = 0;
            appearance56.FontData.SizeInPoints = 8.25F;
            this.uOptModeofPayment.ItemAppearance = appearance56;
            valueListItem1.DataValue = 'C';
            valueListItem1.DisplayText = "Cheque";
            valueListItem2.DataValue = 'E';
            valueListItem2.DisplayText = "ECS";
            this.uOptModeofPayment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uOptModeofPayment.ItemSpacingHorizontal = 5;
            this.uOptModeofPayment.Location = new System.Drawing.Point(395, 191);
            this.uOptModeofPayment.Name = "uOptModeofPayment";
            this.uOptModeofPayment.Size = new System.Drawing.Size(104, 16);
            this.uOptModeofPayment.TabIndex = 33;
            this.uOptModeofPayment.Text = "Cheque";
            this.uOptModeofPayment.UseAppStyling = false;
            this.uOptModeofPayment.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.uOptModeofPayment.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uOptModeofPayment.ValueMember = "";
            this.uOptModeofPayment.ValueChanged += new System.EventHandler(this.uOptModeofPayment_ValueChanged);
            // 
            // ulblDeductions
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.FontData.BoldAsString = "True";
            appearance28.FontData.Name = "Trebuchet MS";
            appearance28.FontData.SizeInPoints = 8.25F;
            this.ulblDeductions.Appearance = appearance28;
            this.ulblDeductions.AutoSize = true;
            this.ulblDeductions.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblDeductions.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblDeductions.Location = new System.Drawing.Point(262, 32);
            this.ulblDeductions.Name = "ulblDeductions";
            this.ulblDeductions.Size = new System.Drawing.Size(63, 15);
            this.ulblDeductions.TabIndex = 20;
            this.ulblDeductions.Text = "Deductions";
            this.ulblDeductions.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblEarnings
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.FontData.BoldAsString = "True";
            appearance29.FontData.Name = "Trebuchet MS";
            appearance29.FontData.SizeInPoints = 8.25F;
            this.ulblEarnings.Appearance = appearance29;
            this.ulblEarnings.AutoSize = true;
            this.ulblEarnings.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblEarnings.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblEarnings.Location = new System.Drawing.Point(12, 32);
            this.ulblEarnings.Name = "ulblEarnings";
            this.ulblEarnings.Size = new System.Drawing.Size(49, 15);
            this.ulblEarnings.TabIndex = 11;
            this.ulblEarnings.Text = "Earnings";
            this.ulblEarnings.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // utxtBank
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            appearance30.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance30.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.utxtBank.Appearance = appearance30;
            this.utxtBank.BackColor = System.Drawing.Color.White;
            this.utxtBank.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.utxtBank.Location = new System.Drawing.Point(108, 243);
            this.utxtBank.MaxLength = 50;
            this.utxtBank.Name = "utxtBank";
            this.utxtBank.Size = new System.Drawing.Size(388, 22);
            this.utxtBank.TabIndex = 37;
            // 
            // ulblMode
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.FontData.BoldAsString = "True";
            appearance31.FontData.Name = "Trebuchet MS";
            appearance31.FontData.SizeInPoints = 8.25F;
            this.ulblMode.Appearance = appearance31;
            this.ulblMode.AutoSize = true;
            this.ulblMode.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblMode.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblMode.Location = new System.Drawing.Point(290, 191);
            this.ulblMode.Name = "ulblMode";
            this.ulblMode.Size = new System.Drawing.Size(96, 15);
            this.ulblMode.TabIndex = 32;
            this.ulblMode.Text = "&Mode of Payment";
            this.ulblMode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblBank
            // 
            appearance57.BackColor = System.Drawing.Color.Transparent;
            appearance57.FontData.BoldAsString = "True";
            appearance57.FontData.Name = "Trebuchet MS";
            appearance57.FontData.SizeInPoints = 8.25F;
            this.ulblBank.Appearance = appearance57;
            this.ulblBank.AutoSize = true;
            this.ulblBank.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblBank.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblBank.Location = new System.Drawing.Point(12, 247);
            this.ulblBank.Name = "ulblBank";
            this.ulblBank.Size = new System.Drawing.Size(81, 15);
            this.ulblBank.TabIndex = 36;
            this.ulblBank.Text = "Ban&k && Branch";
            this.ulblBank.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblNetAmount
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.FontData.BoldAsString = "True";
            appearance32.FontData.Name = "Trebuchet MS";
            appearance32.FontData.SizeInPoints = 8.25F;
            this.ulblNetAmount.Appearance = appearance32;
            this.ulblNetAmount.AutoSize = true;
            this.ulblNetAmount.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblNetAmount.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblNetAmount.Location = new System.Drawing.Point(12, 191);
            this.ulblNetAmount.Name = "ulblNetAmount";
            this.ulblNetAmount.Size = new System.Drawing.Size(72, 15);
            this.ulblNetAmount.TabIndex = 30;
            this.ulblNetAmount.Text = "&Nett Amount";
            this.ulblNetAmount.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblChequeNo
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.FontData.BoldAsString = "True";
            appearance33.FontData.Name = "Trebuchet MS";
            appearance33.FontData.SizeInPoints = 8.25F;
            this.ulblChequeNo.Appearance = appearance33;
            this.ulblChequeNo.AutoSize = true;
            this.ulblChequeNo.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblChequeNo.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblChequeNo.Location = new System.Drawing.Point(12, 219);
            this.ulblChequeNo.Name = "ulblChequeNo";
            this.ulblChequeNo.Size = new System.Drawing.Size(66, 15);
            this.ulblChequeNo.TabIndex = 34;
            this.ulblChequeNo.Text = "Cheque &No.";
            this.ulblChequeNo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblCommsnOnTopups
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.FontData.BoldAsString = "True";
            appearance34.FontData.Name = "Trebuchet MS";
            appearance34.FontData.SizeInPoints = 8.25F;
            this.ulblCommsnOnTopups.Appearance = appearance34;
            this.ulblCommsnOnTopups.AutoSize = true;
            this.ulblCommsnOnTopups.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblCommsnOnTopups.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblCommsnOnTopups.Location = new System.Drawing.Point(12, 115);
            this.ulblCommsnOnTopups.Name = "ulblCommsnOnTopups";
            this.ulblCommsnOnTopups.Size = new System.Drawing.Size(125, 15);
            this.ulblCommsnOnTopups.TabIndex = 16;
            this.ulblCommsnOnTopups.Text = "Commission on &Topups";
            this.ulblCommsnOnTopups.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblRecoveries
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.FontData.BoldAsString = "True";
            appearance35.FontData.Name = "Trebuchet MS";
            appearance35.FontData.SizeInPoints = 8.25F;
            this.ulblRecoveries.Appearance = appearance35;
            this.ulblRecoveries.AutoSize = true;
            this.ulblRecoveries.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblRecoveries.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblRecoveries.Location = new System.Drawing.Point(262, 59);
            this.ulblRecoveries.Name = "ulblRecoveries";
            this.ulblRecoveries.Size = new System.Drawing.Size(123, 15);
            this.ulblRecoveries.TabIndex = 21;
            this.ulblRecoveries.Text = "&Recoveries / Reversals";
            this.ulblRecoveries.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblServiceTax
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.FontData.BoldAsString = "True";
            appearance36.FontData.Name = "Trebuchet MS";
            appearance36.FontData.SizeInPoints = 8.25F;
            this.ulblServiceTax.Appearance = appearance36;
            this.ulblServiceTax.AutoSize = true;
            this.ulblServiceTax.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblServiceTax.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblServiceTax.Location = new System.Drawing.Point(262, 87);
            this.ulblServiceTax.Name = "ulblServiceTax";
            this.ulblServiceTax.Size = new System.Drawing.Size(66, 15);
            this.ulblServiceTax.TabIndex = 23;
            this.ulblServiceTax.Text = "&Service Tax";
            this.ulblServiceTax.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblTDS
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.FontData.BoldAsString = "True";
            appearance37.FontData.Name = "Trebuchet MS";
            appearance37.FontData.SizeInPoints = 8.25F;
            this.ulblTDS.Appearance = appearance37;
            this.ulblTDS.AutoSize = true;
            this.ulblTDS.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblTDS.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblTDS.Location = new System.Drawing.Point(262, 115);
            this.ulblTDS.Name = "ulblTDS";
            this.ulblTDS.Size = new System.Drawing.Size(37, 15);
            this.ulblTDS.TabIndex = 25;
            this.ulblTDS.Text = "T.&D.S.";
            this.ulblTDS.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblAdvances
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.FontData.BoldAsString = "True";
            appearance38.FontData.Name = "Trebuchet MS";
            appearance38.FontData.SizeInPoints = 8.25F;
            this.ulblAdvances.Appearance = appearance38;
            this.ulblAdvances.AutoSize = true;
            this.ulblAdvances.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblAdvances.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblAdvances.Location = new System.Drawing.Point(262, 143);
            this.ulblAdvances.Name = "ulblAdvances";
            this.ulblAdvances.Size = new System.Drawing.Size(95, 15);
            this.ulblAdvances.TabIndex = 27;
            this.ulblAdvances.Text = "Advances / &Loans";
            this.ulblAdvances.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulbl1stYrCommsn
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.FontData.BoldAsString = "True";
            appearance39.FontData.Name = "Trebuchet MS";
            appearance39.FontData.SizeInPoints = 8.25F;
            this.ulbl1stYrCommsn.Appearance = appearance39;
            this.ulbl1stYrCommsn.AutoSize = true;
            this.ulbl1stYrCommsn.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulbl1stYrCommsn.ImageSize = new System.Drawing.Size(8, 10);
            this.ulbl1stYrCommsn.Location = new System.Drawing.Point(12, 59);
            this.ulbl1stYrCommsn.Name = "ulbl1stYrCommsn";
            this.ulbl1stYrCommsn.Size = new System.Drawing.Size(114, 15);
            this.ulbl1stYrCommsn.TabIndex = 12;
            this.ulbl1stYrCommsn.Text = "1st Year &Commission";
            this.ulbl1stYrCommsn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblRenewalCommsn
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            appearance40.FontData.BoldAsString = "True";
            appearance40.FontData.Name = "Trebuchet MS";
            appearance40.FontData.SizeInPoints = 8.25F;
            this.ulblRenewalCommsn.Appearance = appearance40;
            this.ulblRenewalCommsn.AutoSize = true;
            this.ulblRenewalCommsn.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblRenewalCommsn.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblRenewalCommsn.Location = new System.Drawing.Point(12, 87);
            this.ulblRenewalCommsn.Name = "ulblRenewalCommsn";
            this.ulblRenewalCommsn.Size = new System.Drawing.Size(115, 15);
            this.ulblRenewalCommsn.TabIndex = 14;
            this.ulblRenewalCommsn.Text = "Rene&wal Commission";
            this.ulblRenewalCommsn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblBonusCommsn
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.FontData.BoldAsString = "True";
            appearance41.FontData.Name = "Trebuchet MS";
            appearance41.FontData.SizeInPoints = 8.25F;
            this.ulblBonusCommsn.Appearance = appearance41;
            this.ulblBonusCommsn.AutoSize = true;
            this.ulblBonusCommsn.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblBonusCommsn.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblBonusCommsn.Location = new System.Drawing.Point(12, 143);
            this.ulblBonusCommsn.Name = "ulblBonusCommsn";
            this.ulblBonusCommsn.Size = new System.Drawing.Size(101, 15);
            this.ulblBonusCommsn.TabIndex = 18;
            this.ulblBonusCommsn.Text = "&Bonus Commission";
            this.ulblBonusCommsn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // uNum1stYrCommsn
            // 
            appearance42.FontData.BoldAsString = "False";
            appearance42.FontData.SizeInPoints = 8.25F;
            this.uNum1stYrCommsn.Appearance = appearance42;
            this.uNum1stYrCommsn.AutoSize = false;
            this.uNum1stYrCommsn.FormatString = "";
            this.uNum1stYrCommsn.Location = new System.Drawing.Point(148, 56);
            this.uNum1stYrCommsn.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNum1stYrCommsn.MaxValue = 999999999999D;
            this.uNum1stYrCommsn.MinValue = 0;
            this.uNum1stYrCommsn.Name = "uNum1stYrCommsn";
            this.uNum1stYrCommsn.Nullable = true;
            this.uNum1stYrCommsn.NullText = "0";
            this.uNum1stYrCommsn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNum1stYrCommsn.PromptChar = ' ';
            this.uNum1stYrCommsn.Size = new System.Drawing.Size(99, 22);
            this.uNum1stYrCommsn.TabIndex = 13;
            this.uNum1stYrCommsn.Value = null;
            // 
            // uNumRenewalCommsn
            // 
            appearance43.FontData.BoldAsString = "False";
            appearance43.FontData.SizeInPoints = 8.25F;
            this.uNumRenewalCommsn.Appearance = appearance43;
            this.uNumRenewalCommsn.AutoSize = false;
            this.uNumRenewalCommsn.FormatString = "";
            this.uNumRenewalCommsn.Location = new System.Drawing.Point(148, 84);
            this.uNumRenewalCommsn.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumRenewalCommsn.MaxValue = 999999999999D;
            this.uNumRenewalCommsn.MinValue = 0;
            this.uNumRenewalCommsn.Name = "uNumRenewalCommsn";
            this.uNumRenewalCommsn.Nullable = true;
            this.uNumRenewalCommsn.NullText = "0";
            this.uNumRenewalCommsn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumRenewalCommsn.PromptChar = ' ';
            this.uNumRenewalCommsn.Size = new System.Drawing.Size(99, 22);
            this.uNumRenewalCommsn.TabIndex = 15;
            this.uNumRenewalCommsn.Value = null;
            // 
            // uNumCommsnOnTopups
            // 
            appearance44.FontData.BoldAsString = "False";
            appearance44.FontData.SizeInPoints = 8.25F;
            this.uNumCommsnOnTopups.Appearance = appearance44;
            this.uNumCommsnOnTopups.AutoSize = false;
            this.uNumCommsnOnTopups.FormatString = "";
            this.uNumCommsnOnTopups.Location = new System.Drawing.Point(148, 112);
            this.uNumCommsnOnTopups.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumCommsnOnTopups.MaxValue = 999999999999D;
            this.uNumCommsnOnTopups.MinValue = 0;
            this.uNumCommsnOnTopups.Name = "uNumCommsnOnTopups";
            this.uNumCommsnOnTopups.Nullable = true;
            this.uNumCommsnOnTopups.NullText = "0";
            this.uNumCommsnOnTopups.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumCommsnOnTopups.PromptChar = ' ';
            this.uNumCommsnOnTopups.Size = new System.Drawing.Size(99, 22);
            this.uNumCommsnOnTopups.TabIndex = 17;
            this.uNumCommsnOnTopups.Value = null;
            // 
            // uNumBonusCommsn
            // 
            appearance45.FontData.BoldAsString = "False";
            appearance45.FontData.SizeInPoints = 8.25F;
            this.uNumBonusCommsn.Appearance = appearance45;
            this.uNumBonusCommsn.AutoSize = false;
            this.uNumBonusCommsn.FormatString = "";
            this.uNumBonusCommsn.Location = new System.Drawing.Point(148, 140);
            this.uNumBonusCommsn.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumBonusCommsn.MaxValue = 999999999999D;
            this.uNumBonusCommsn.MinValue = 0;
            this.uNumBonusCommsn.Name = "uNumBonusCommsn";
            this.uNumBonusCommsn.Nullable = true;
            this.uNumBonusCommsn.NullText = "0";
            this.uNumBonusCommsn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumBonusCommsn.PromptChar = ' ';
            this.uNumBonusCommsn.Size = new System.Drawing.Size(99, 22);
            this.uNumBonusCommsn.TabIndex = 19;
            this.uNumBonusCommsn.Value = null;
            // 
            // uNumRecoveries
            // 
            appearance46.FontData.BoldAsString = "False";
            appearance46.FontData.SizeInPoints = 8.25F;
            this.uNumRecoveries.Appearance = appearance46;
            this.uNumRecoveries.AutoSize = false;
            this.uNumRecoveries.FormatString = "";
            this.uNumRecoveries.Location = new System.Drawing.Point(397, 56);
            this.uNumRecoveries.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumRecoveries.MaxValue = 999999999999D;
            this.uNumRecoveries.MinValue = 0;
            this.uNumRecoveries.Name = "uNumRecoveries";
            this.uNumRecoveries.Nullable = true;
            this.uNumRecoveries.NullText = "0";
            this.uNumRecoveries.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumRecoveries.PromptChar = ' ';
            this.uNumRecoveries.Size = new System.Drawing.Size(99, 22);
            this.uNumRecoveries.TabIndex = 22;
            this.uNumRecoveries.Value = null;
            // 
            // uNumServiceTax
            // 
            appearance47.FontData.BoldAsString = "False";
            appearance47.FontData.SizeInPoints = 8.25F;
            this.uNumServiceTax.Appearance = appearance47;
            this.uNumServiceTax.AutoSize = false;
            this.uNumServiceTax.FormatString = "";
            this.uNumServiceTax.Location = new System.Drawing.Point(397, 84);
            this.uNumServiceTax.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumServiceTax.MaxValue = 999999999999D;
            this.uNumServiceTax.MinValue = 0;
            this.uNumServiceTax.Name = "uNumServiceTax";
            this.uNumServiceTax.Nullable = true;
            this.uNumServiceTax.NullText = "0";
            this.uNumServiceTax.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumServiceTax.PromptChar = ' ';
            this.uNumServiceTax.Size = new System.Drawing.Size(99, 22);
            this.uNumServiceTax.TabIndex = 24;
            this.uNumServiceTax.Value = null;
            // 
            // uNumTDS
            // 
            appearance48.FontData.BoldAsString = "False";
            appearance48.FontData.SizeInPoints = 8.25F;
            this.uNumTDS.Appearance = appearance48;
            this.uNumTDS.AutoSize = false;
            this.uNumTDS.FormatString = "";
            this.uNumTDS.Location = new System.Drawing.Point(397, 112);
            this.uNumTDS.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumTDS.MaxValue = 999999999999D;
            this.uNumTDS.MinValue = 0;
            this.uNumTDS.Name = "uNumTDS";
            this.uNumTDS.Nullable = true;
            this.uNumTDS.NullText = "0";
            this.uNumTDS.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumTDS.PromptChar = ' ';
            this.uNumTDS.Size = new System.Drawing.Size(99, 22);
            this.uNumTDS.TabIndex = 26;
            this.uNumTDS.Value = null;
            // 
            // uNumAdvances
            // 
            appearance49.FontData.BoldAsString = "False";
            appearance49.FontData.SizeInPoints = 8.25F;
            this.uNumAdvances.Appearance = appearance49;
            this.uNumAdvances.AutoSize = false;
            this.uNumAdvances.FormatString = "";
            this.uNumAdvances.Location = new System.Drawing.Point(397, 140);
            this.uNumAdvances.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumAdvances.MaxValue = 999999999999D;
            this.uNumAdvances.MinValue = 0;
            this.uNumAdvances.Name = "uNumAdvances";
            this.uNumAdvances.Nullable = true;
            this.uNumAdvances.NullText = "0";
            this.uNumAdvances.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumAdvances.PromptChar = ' ';
            this.uNumAdvances.Size = new System.Drawing.Size(99, 22);
            this.uNumAdvances.TabIndex = 28;
            this.uNumAdvances.Value = null;
            // 
            // uNumNetAmount
            // 
            appearance50.FontData.BoldAsString = "False";
            appearance50.FontData.SizeInPoints = 8.25F;
            this.uNumNetAmount.Appearance = appearance50;
            this.uNumNetAmount.AutoSize = false;
            this.uNumNetAmount.FormatString = "";
            this.uNumNetAmount.Location = new System.Drawing.Point(108, 186);
            this.uNumNetAmount.MaskInput = "nnnnnnnnnnnn.nn";
            this.uNumNetAmount.MaxValue = 999999999999D;
            this.uNumNetAmount.MinValue = 0;
            this.uNumNetAmount.Name = "uNumNetAmount";
            this.uNumNetAmount.Nullable = true;
            this.uNumNetAmount.NullText = "0";
            this.uNumNetAmount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uNumNetAmount.PromptChar = ' ';
            this.uNumNetAmount.Size = new System.Drawing.Size(99, 22);
            this.uNumNetAmount.TabIndex = 31;
            this.uNumNetAmount.Value = null;
            // 
            // ulblTo
            // 
            appearance51.BackColor = System.Drawing.Color.Transparent;
            appearance51.FontData.BoldAsString = "True";
            appearance51.FontData.Name = "Trebuchet MS";
            appearance51.FontData.SizeInPoints = 8.25F;
            this.ulblTo.Appearance = appearance51;
            this.ulblTo.AutoSize = true;
            this.ulblTo.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblTo.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblTo.Location = new System.Drawing.Point(211, 47);
            this.ulblTo.Name = "ulblTo";
            this.ulblTo.Size = new System.Drawing.Size(18, 15);
            this.ulblTo.TabIndex = 6;
            this.ulblTo.Text = "To";
            this.ulblTo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // udtPayPeriodFrom
            // 
            this.udtPayPeriodFrom.DateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udtPayPeriodFrom.Location = new System.Drawing.Point(112, 43);
            this.udtPayPeriodFrom.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.udtPayPeriodFrom.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udtPayPeriodFrom.Name = "udtPayPeriodFrom";
            this.udtPayPeriodFrom.NullText = "(None)";
            this.udtPayPeriodFrom.Size = new System.Drawing.Size(90, 22);
            this.udtPayPeriodFrom.TabIndex = 5;
            this.udtPayPeriodFrom.Value = null;
            // 
            // ucboAgency
            // 
            this.ucboAgency.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucboAgency.AlwaysInEditMode = true;
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance52.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.ucboAgency.Appearance = appearance52;
            this.ucboAgency.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboAgency.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.ucboAgency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ucboAgency.LimitToList = true;
            this.ucboAgency.Location = new System.Drawing.Point(112, 71);
            this.ucboAgency.Name = "ucboAgency";
            this.ucboAgency.NullText = "(None)";
            this.ucboAgency.Size = new System.Drawing.Size(216, 23);
            this.ucboAgency.TabIndex = 9;
            // 
            // ulblPayPrd
            // 
            appearance53.BackColor = System.Drawing.Color.Transparent;
            appearance53.FontData.BoldAsString = "True";
            appearance53.FontData.Name = "Trebuchet MS";
            appearance53.FontData.SizeInPoints = 8.25F;
            this.ulblPayPrd.Appearance = appearance53;
            this.ulblPayPrd.AutoSize = true;
            this.ulblPayPrd.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblPayPrd.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblPayPrd.Location = new System.Drawing.Point(14, 47);
            this.ulblPayPrd.Name = "ulblPayPrd";
            this.ulblPayPrd.Size = new System.Drawing.Size(88, 15);
            this.ulblPayPrd.TabIndex = 4;
            this.ulblPayPrd.Text = "&Payment Period";
            this.ulblPayPrd.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblAgency
            // 
            appearance54.BackColor = System.Drawing.Color.Transparent;
            appearance54.FontData.BoldAsString = "True";
            appearance54.FontData.Name = "Trebuchet MS";
            appearance54.FontData.SizeInPoints = 8.25F;
            this.ulblAgency.Appearance = appearance54;
            this.ulblAgency.AutoSize = true;
            this.ulblAgency.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblAgency.ImageSize = new System.Drawing.Size(8, 10);
            this.ulblAgency.Location = new System.Drawing.Point(14, 75);
            this.ulblAgency.Name = "ulblAgency";
            this.ulblAgency.Size = new System.Drawing.Size(42, 15);
            this.ulblAgency.TabIndex = 8;
            this.ulblAgency.Text = "Agenc&y";
            this.ulblAgency.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // udtPayPeriodTo
            // 
            this.udtPayPeriodTo.DateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udtPayPeriodTo.Location = new System.Drawing.Point(238, 43);
            this.udtPayPeriodTo.MaxDate = new System.DateTime(2199, 12, 31, 0, 0, 0, 0);
            this.udtPayPeriodTo.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udtPayPeriodTo.Name = "udtPayPeriodTo";
            this.udtPayPeriodTo.NullText = "(None)";
            this.udtPayPeriodTo.Size = new System.Drawing.Size(90, 22);
            this.udtPayPeriodTo.TabIndex = 7;
            this.udtPayPeriodTo.Value = null;
            // 
            // CommissionBill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(554, 448);
            this.Controls.Add(this.ultraGroupBox1);
            this.Location = new System.Drawing.Point(8, 8);
            this.Name = "CommissionBill";
            this.Text = "Commission Bill Master";
            this.UsePaging = true;
            this.Load += new System.EventHandler(this.CommissionBillMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtBillDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCommissionSummary)).EndInit();
            this.ugpCommissionSummary.ResumeLayout(false);
            this.ugpCommissionSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtChequeNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOptModeofPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNum1stYrCommsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumRenewalCommsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumCommsnOnTopups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumBonusCommsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumRecoveries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumServiceTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumTDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumAdvances)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uNumNetAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtPayPeriodFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboAgency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtPayPeriodTo)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region :: Methods Defined By This Class ::
		/// <summary>
		/// Lets the base form switch mode first, then clears any error icons left by an earlier
		/// save. Because every input control sits inside ultraGroupBox1, enabling or disabling that
		/// one box makes the whole record editable or read-only.
		/// </summary>
		public override void SetMode(Mode newMode)
		{
			try
			{
				base.SetMode(newMode);
				
				ResetErrors() ;

				switch (newMode) 
				{
					case Mode.Add :
						ultraGroupBox1.Enabled	= true ;
						// In Add mode the cursor starts on the bill code, the first field SaveData
						// checks after the agency.
						utxtBillCode.Focus();
						break;
					case Mode.Modify:
						ultraGroupBox1.Enabled	= true ;
						break ;
					case Mode.View:
						ultraGroupBox1.Enabled	= false ;
						break ;
					
				}

				// Cleared after the mode change so the form starts the new mode without counting
				// as edited.
				IsDataModified=false;
				
			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				// Application exceptions pass through as they are. Any other system exception is
				// wrapped with this method's name, the same pattern used by every method here.
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.SetMode()"  +systemException.Message,systemException);
			}
		
		}
	
		public override void RefreshData()
		{
			try
			{
				// The base form runs first, then the agency list is rebound before AgenID is
				// assigned. The combo is limited to its list, so the stored agency ID can only be
				// selected once the rows are loaded. SetAgency preselects the first agency, and
				// the next assignments overwrite that choice.
				base.RefreshData();
				SetAgency("");
				currentMode = Mode;

				ucboAgency.Value					= CurrentDataRow["AgenID"];
				uNum1stYrCommsn.Value				= CurrentDataRow["FirsYearComm"];
				uNumAdvances.Value					= CurrentDataRow["OtheDedu"];
				utxtBank.Text						= Convert.ToString(CurrentDataRow["BankBran"]);		
				utxtBillCode.Text					= Convert.ToString(CurrentDataRow["BillCode"]);
				uNumBonusCommsn.Value				= CurrentDataRow["BonuComm"];
				utxtChequeNo.Value					= Convert.ToString(CurrentDataRow["CheqNumb"]);	
				uNumCommsnOnTopups.Value			= CurrentDataRow["TopUpComm"];
				uNumNetAmount.Value					= CurrentDataRow["NettAmou"];
				uOptModeofPayment.Value				= CurrentDataRow["ModeofPaym"];
				uNumRecoveries.Value				= CurrentDataRow["Recoveries"];
				utxtRemarks.Text					= Convert.ToString(CurrentDataRow["Remarks"]);
				uNumRenewalCommsn.Value				= CurrentDataRow["ReneComm"];
				uNumServiceTax.Value				= CurrentDataRow["ServTax"];
				uNumTDS.Value						= CurrentDataRow["TDS"];	
	
				// A new record gets today's date as its statement date and ignores whatever
				// BillDate the empty structure row holds. Existing records keep their stored date.
				if(currentMode == Mode.Add)
				{
					udtBillDate.Value = System.DateTime.Today ;
				}
				else
				{
					udtBillDate.Value = CurrentDataRow["BillDate"];
				}
	
				udtPayPeriodFrom.Value				= CurrentDataRow["PaymPeriStarDate"];
				udtPayPeriodTo.Value				= CurrentDataRow["PaymPeriEndDate"];

			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.RefreshData()" +systemException.Message,systemException);
			}
		
		}
	
		public override void ClearData()
		{
			try
			{
				// Agency and dates are set to null rather than emptied, so SaveData's null checks
				// report them until the user fills them in.
				base.ClearData();

				ucboAgency.Value					= null;
				udtBillDate.Value					= null;
				udtPayPeriodFrom.Value				= null;
				udtPayPeriodTo.Value				= null;

				uNum1stYrCommsn.Value				= "";
				uNumAdvances.Value					= "";
				utxtBank.Text						= "";
				utxtBillCode.Text					= "";
				uNumBonusCommsn.Value				= "";
				utxtChequeNo.Text					= "";
				uNumCommsnOnTopups.Value			= "";
				uNumNetAmount.Value					= "";
				uNumRecoveries.Value				= "";
				utxtRemarks.Text					= "";
				uNumRenewalCommsn.Value				= "";
				uNumServiceTax.Value				= "";
				uNumTDS.Value						= "";

			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.ClearData()" +systemException.Message,systemException);
			}
		
		}

		public override void SetPrimaryKeyTable()
		{
			try 
			{

				// The bridge must exist before the base call and before every later fetch, save or
				// delete, since none of those create it.
				ideMasterBridgeExtended = MIDEMasterBridgeFactory.GetDEMasterBridgeExtended(DataLibrary,MIDEMaster.CommissionBill);

				base.SetPrimaryKeyTable();

				// Key list of all commission bills, ordered by the base form's SortColumn.
				PrimaryKeyTable = ideMasterBridgeExtended.GetMasterKeyData(SortColumn);

			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.SetPrimaryKeyTable()" +systemException.Message,systemException);
			}
		}

		public override void SetCurrentDataRow(bool isStructureOnly)
		{
			try 
			{
				base.SetCurrentDataRow(isStructureOnly);

				// With isStructureOnly true the bridge returns a row without a key, giving the
				// column layout for a new record. With false it loads the stored row identified by
				// PrimaryKeyValue.
				CurrentDataRow = (isStructureOnly)?
					ideMasterBridgeExtended.GetMasterRow()
					:
					ideMasterBridgeExtended.GetMasterRow(PrimaryKeyValue);

			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.SetCurrentDataRow()" +systemException.Message,systemException);
			}
		}

		public override void SaveData()
		{
			// Placed before the try so that icons from an earlier attempt are cleared even if
			// validation fails at once.
			ResetErrors();

			try 
			{
				// Each check adds to the collection instead of throwing, so one save attempt
				// reports every missing field at once.
				ErrorCollection errorCollection = new ErrorCollection();

				#region :: Validation ::

				if (ucboAgency.Value==null)
					errorCollection.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Blank,SeverityTypes.Error,0,"ucboAgency","Select valid Agency."));
				
				if (utxtBillCode.Text.Trim()=="")
					errorCollection.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Blank,SeverityTypes.Error,0,"utxtBillCode","Please enter valid Bill Code."));

				if (udtBillDate.Value==null)
					errorCollection.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Blank,SeverityTypes.Error,0,"udtBillDate","Please enter valid Statement Date."));

				if (udtPayPeriodFrom.Value==null)
					errorCollection.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Blank,SeverityTypes.Error,0,"udtPayPeriodFrom","Please enter valid Payment period from."));

				if (udtPayPeriodTo.Value==null)
					errorCollection.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Blank,SeverityTypes.Error,0,"udtPayPeriodTo",  "Please enter valid Payment period to."));

				// The order check only runs when both dates are present, and it is strict: equal
				// From and To dates pass. For example, From 15/03 with To 01/03 adds an error on
				// the From field. That error is also typed Blank so it reaches the same
				// icon-display path below.
				if (udtPayPeriodFrom.Value!=null && udtPayPeriodTo.Value!=null)
				{
					if (Convert.ToDateTime(udtPayPeriodFrom.Value)>Convert.ToDateTime(udtPayPeriodTo.Value))
						errorCollection.Add(new Bralerio.AppServices.Exception.Error(ErrorTypes.Blank,SeverityTypes.Error,0,"udtPayPeriodFrom",  "Payment Period FromDate should be less than Payment Period ToDate."));
				}
				if (errorCollection.Filter(ErrorTypes.Blank).Count >= 1)
				{
					throw new Bralerio.AppServices.Exception.Exception(errorCollection);
				}

				#endregion
				
				// Amount editors holding DBNull become 0 before being copied into the row.
				SetValueForNull();

				PopulateCurrentData();

				// The base form's save step runs only when the bridge reports success. A false
				// result leaves the form as it is without any message.
				if(ideMasterBridgeExtended.SaveMaster(CurrentDataRow))
					base.SaveData();

			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				// Validation errors are turned into error icons on their controls. j counts errors
				// in the order they were added (agency, bill code, statement date, From, To), so
				// focus goes only to the first one. For example, if the agency and the statement
				// date are both missing, both show icons and focus lands on the agency.
				if ( exception.Errors.Filter(ErrorTypes.Blank).Count > 0) 
				{
		
					int j = 0;
					foreach (Error err in exception.Errors.Filter(ErrorTypes.Blank)) 
					{
						switch(err.ErrorSource.Trim())
						{
							case "ucboAgency":
								errorProvider.SetError(ucboAgency, err.ErrorMessage);
								if (j == 0)
								{
									ucboAgency.Focus();
								}
								break;

							case "utxtBillCode":
								errorProvider.SetError(utxtBillCode, err.ErrorMessage);
								if (j == 0)
								{
									utxtBillCode.Focus();
								}
								break;

							case "udtBillDate":
								errorProvider.SetError(udtBillDate, err.ErrorMessage);
								if (j == 0)
								{
									udtBillDate.Focus();
								}
								break;

							case "udtPayPeriodFrom":
								errorProvider.SetError(udtPayPeriodFrom, err.ErrorMessage);
								if (j == 0)
								{
									udtPayPeriodFrom.Focus();
								}
								break;

							case "udtPayPeriodTo":
								errorProvider.SetError(udtPayPeriodTo, err.ErrorMessage);
								if (j == 0)
								{
									udtPayPeriodTo.Focus();
								}
								break;
						}

						j++;
					}
				}
				else
				{
					// Thrown from inside this catch block, so the following System.Exception
					// handler does not wrap it again and the caller sees it unchanged.
					throw exception;	
				}
				
			}
			catch(System.Exception exception)
			{
				// Any other failure, including ones raised by SaveMaster, is wrapped with this
				// method's name.
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.DEMaster.CommissionBill.SaveData() " +exception.Message, exception);
			}
		}
		public override void DeleteData(object primaryKeyValue)
		{
			try
			{
				// The default button is No, so pressing Enter cancels the deletion.
				if (Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("Are you sure you want to delete this Commission Bill record ",
					this.applicationName,System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,
					System.Windows.Forms.MessageBoxDefaultButton.Button2)==DialogResult.No)
				{
					return;
				}

				// The key is converted to Int32, so a non-numeric key fails here and is wrapped by
				// the SystemException handler. The base form only removes the record once the
				// bridge confirms the delete. A false result is reported to the user as an
				// existing receipt, and the record stays.
				if (ideMasterBridgeExtended.DeleteMaster(Convert.ToInt32(primaryKeyValue)))
				{
					base.DeleteData(primaryKeyValue);
				}
				else
				{
					Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("You cannot delete this Commission Bill record \n as there already exists a Receipt for this record");
					return;
				}

			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.DeleteData()" +systemException.Message,systemException);
			}
		}

		/// <summary>
		/// Builds a new lookup bridge, asks for the Agency lookup filtered by the Insurer
		/// parameter, and binds the result to the agency combo. Every caller passes an empty
		/// insurer ID. The returned table is expected to contain LookUpID, LookUpDescription,
		/// Select, AgenName and IsDefault columns. Only the description stays visible, widened to
		/// the combo's width.
		/// </summary>
		private void SetAgency(string insuID)
		{
			try
			{
				//BRIDGE			
				LookUpBridgeFactory	lookUpBridgeFactory = new LookUpBridgeFactory();
				iMILookUpBridge = lookUpBridgeFactory.GetLookUpBridge(DataLibrary);
				
				//PARAMETERISATION
				DBParameters paramColl = new DBParameters();
				paramColl.Add(new DBParameter("Insurer",insuID));						

				//DATA RETRIVAL
				DataTable dt = iMILookUpBridge.LookUpData(Bralerio.Shared.VMGold.MI.MILookUpType.Agency,paramColl);

				//UI BINDING
				ucboAgency.DataSource					= dt ;				
				ucboAgency.DisplayMember				= "LookUpDescription";
				ucboAgency.ValueMember					= "LookUpID";

				ucboAgency.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden				= true;
				ucboAgency.DisplayLayout.Bands[0].Columns["Select"].Hidden					= true;
				ucboAgency.DisplayLayout.Bands[0].Columns["AgenName"].Hidden				= true;
				ucboAgency.DisplayLayout.Bands[0].Columns["IsDefault"].Hidden				= true;
				ucboAgency.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width		= ucboAgency.Width;
				ucboAgency.DisplayLayout.Bands[0].Columns["LookUpDescription"].Header.Caption		= "Agency Name";
				ucboAgency.DisplayLayout.Bands[0].ColHeadersVisible							= true ;
				
				// The first agency is preselected by default, and an empty result leaves no
				// selection. Either way RefreshData overwrites it with the record's own agency.
				if (dt.Rows.Count>0)
				{
					
					ucboAgency.Value	= dt.Rows[0]["LookUpID"];
				}
				else
				{
					ucboAgency.Value	= null ;
				}
			
				
			}
			catch(System.SystemException systemException)
			{
				// Only system exceptions are caught here and wrapped with this method's name.
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.SetAgency()" +systemException.Message,systemException);
			}
		}

		/// <summary>
		/// Replaces DBNull in the amount editors with 0 before they are written to the row. The
		/// comparison is against DBNull.Value only, so an editor whose Value is a C# null is left
		/// unchanged. Payment mode, dates and text fields are not touched.
		/// </summary>
		private void SetValueForNull()
		{
			try
			{
				if (uNum1stYrCommsn.Value==System.DBNull.Value)
				uNum1stYrCommsn.Value = 0;

				if (uNumAdvances.Value==System.DBNull.Value)
					uNumAdvances.Value = 0;

				if (uNumBonusCommsn.Value==System.DBNull.Value)
					uNumBonusCommsn.Value = 0;

				if (uNumCommsnOnTopups.Value==System.DBNull.Value)
					uNumCommsnOnTopups.Value = 0;

				if (uNumNetAmount.Value==System.DBNull.Value)
					uNumNetAmount.Value = 0;

				if (uNumRecoveries.Value==System.DBNull.Value)
					uNumRecoveries.Value = 0;

				if (uNumRenewalCommsn.Value==System.DBNull.Value)
					uNumRenewalCommsn.Value = 0;

				if (uNumServiceTax.Value==System.DBNull.Value)
					uNumServiceTax.Value = 0;

				if (uNumTDS.Value==System.DBNull.Value)
					uNumTDS.Value = 0;
			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.SetValueForNull()" +systemException.Message,systemException);
			}		

		}

		private void PopulateCurrentData()
		{

			try
			{
				// The combo's value is converted to Int32 for the AgenID column. SaveData has
				// already rejected a null agency before this runs.
				CurrentDataRow["AgenID"]				 =   Convert.ToInt32(ucboAgency.Value);
				CurrentDataRow["FirsYearComm"]			 =  uNum1stYrCommsn.Value;
				CurrentDataRow["OtheDedu"]				 =   uNumAdvances.Value;
				CurrentDataRow["BankBran"]				 =   utxtBank.Text;
				CurrentDataRow["BillCode"]				 =   utxtBillCode.Text;
				CurrentDataRow["BonuComm"]				 =   uNumBonusCommsn.Value;
				CurrentDataRow["CheqNumb"]				 =   utxtChequeNo.Value;				
				CurrentDataRow["TopUpComm"]				 =   uNumCommsnOnTopups.Value;
				CurrentDataRow["NettAmou"]				 =   uNumNetAmount.Value;
				CurrentDataRow["ModeofPaym"]			 =   uOptModeofPayment.Value;									
				CurrentDataRow["Recoveries"]			 =   uNumRecoveries.Value;
				CurrentDataRow["Remarks"]				 =   utxtRemarks.Text;
				CurrentDataRow["ReneComm"]				 =   uNumRenewalCommsn.Value;
				CurrentDataRow["ServTax"]				 =   uNumServiceTax.Value;				
				CurrentDataRow["TDS"]					 =   uNumTDS.Value ;
				CurrentDataRow["PaymPeriStarDate"]		 =	 udtPayPeriodFrom.Value;
				CurrentDataRow["PaymPeriEndDate"]		 =	 udtPayPeriodTo.Value;
				CurrentDataRow["BillDate"]				 =   udtBillDate.Value;
				// Every save stamps the row with the current application user's ID.
				CurrentDataRow["ModiBy"]                =   ApplicationUser.UserID;

			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.PopulateCurrentData()" +systemException.Message,systemException);
			}

		}

		/// <summary>
		/// Clears the icons on exactly the five controls that SaveData's validation can flag.
		/// </summary>
		private void ResetErrors()
		{
			try
			{
								
				errorProvider.SetError(ucboAgency, "");
				errorProvider.SetError(utxtBillCode, "");
				errorProvider.SetError(udtBillDate, "");
				errorProvider.SetError(udtPayPeriodFrom, "");
				errorProvider.SetError(udtPayPeriodTo, "");
			}
			catch(Bralerio.AppServices.Exception.Exception exception)
			{
				throw exception;
			}
			catch(System.SystemException systemException)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.CommissionBill.ResetErrors()" +systemException.Message,systemException);
			}
		}
		#endregion

		#region :: Events Defined By This Class ::

		private void CommissionBillMaster_Load(object sender, System.EventArgs e)
		{
			// Binds the agency list once the form loads, so the combo has items before any record
			// is shown.
			SetAgency("");
		}

		
		#endregion

		/// <summary>
		/// Switches the caption of the number field with the payment mode. Index 0 (Cheque) shows
		/// "Cheque No.", and the other item (ECS) shows "Account No.". When the value becomes null,
		/// the option set is forced back to Cheque so a payment mode is always selected.
		/// </summary>
		private void uOptModeofPayment_ValueChanged(object sender, System.EventArgs e)
		{
			if(uOptModeofPayment.Value!=null)
			{
				if(uOptModeofPayment.CheckedIndex==0)
				{
					this.ulblChequeNo.Text="Cheque No.";
				}
				else
				{
					this.ulblChequeNo.Text="Account No.";
				}
			}
			else
			{
				uOptModeofPayment.CheckedIndex=0;
				this.ulblChequeNo.Text="Cheque No.";
			}
		}
	}
}
