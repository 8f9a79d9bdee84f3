/*
 * Edits one net asset value (NAV) record: an insurer, one of that insurer's funds, a date and a
 * price. NAVEntry_Load first turns the Add/Edit/Delete permission strings into the form's enable
 * flags. It then fills the insurer list, and choosing an insurer reloads the fund list through
 * ucboInsurer_ValueChangedEx and FillFund. The record overrides read rows into the controls and
 * write them back through a NAV master bridge. That bridge must be created by SetPrimaryKeyTable
 * or btnOk_Click before SetCurrentDataRow, SaveData or DeleteData use it. In calendar mode the
 * opener presets the record fields, only the price stays editable, and Ok saves, writes the saved
 * price back to NAV and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralerio.Shared;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.AppServices.BridgeFactory.VMGold.MI;
using Bralerio.AppServices.IBridge.VMGold.MI;
using Bralerio.Shared.VMGold.MI;
using Bralerio.AppServices.BridgeFactory.VMGold;
using Infragistics.Win.Misc;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Infragistics.Win.UltraWinGrid;

namespace Bralerio.Windows.Forms.VMGold.MI
{
    /// <summary>
    /// The form validates input, shows per-field errors through errorProvider, and passes each save
    /// and delete to ideMasterBridgeExtended before calling the matching base method.
    /// </summary>
    public class NAVEntry : BaseDataEntryForm 
    {
        private string applicationName = "";
        private bool dwtSupport = false;
        /// <summary>
        /// Insurer, fund, date and price that the opener sets for calendar mode; NAVEntry_Load
        /// copies them into the controls, and btnOk_Click overwrites nav with the saved price.
        /// </summary>
        private int insuID = 0;
        private int fundID = 0;
        private string date = "";
        /// <summary>
        /// When true, Load locks the record fields and shows the Ok and Close buttons, and
        /// PopulateCurrentData stores the flag in the row's IsNavCalendar column.
        /// </summary>
        private bool isNavCalendar = false;
        private decimal editedNAV = 0;
        private decimal nav = 0;
        /// <summary>
        /// NAV master bridge, assigned in SetPrimaryKeyTable and again in btnOk_Click;
        /// SetCurrentDataRow, SaveData and DeleteData dereference it, so one of those two must run
        /// first.
        /// </summary>
        IDEMasterBridgeExtended ideMasterBridgeExtended;
        /// <summary>
        /// Lookup bridge created in SetCombo and reused by FillFund, so the insurer list must be
        /// loaded before any fund list.
        /// </summary>
        Bralerio.AppServices.IBridge.VMGold.MI.ILookUpBridge iMILookUpBridge;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;

        /// <summary>
        /// Permission strings read by SetMenu: "0" disables the action, and any other value enables
        /// it, including the empty default.
        /// </summary>
        string enableAdd = "";
        string enableEdit = "";
        string enableDelete = "";
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton btnOk;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboFund;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboInsurer;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteNAVDate;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx unumNAV;
        private Infragistics.Win.Misc.UltraLabel ulblNAV;
        private Infragistics.Win.Misc.UltraLabel ulblDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        
        public NAVEntry()
        {
            InitializeComponent();
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The Ok and Close buttons start hidden below the group box's visible
        /// height. The NAV editor accepts 0 to 99999.9999 with four decimals, and the date editor
        /// is limited to the years 2000 through 2199.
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
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ucboFund = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.ucboInsurer = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.udteNAVDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.unumNAV = new Bralerio.Windows.Forms.InfragisticsExtended.UltraNumericEditorEx();
            this.ulblNAV = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDate = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucboFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteNAVDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumNAV)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ultraGroupBox1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.ultraGroupBox1.Appearance = appearance1;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBox1.Controls.Add(this.btnOk);
            this.ultraGroupBox1.Controls.Add(this.btnCancel);
            this.ultraGroupBox1.Controls.Add(this.ucboFund);
            this.ultraGroupBox1.Controls.Add(this.ucboInsurer);
            this.ultraGroupBox1.Controls.Add(this.udteNAVDate);
            this.ultraGroupBox1.Controls.Add(this.unumNAV);
            this.ultraGroupBox1.Controls.Add(this.ulblNAV);
            this.ultraGroupBox1.Controls.Add(this.ulblDate);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 10);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(304, 134);
            this.ultraGroupBox1.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(66, 125);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(61, 22);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "&Ok";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(133, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Close";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ucboFund
            // 
            this.ucboFund.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucboFund.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboFund.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucboFund.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucboFund.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucboFund.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucboFund.LimitToList = true;
            this.ucboFund.Location = new System.Drawing.Point(66, 43);
            this.ucboFund.Name = "ucboFund";
            this.ucboFund.NullText = "(None)";
            this.ucboFund.Size = new System.Drawing.Size(220, 23);
            this.ucboFund.TabIndex = 3;
            // 
            // ucboInsurer
            // 
            this.ucboInsurer.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucboInsurer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboInsurer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucboInsurer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucboInsurer.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucboInsurer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucboInsurer.LimitToList = true;
            this.ucboInsurer.Location = new System.Drawing.Point(66, 14);
            this.ucboInsurer.Name = "ucboInsurer";
            this.ucboInsurer.NullText = "(None)";
            this.ucboInsurer.Size = new System.Drawing.Size(220, 23);
            this.ucboInsurer.TabIndex = 1;
            this.ucboInsurer.ValueChangedEx += new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx.ValueChangedExHandler(this.ucboInsurer_ValueChangedEx);
            // 
            // udteNAVDate
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.udteNAVDate.Appearance = appearance2;
            this.udteNAVDate.BackColor = System.Drawing.Color.White;
            this.udteNAVDate.DateTime = new System.DateTime(2008, 4, 1, 0, 0, 0, 0);
            this.udteNAVDate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.udteNAVDate.Location = new System.Drawing.Point(66, 72);
            this.udteNAVDate.MaxDate = new System.DateTime(2199, 12, 31, 0, 0, 0, 0);
            this.udteNAVDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udteNAVDate.Name = "udteNAVDate";
            this.udteNAVDate.Size = new System.Drawing.Size(90, 22);
            this.udteNAVDate.TabIndex = 5;
            this.udteNAVDate.Value = new System.DateTime(2008, 4, 1, 0, 0, 0, 0);
            // 
            // unumNAV
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.BorderColor = System.Drawing.Color.DarkGray;
            appearance3.ForeColorDisabled = System.Drawing.Color.Gray;
            this.unumNAV.Appearance = appearance3;
            this.unumNAV.BackColor = System.Drawing.Color.White;
            this.unumNAV.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.unumNAV.FormatString = "0.0000";
            this.unumNAV.Location = new System.Drawing.Point(66, 100);
            this.unumNAV.MaskInput = "{double:5.4}";
            this.unumNAV.MaxValue = 99999.9999;
            this.unumNAV.MinValue = 0;
            this.unumNAV.Name = "unumNAV";
            this.unumNAV.Nullable = true;
            this.unumNAV.NullText = "0.0000";
            this.unumNAV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unumNAV.Size = new System.Drawing.Size(90, 20);
            this.unumNAV.TabIndex = 7;
            this.unumNAV.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unumNAV.UseAppStyling = false;
            this.unumNAV.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ulblNAV
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ulblNAV.Appearance = appearance4;
            this.ulblNAV.AutoSize = true;
            this.ulblNAV.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblNAV.Location = new System.Drawing.Point(12, 103);
            this.ulblNAV.Name = "ulblNAV";
            this.ulblNAV.Size = new System.Drawing.Size(26, 15);
            this.ulblNAV.TabIndex = 6;
            this.ulblNAV.Text = "&NAV";
            this.ulblNAV.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblDate
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ulblDate.Appearance = appearance5;
            this.ulblDate.AutoSize = true;
            this.ulblDate.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblDate.Location = new System.Drawing.Point(12, 76);
            this.ulblDate.Name = "ulblDate";
            this.ulblDate.Size = new System.Drawing.Size(28, 15);
            this.ulblDate.TabIndex = 4;
            this.ulblDate.Text = "&Date";
            this.ulblDate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraLabel6
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.Name = "Trebuchet MS";
            appearance6.FontData.SizeInPoints = 8.25F;
            this.ultraLabel6.Appearance = appearance6;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.ImageSize = new System.Drawing.Size(8, 10);
            this.ultraLabel6.Location = new System.Drawing.Point(12, 18);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(42, 15);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "&Insurer";
            this.ultraLabel6.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraLabel1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.FontData.BoldAsString = "True";
            appearance7.FontData.Name = "Trebuchet MS";
            appearance7.FontData.SizeInPoints = 8.25F;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(12, 47);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(31, 15);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "&Fund";
            this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // NAVEntry
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(321, 153);
            this.Controls.Add(this.ultraGroupBox1);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.Location = new System.Drawing.Point(8, 8);
            this.Name = "NAVEntry";
            this.Text = "NAV Entry";
            this.UsePaging = true;
            this.Load += new System.EventHandler(this.NAVEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucboFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteNAVDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unumNAV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Forms Events

        /// <summary>
        /// Permissions and the insurer list are set up before the calendar prefill, so the combos
        /// already have data sources when their values are assigned.
        /// </summary>
        private void NAVEntry_Load(object sender, System.EventArgs e)
        {
            SetMenu();
            SetCombo();
            if (this.IsNavCalendar)
            {
                this.MinimizeBox = false;
                btnOk.Visible = true;
                btnCancel.Visible = true;
                // Growing the group box from 134 to 159 and the form to 210 uncovers the Ok and
                // Close buttons, which sit at y 125 and 126 inside the box.
                ultraGroupBox1.Height = 159;
                this.Height = 210;
                // The insurer is set before the fund because an insurer change clears the fund
                // combo and reloads its list, which would wipe a fund assigned earlier.
                this.ucboInsurer.Value = this.InsuID; 
                this.ucboFund.Value = this.FundID; 
                this.udteNAVDate.Value = this.NAVDate;
                // Only the NAV editor stays enabled, so Ok saves a price for exactly the insurer,
                // fund and date the opener supplied.
                this.ucboInsurer.Enabled = false;
                this.ucboFund.Enabled = false;
                this.udteNAVDate.Enabled = false;
                this.unumNAV.Value = this.NAV;
            }
        }

        /// <summary>
        /// Creates the lookup bridge, binds the insurer lookup table, hides every column except the
        /// description and preselects the first insurer. Errors from the application exception type
        /// pass through unchanged, and any other exception is wrapped with this method's name, the
        /// same pattern the other methods use.
        /// </summary>
        private void SetCombo()
        {
            try
            {
                Bralerio.AppServices.BridgeFactory.VMGold.MI.LookUpBridgeFactory lookUpBridgeFactory = new Bralerio.AppServices.BridgeFactory.VMGold.MI.LookUpBridgeFactory();
                iMILookUpBridge = lookUpBridgeFactory.GetLookUpBridge(DataLibrary);

                DataTable dataTableLookUp = iMILookUpBridge.LookUpData(MILookUpType.Insurer);

                this.ucboInsurer.DataSource = dataTableLookUp;
                this.ucboInsurer.DisplayMember = "LookUpDescription";
                this.ucboInsurer.ValueMember = "LookUpID";
                // Columns are looked up by name, so the lookup table must contain all four columns
                // or the indexer throws and the catch below wraps the error.
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["Select"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["InsuShorName"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["WebSite"].Hidden = true;
                // The description column is made 25 pixels narrower than the combo, for example
                // 220 - 25 = 195 at the designed size.
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width = this.ucboInsurer.Width - 25;
                this.ucboInsurer.DisplayLayout.Bands[0].ColHeadersVisible = false;
                // An empty insurer table leaves the selection unchanged and no fund list is
                // loaded.
                if (dataTableLookUp.Rows != null && dataTableLookUp.Rows.Count > 0)
                    this.ucboInsurer.Value = dataTableLookUp.Rows[0]["LookUpID"]; 
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.Exception sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in "
                    + "Bralerio.Windows.Forms.VMGold.MI.DEMaster.NAVEntry.SetCombo() " + sysException.Message, sysException);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The base mode change runs first. Stale error markers are then cleared, and the input
        /// group is enabled for Add and Edit but disabled for View; any other mode leaves it as it
        /// was.
        /// </summary>
        public override void SetMode(Mode newMode)
        {
            try
            {
                base.SetMode(newMode);
                ResetErrors();
                switch (newMode)
                {
                    case Mode.Add:
                        ultraGroupBox1.Enabled = true;
                        ultraLabel6.Focus();
                        ucboInsurer.Focus();
                        break;

                    case Mode.Edit:
                        ultraGroupBox1.Enabled = true;
                        ultraLabel6.Focus();
                        ucboInsurer.Focus();
                        break;

                    case Mode.View:
                        ultraGroupBox1.Enabled = false;
                        break;
                }
                // Cleared last, so the mode switch and focus moves are not counted as user edits.
                base.IsDataModified = false;
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in "
                    + "Bralerio.Windows.Forms.VMGold.MI.NAVEntry.SetMode()"
                    + sysException.Message, sysException);
            }
        }

        #endregion

        #region overrided Methods

        /// <summary>
        /// Copies the current row into the controls after the base refresh. The date is passed to
        /// the editor as a string, and a database null price empties the NAV editor.
        /// </summary>
        public override void RefreshData()
        {
            try
            {
                base.RefreshData();
                this.ucboInsurer.Value = CurrentDataRow["InsuID"];
                this.ucboFund.Value = CurrentDataRow["FundID"];
                udteNAVDate.Value = Convert.ToString(CurrentDataRow["NAVDate"]);
                if (CurrentDataRow["NAV"] != System.DBNull.Value)
                    unumNAV.Value = Convert.ToDouble(CurrentDataRow["NAV"]);
                else
                    unumNAV.Value = null;

                ultraLabel6.Focus();
                ucboInsurer.Focus();
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in " +
                    "Bralerio.Windows.Forms.VMGold.MI.NAVEntry.RefreshData()" + sysException.Message,
                    sysException);
            }
        }

        /// <summary>
        /// Empties all four inputs after the base clear, so a new record starts with no insurer,
        /// fund, date or price.
        /// </summary>
        public override void ClearData()
        {
            try
            {
                base.ClearData();
                this.ucboInsurer.Value = null;
                this.ucboFund.Value = null;
                this.udteNAVDate.Value = null;
                this.unumNAV.Value = null;
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception
                    (" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.NAVEntry.ClearData()" + sysException.Message,
                    sysException);
            }
        }

        /// <summary>
        /// The bridge is created before the base call so it exists for the rest of the record
        /// cycle, and the key table is then loaded in SortColumn order.
        /// </summary>
        public override void SetPrimaryKeyTable()
        {
            try
            {
                ideMasterBridgeExtended = MIDEMasterBridgeFactory.GetDEMasterBridgeExtended(DataLibrary, MIDEMaster.NAV);
                base.SetPrimaryKeyTable();
                PrimaryKeyTable = ideMasterBridgeExtended.GetMasterKeyData(SortColumn);
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in " +
                    "Bralerio.Windows.Forms.VMGold.MI.NAVEntry.SetPrimaryKeyTable()" + sysException.Message,
                    sysException);
            }
        }

        /// <summary>
        /// With isStructureOnly the bridge returns an empty row with the right columns for a new
        /// record; otherwise it returns the row for PrimaryKeyValue.
        /// </summary>
        public override void SetCurrentDataRow(bool isStructureOnly)
        {
            try
            {
                base.SetCurrentDataRow(isStructureOnly);
                CurrentDataRow = isStructureOnly ? ideMasterBridgeExtended.GetMasterRow() : ideMasterBridgeExtended.GetMasterRow(PrimaryKeyValue);
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception
                    (" SYSTEM EXCEPTION Occured in " +
                    "Bralerio.Windows.Forms.VMGold.MI.NAVEntry.SetCurrentDataRow()" +
                    sysException.Message, sysException);
            }
        }

        /// <summary>
        /// Checks every field first and collects all failures rather than stopping at the first.
        /// Then it fills CurrentDataRow and calls base.SaveData only when the bridge reports
        /// success. Validation failures are caught here and shown on the controls, so the caller
        /// sees no exception for them.
        /// </summary>
        public override void SaveData()
        {
            ResetErrors();

            try
            {
                Bralerio.AppServices.Exception.ErrorCollection errorCollection = new Bralerio.AppServices.Exception.ErrorCollection();
                if (ucboInsurer.Value == null)
                    errorCollection.Add(new Bralerio.AppServices.Exception.Error(
                        Bralerio.AppServices.Exception.ErrorTypes.Validation,
                        Bralerio.AppServices.Exception.SeverityTypes.High, 0, "ucboInsurer",
                        "Select a Insurer."));
                if (ucboFund.Value == null)
                    errorCollection.Add(new Bralerio.AppServices.Exception.Error(
                        Bralerio.AppServices.Exception.ErrorTypes.Validation,
                        Bralerio.AppServices.Exception.SeverityTypes.High, 0, "ucboFund",
                        "Select a Fund."));
                // Convert.ToDateTime returns DateTime.MinValue for a null object, so this line
                // does not throw when the date is empty; the null test below still records the
                // error.
                DateTime dtNavDate = Convert.ToDateTime(udteNAVDate.Value);
                // Both dates are formatted to day, month and year and parsed back, which drops the
                // time of day. A date of today at 15:30 therefore equals today and passes, while
                // tomorrow fails.
                if (udteNAVDate.Value == null || Convert.ToDateTime(dtNavDate.ToString("dd/MMM/yyyy")) > Convert.ToDateTime(DateTime.Today.ToString("dd/MMM/yyyy")))
                    errorCollection.Add(new Bralerio.AppServices.Exception.Error(
                        Bralerio.AppServices.Exception.ErrorTypes.Validation,
                        Bralerio.AppServices.Exception.SeverityTypes.High, 0, "udteNAVDate",
                        "NAV Entry for future date not allowed."));
                if (unumNAV.Value == System.DBNull.Value || Convert.ToDouble(this.unumNAV.Value) == 0)
                    errorCollection.Add(new Bralerio.AppServices.Exception.Error(
                        Bralerio.AppServices.Exception.ErrorTypes.Validation,
                        Bralerio.AppServices.Exception.SeverityTypes.High, 0, "unumNAV",
                        "Please enter NAV value."));

                // Throwing the collection sends control to the catch below, where each error is
                // shown on its control.
                if (errorCollection.Filter(Bralerio.AppServices.Exception.ErrorTypes.Validation).Count >= 1)
                    throw new Bralerio.AppServices.Exception.Exception(errorCollection);

                // The row is filled only after all checks pass, so a rejected save leaves
                // CurrentDataRow untouched.
                PopulateCurrentData();

                if (ideMasterBridgeExtended.SaveMaster(CurrentDataRow))
                    base.SaveData();
            }
            catch (Bralerio.AppServices.Exception.Exception appException)
            {
                // Each validation error is marked on its control, and focus goes only to the
                // source of the first one returned. For example, with insurer and NAV both
                // missing, both are marked and the insurer combo gets focus.
                if (appException.Errors.Filter(Bralerio.AppServices.Exception.ErrorTypes.Validation).Count > 0)
                {
                    int intCount = 0;
                    foreach (Bralerio.AppServices.Exception.Error error in appException.Errors.Filter(Bralerio.AppServices.Exception.ErrorTypes.Validation))
                    {
                        // Sources are matched after trimming. An unrecognised source is skipped
                        // but still advances intCount, so if it comes first, no control receives
                        // focus.
                        switch (error.ErrorSource.Trim())
                        {
                            case "ucboInsurer":
                                this.errorProvider.SetError(this.ucboInsurer, error.ErrorMessage);
                                if (intCount == 0)
                                {
                                    this.ucboInsurer.Focus();
                                }
                                break;

                            case "ucboFund":
                                this.errorProvider.SetError(this.ucboFund, error.ErrorMessage);
                                if (intCount == 0)
                                {
                                    this.ucboFund.Focus();
                                }
                                break;

                            case "udteNAVDate":
                                this.errorProvider.SetError(this.udteNAVDate, error.ErrorMessage);
                                if (intCount == 0)
                                {
                                    this.udteNAVDate.Focus();
                                }
                                break;

                            case "unumNAV":
                                this.errorProvider.SetError(this.unumNAV, error.ErrorMessage);
                                if (intCount == 0)
                                {
                                    this.unumNAV.Focus();
                                }
                                break;

                        }

                        intCount++;
                    }
                }
                else
                {
                    // Non-validation application errors, such as a failure reported during the
                    // bridge save, are passed on to the caller.
                    throw appException;
                }
            }
            catch (System.Exception sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in "
                    + "Bralerio.Windows.Forms.VMGold.MI.DEMaster.NAVEntry.SaveData() "
                    + sysException.Message, sysException);
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button; answering No returns without
        /// touching the record. The key is converted to an int for the bridge, and the base delete
        /// runs only after the bridge call returns.
        /// </summary>
        public override void DeleteData(object primaryKeyValue)
        {
            try
            {
                if (Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("Are you sure you want to delete this NAV record ?",
                    "DELETE Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                ideMasterBridgeExtended.DeleteMaster(Convert.ToInt32(primaryKeyValue));
                base.DeleteData(primaryKeyValue);
            }
            catch (System.SystemException sysException)
            {
                // Only system exceptions are wrapped here; application exceptions from the bridge
                // reach the caller unchanged.
                throw new Bralerio.AppServices.Exception.Exception
                    ("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.NAVEntry.DeleteData()"
                    + sysException.Message, sysException);
            }
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Writes the inputs into CurrentDataRow: an empty insurer or fund, null or DBNull, becomes
        /// a database null, and the date and price are copied as the editors hold them. The current
        /// user's ID goes into ModiBy and the calendar flag is stored with the row.
        /// </summary>
        private void PopulateCurrentData()
        {
            try
            {
                if (this.ucboInsurer.Value == null || this.ucboInsurer.Value == System.DBNull.Value)
                {
                    CurrentDataRow["InsuID"] = System.DBNull.Value;
                }
                else
                {
                    CurrentDataRow["InsuID"] = this.ucboInsurer.Value;
                }


                if (this.ucboFund.Value == null || this.ucboFund.Value == System.DBNull.Value)
                {
                    CurrentDataRow["FundID"] = System.DBNull.Value;
                }
                else
                {
                    CurrentDataRow["FundID"] = this.ucboFund.Value;
                }
               

                CurrentDataRow["NAVDate"] = udteNAVDate.Value;
                CurrentDataRow["NAV"] = unumNAV.Value;
                CurrentDataRow["ModiBy"] = ApplicationUser.UserID;
                CurrentDataRow["IsNavCalendar"] = IsNavCalendar;
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in "
                    + "Bralerio.Windows.Forms.VMGold.MI.BonusMaster.PopulateCurrentData()" + sysException.Message,
                    sysException);
            }
        }


        /// <summary>
        /// Setting an empty message on ErrorProvider removes that control's error marker; all four
        /// inputs are cleared together.
        /// </summary>
        private void ResetErrors()
        {
            try
            {
                errorProvider.SetError(this.ucboInsurer, "");
                errorProvider.SetError(this.ucboFund, "");
                errorProvider.SetError(this.udteNAVDate, "");
                errorProvider.SetError(this.unumNAV, "");
            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in "
                    + "Bralerio.Windows.Forms.VMGold.MI.NAVEntry.ResetErrors()"
                    + sysException.Message, sysException);
            }
        }

        /// <summary>
        /// The fund value and list are dropped before any reload, so a fund from the previous
        /// insurer cannot stay selected. A null insurer leaves the fund list empty.
        /// </summary>
        private void ucboInsurer_ValueChangedEx(object sender, EventArgs e)
        {
            try
            {
                this.ucboFund.Value = null;
                this.ucboFund.DataSource = null;
                if (this.ucboInsurer.Value != null)
                {
                    errorProvider.SetError(this.ucboInsurer, "");
                    FillFund();
                }

            }
            catch (Bralerio.AppServices.Exception.Exception baseException)
            {
                throw baseException;
            }
            catch (System.SystemException sysException)
            {
                throw new Bralerio.AppServices.Exception.Exception
                    (" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.BonusMaster.ucboInsurer_ValueChangedEx()" +
                    sysException.Message, sysException);
            }
        }

        /// <summary>
        /// Queries the funds for the selected insurer through the InsurerID parameter, binds them
        /// with only the description column visible, and preselects the first fund.
        /// </summary>
        private void FillFund()
        {
            try
            {
                DataTable dataTableLookUp;
                DBParameters dbParameters = new DBParameters();
                dbParameters.Add(new DBParameter("InsurerID", this.ucboInsurer.Value));

                dataTableLookUp = iMILookUpBridge.LookUpData(MILookUpType.InsurerWiseFund, dbParameters);

                this.ucboFund.DataSource = dataTableLookUp;
                this.ucboFund.ValueMember = "LookUpID";
                this.ucboFund.DisplayMember = "LookupDescription";
                this.ucboFund.DisplayLayout.Bands[0].ColHeadersVisible = false;
                this.ucboFund.DisplayLayout.Bands[0].Columns["Select"].Hidden = true;
                this.ucboFund.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
                this.ucboFund.DisplayLayout.Bands[0].Columns["LookupDescription"].Width = this.ucboFund.Width - 25;
                // The value is reset so an empty fund list ends with no fund selected instead of a
                // leftover value.
                this.ucboFund.Value = null;

                if(this.ucboFund.Rows.Count > 0)
                {
                   this.ucboFund.Value = dataTableLookUp.Rows[0]["LookUpID"];
                }
            }
            catch (Bralerio.AppServices.Exception.Exception appException)
            {
                throw appException;
            }
            catch (System.Exception ex)
            {
                throw new Bralerio.AppServices.Exception.Exception
                    (" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.NAVEntry.FillFund()" +
                    ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts the three permission strings into the base form's enable flags, for example Add
        /// "0" gives EnableAdd false and Add "1" gives true. NAVEntry_Load calls it, so the strings
        /// must be set before the form loads.
        /// </summary>
        private void SetMenu()
        {
            if (Add == "0")
            {
                EnableAdd = false;
            }
            else
            {
                EnableAdd = true;
            }
            if (Edit == "0")
            {
                EnableEdit = false;
            }
            else
            {
                EnableEdit = true;
            }
            if (Delete == "0")
            {
                EnableDelete = false;
            }
            else
            {
                EnableDelete = true;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Set by the opener before the form loads; only SetMenu reads them.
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

        /// <summary>
        /// Read only by NAVEntry_Load in calendar mode to preset the insurer combo.
        /// </summary>
        public int InsuID
        {
            get
            {
                return insuID;
            }
            set
            {
                insuID = value;
            }
        }

        public int FundID
        {
            get
            {
                return fundID;
            }
            set
            {
                fundID = value;
            }
        }

        /// <summary>
        /// Held as a string and assigned directly to the date editor's value in calendar mode.
        /// </summary>
        public string NAVDate 
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        /// <summary>
        /// In calendar mode this is the price shown at load; after a successful Ok it holds the
        /// price that was saved.
        /// </summary>
        public decimal NAV
        {
            get
            {
                return nav;
            }
            set
            {
                nav = value;
            }
        }

        /// <summary>
        /// Must be set before the form loads, because NAVEntry_Load checks it only once.
        /// </summary>
        public bool IsNavCalendar
        {
            get
            {
                return isNavCalendar;
            }
            set
            {
                isNavCalendar = value;
            }
        }
        #endregion

        #region Button Click Events
        /// <summary>
        /// Repeats the price check from SaveData so an empty or zero price is flagged without
        /// building a row. The bridge is created here because calendar mode may not have called
        /// SetPrimaryKeyTable. SetCurrentDataRow(true) then supplies an empty row for SaveData to
        /// fill.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (unumNAV.Value == System.DBNull.Value || Convert.ToDouble(unumNAV.Value) == 0)
            {
                errorProvider.SetError(this.unumNAV, "Please enter NAV value.");
                this.unumNAV.Focus();
            }
            else
            {
                ideMasterBridgeExtended = MIDEMasterBridgeFactory.GetDEMasterBridgeExtended(DataLibrary, MIDEMaster.NAV);
                SetCurrentDataRow(true);
                SaveData();
                // The dialog closes only once the record was saved: base.SaveData then shows it,
                // which sets PrimaryKeyValue. NAV is updated after that, so the opener reads back
                // the value that was saved.
                if (PrimaryKeyValue != null)
                {
                    NAV = Convert.ToDecimal(unumNAV.Value);
                    this.Close();
                }

            }
        }

        /// <summary>
        /// Closes without saving, so NAV keeps the value the opener passed in.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        #endregion
    }
}
