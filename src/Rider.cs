/*
 * Runs a data-entry form for one rider record: an insurer chosen from a lookup combo, a name, a
 * short name, a description and a numeric rider ID that appears only for one insurer. On load it
 * fills the insurer combo and applies the Add/Edit/Delete permission strings to the base form. The
 * overridden hooks link the form to a master bridge. SetPrimaryKeyTable creates that bridge and
 * must run before SetCurrentDataRow, SaveData or DeleteData, which all call it. SaveData validates
 * the controls, copies them into CurrentDataRow through PopulateCurrentData, and saves the row.
 * The showVMProRideID flag is set by ShowVMProRideID and read by SaveData to decide whether the
 * rider ID is required.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.Shared.VMGold.MI;
using Bralerio.AppServices.BridgeFactory.VMGold.MI;
using Bralerio.AppServices.Exception;

namespace Bralerio.Windows.Forms.VMGold.MI
{
	/// <summary>
	/// Summary description for Rider.
	/// </summary>
	public class Rider : Bralerio.Windows.Forms.VMGold.BaseForm.BaseDataEntryForm
	{
		#region " Controls "

		/// <summary>
		/// Stays null until SetPrimaryKeyTable assigns it, and every later load, save and delete
		/// goes through it.
		/// </summary>
		private Bralerio.AppServices.IBridge.VMGold.IDEMasterBridgeExtended ideMasterBridgeExtended = null;
		/// <summary>
		/// Assigned and used only in SetCombo.
		/// </summary>
		private Bralerio.AppServices.IBridge.VMGold.MI.ILookUpBridge iMILookUpBridge = null;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtRiderShortName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtRiderDesciption;
		private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtRiderName;
		private Infragistics.Win.Misc.UltraLabel ulblVMProRideID;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		/// <summary>
		/// The mask and range accept whole numbers from 0 to 999, and the editor may be empty. It
		/// starts hidden and only ShowVMProRideID makes it visible.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor unumVMProRideID;
		
		#endregion

		#region " Variables "

		private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboInsurer;
		private string applicationName="";
		/// <summary>
		/// Recomputed on each ShowVMProRideID call. When true, SaveData rejects an empty or zero
		/// rider ID.
		/// </summary>
		private bool showVMProRideID = false;
		private bool dwtSupport = false;
		private System.ComponentModel.Container components = null;
		#endregion

		public Rider()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtRiderShortName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtRiderDesciption = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.utxtRiderName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
			this.ulblVMProRideID = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.unumVMProRideID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ucboInsurer = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRiderShortName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRiderDesciption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRiderName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.unumVMProRideID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel4
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.Name = "Trebuchet MS";
			appearance2.FontData.SizeInPoints = 8.25F;
			this.ultraLabel4.Appearance = appearance2;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel4.Location = new System.Drawing.Point(12, 46);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(66, 15);
			this.ultraLabel4.TabIndex = 2;
			this.ultraLabel4.Text = "Rider &Name";
			this.ultraLabel4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ultraLabel1
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Trebuchet MS";
			appearance3.FontData.SizeInPoints = 8.25F;
			this.ultraLabel1.Appearance = appearance3;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel1.ImageSize = new System.Drawing.Size(8, 10);
			this.ultraLabel1.Location = new System.Drawing.Point(12, 18);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(42, 15);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "&Insurer";
			this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ultraLabel2
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.FontData.BoldAsString = "True";
			appearance4.FontData.Name = "Trebuchet MS";
			appearance4.FontData.SizeInPoints = 8.25F;
			this.ultraLabel2.Appearance = appearance4;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(12, 75);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(97, 15);
			this.ultraLabel2.TabIndex = 4;
			this.ultraLabel2.Text = "Rider &Short Name";
			this.ultraLabel2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// utxtRiderShortName
			// 
			this.utxtRiderShortName.Location = new System.Drawing.Point(130, 71);
			this.utxtRiderShortName.MaxLength = 10;
			this.utxtRiderShortName.Name = "utxtRiderShortName";
			this.utxtRiderShortName.Size = new System.Drawing.Size(206, 22);
			this.utxtRiderShortName.TabIndex = 5;
			this.utxtRiderShortName.Validated += new System.EventHandler(this.utxtRiderShortName_Validated);
			// 
			// ultraLabel3
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.FontData.BoldAsString = "True";
			appearance5.FontData.Name = "Trebuchet MS";
			appearance5.FontData.SizeInPoints = 8.25F;
			this.ultraLabel3.Appearance = appearance5;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(12, 105);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(96, 15);
			this.ultraLabel3.TabIndex = 6;
			this.ultraLabel3.Text = "Rider &Description";
			this.ultraLabel3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// utxtRiderDesciption
			// 
			this.utxtRiderDesciption.Location = new System.Drawing.Point(130, 99);
			this.utxtRiderDesciption.MaxLength = 0;
			this.utxtRiderDesciption.Multiline = true;
			this.utxtRiderDesciption.Name = "utxtRiderDesciption";
			this.utxtRiderDesciption.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.utxtRiderDesciption.Size = new System.Drawing.Size(370, 413);
			this.utxtRiderDesciption.TabIndex = 7;
			// 
			// utxtRiderName
			// 
			this.utxtRiderName.Location = new System.Drawing.Point(130, 43);
			this.utxtRiderName.Name = "utxtRiderName";
			this.utxtRiderName.Size = new System.Drawing.Size(370, 22);
			this.utxtRiderName.TabIndex = 3;
			this.utxtRiderName.Validated += new System.EventHandler(this.utxtRiderName_Validated);
			this.utxtRiderName.Leave += new System.EventHandler(this.utxtRiderName_Leave);
			// 
			// ulblVMProRideID
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			appearance12.FontData.BoldAsString = "True";
			appearance12.FontData.Name = "Trebuchet MS";
			appearance12.FontData.SizeInPoints = 8.25F;
			this.ulblVMProRideID.Appearance = appearance12;
			this.ulblVMProRideID.AutoSize = true;
			this.ulblVMProRideID.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ulblVMProRideID.Location = new System.Drawing.Point(371, 18);
			this.ulblVMProRideID.Name = "ulblVMProRideID";
			this.ulblVMProRideID.Size = new System.Drawing.Size(83, 15);
			this.ulblVMProRideID.TabIndex = 8;
			this.ulblVMProRideID.Text = "VMPro Rider ID";
			this.ulblVMProRideID.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ulblVMProRideID.Visible = false;
			// 
			// ultraGroupBox1
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(126)), ((System.Byte)(126)), ((System.Byte)(126)));
			this.ultraGroupBox1.Appearance = appearance13;
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularEtched;
			this.ultraGroupBox1.Controls.Add(this.unumVMProRideID);
			this.ultraGroupBox1.Controls.Add(this.ulblVMProRideID);
			this.ultraGroupBox1.Controls.Add(this.ucboInsurer);
			this.ultraGroupBox1.Controls.Add(this.utxtRiderName);
			this.ultraGroupBox1.Controls.Add(this.utxtRiderDesciption);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.utxtRiderShortName);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 10);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(517, 526);
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// unumVMProRideID
			// 
			appearance1.FontData.BoldAsString = "False";
			appearance1.FontData.SizeInPoints = 8.25F;
			this.unumVMProRideID.Appearance = appearance1;
			this.unumVMProRideID.AutoSize = false;
			this.unumVMProRideID.FormatString = "";
			this.unumVMProRideID.Location = new System.Drawing.Point(457, 14);
			this.unumVMProRideID.MaskInput = "nnn";
			this.unumVMProRideID.MaxValue = ((object)(999));
			this.unumVMProRideID.MinValue = ((object)(0));
			this.unumVMProRideID.Name = "unumVMProRideID";
			this.unumVMProRideID.Nullable = true;
			this.unumVMProRideID.PromptChar = ' ';
			this.unumVMProRideID.Size = new System.Drawing.Size(43, 22);
			this.unumVMProRideID.TabIndex = 32;
			this.unumVMProRideID.Value = null;
			this.unumVMProRideID.Visible = false;
			this.unumVMProRideID.Validated += new System.EventHandler(this.unumVMProRideID_Validated);
			// 
			// ucboInsurer
			// 
			this.ucboInsurer.AllowNull = Infragistics.Win.DefaultableBoolean.True;
			this.ucboInsurer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ucboInsurer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ucboInsurer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ucboInsurer.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
			this.ucboInsurer.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ucboInsurer.LimitToList = true;
			this.ucboInsurer.Location = new System.Drawing.Point(130, 14);
			this.ucboInsurer.Name = "ucboInsurer";
			this.ucboInsurer.NullText = "(None)";
			this.ucboInsurer.Size = new System.Drawing.Size(220, 23);
			this.ucboInsurer.TabIndex = 2;
			this.ucboInsurer.ValueChanged += new System.EventHandler(this.ucboInsurer_ValueChanged);
			this.ucboInsurer.Validated += new System.EventHandler(this.ucboInsurer_Validated);
			// 
			// Rider
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(546, 552);
			this.Controls.Add(this.ultraGroupBox1);
			this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.Location = new System.Drawing.Point(8, 8);
			this.Name = "Rider";
			this.Text = "Policy Rider";
			this.UsePaging = true;
			this.Load += new System.EventHandler(this.Rider_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRiderShortName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRiderDesciption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtRiderName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.unumVMProRideID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region " Events "
			

		/// <summary>
		/// Filling the combo selects its first insurer, and that change runs ShowVMProRideID.
		/// SetMenu reads the Add/Edit/Delete strings, so they must be set before the form loads.
		/// </summary>
		private void Rider_Load(object sender, System.EventArgs e)
		{
			
			SetCombo();
			
			SetMenu();
			
		}
		#endregion

		#region " Overridden Methods "

		/// <summary>
		/// Binds the insurer lookup table to the combo. The table is expected to contain the
		/// LookUpID, LookUpDescription, Select, WebSite and InsuShorName columns, because each of
		/// them is addressed by name. Only the description stays visible.
		/// </summary>
		private void SetCombo()
		{
			try
			{
				LookUpBridgeFactory objLookUpBridgeFactory = new LookUpBridgeFactory();
				iMILookUpBridge = objLookUpBridgeFactory.GetLookUpBridge(this.DataLibrary);

				DataTable resultDataTable = iMILookUpBridge.LookUpData(MILookUpType.Insurer);
				this.ucboInsurer.DataSource		=	resultDataTable;
				this.ucboInsurer.DisplayMember	=	"LookUpDescription";
				this.ucboInsurer.ValueMember	=	"LookUpID";
				this.ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
				this.ucboInsurer.DisplayLayout.Bands[0].Columns["Select"].Hidden = true;
				this.ucboInsurer.DisplayLayout.Bands[0].Columns["WebSite"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["InsuShorName"].Hidden = true;

				// With the combo's designer width of 220 this column becomes 195 wide.
				this.ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width = this.ucboInsurer.Width - 25;
				this.ucboInsurer.DisplayLayout.Bands[0].ColHeadersVisible = false;

				// An empty lookup table leaves the combo without a value, so it shows its "(None)"
				// null text. Any other table preselects its first row's ID.
				if(resultDataTable.Rows != null && resultDataTable.Rows.Count>0) 
					this.ucboInsurer.Value = resultDataTable.Rows[0]["LookUpID"];
			}
				catch(Bralerio.AppServices.Exception.Exception ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				// Application exceptions pass through as they are. Any other exception is wrapped
				// with its message, and the original is kept as the inner exception.
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.DEMaster.ULIPFundMaster.SetCombo() " + ex.Message, ex);
			}
			
		}
        /// <summary>
        /// This overrided method is called to set the Mode
        /// </summary>
        /// <param name="newMode">Mode Type</param>
        public override void SetMode(Bralerio.Windows.Forms.VMGold.BaseForm.Mode newMode)
        {
            try
            {
                // The base mode change runs first. ResetErrors then clears error flags left by an
                // earlier failed save.
                base.SetMode(newMode);

                ResetErrors();
                switch (newMode)
                {
                    // Add and Edit behave the same: the fields become editable, focus lands on the
                    // insurer combo, and the rider ID's visibility is recomputed.
                    case Bralerio.Windows.Forms.VMGold.BaseForm.Mode.Add:
                        //set control visibility to true (Enable true )
                        this.ultraGroupBox1.Enabled = true;
                        ultraLabel1.Focus();
                        ucboInsurer.Focus();
                        ShowVMProRideID();

                        break;
                    case Bralerio.Windows.Forms.VMGold.BaseForm.Mode.Edit:
                        this.ultraGroupBox1.Enabled = true;
                        ultraLabel1.Focus();
                        ucboInsurer.Focus();
                        ShowVMProRideID();

                        break;
                    // ShowVMProRideID reads this.Mode, so it hides the rider ID here only if Mode
                    // already reads Browse after base.SetMode.
                    case Bralerio.Windows.Forms.VMGold.BaseForm.Mode.Browse:
                        this.ultraGroupBox1.Enabled = false;
                        ShowVMProRideID();
                        //set control visibility to false (Enable false)
                        break;
                }

            }
            catch (Bralerio.AppServices.Exception.Exception dbxEx)
            {
                throw dbxEx;
            }
            catch (System.SystemException sysEx)
            {
                // Only SystemException is wrapped here. Other exception types leave SetMode
                // unchanged.
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.Rider.SetMode()" + sysEx.Message, sysEx);
            }

        }
		/// <summary>
		/// This overrided method is called to refresh the data
		/// </summary>
		public override void RefreshData()
		{
			try
			{
				base.RefreshData ();
				
				// Setting the combo value raises ValueChanged, which shows or hides the rider ID
				// for this record's insurer. Convert.ToString turns DBNull columns into empty
				// text. The raw VMProRideID, which may be DBNull, goes into the nullable editor.
				this.ucboInsurer.Value = this.CurrentDataRow["InsuID"];
				this.utxtRiderName.Text = Convert.ToString (this.CurrentDataRow["RideName"]);
				this.utxtRiderShortName.Text = Convert.ToString (this.CurrentDataRow["RideShorName"]);
				this.utxtRiderDesciption.Text = Convert.ToString (this.CurrentDataRow["RideDeta"]);
				this.unumVMProRideID.Value	= this.CurrentDataRow["VMProRideID"];

				ultraLabel1.Focus();
				ucboInsurer.Focus();
			}
			catch(Bralerio.AppServices.Exception.Exception dbxEx)
			{
				throw dbxEx;
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Rider.RefreshData()" + sysEx.Message, sysEx);
			}
	
		}
        /// <summary>
        /// Empties the three text boxes only. The insurer combo and the rider ID editor keep their
        /// current values.
        /// </summary>
        public override void ClearData()
        {
            try
            {
                base.ClearData();
                utxtRiderDesciption.Text  = "";
                utxtRiderName.Text = "";
                utxtRiderShortName.Text = "";
            }
            catch (Bralerio.AppServices.Exception.Exception dbxEx)
            {
                throw dbxEx;
            }
            catch (System.SystemException sysEx)
            {
                throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Rider.ClearData()" + sysEx.Message, sysEx);
            }
        }
		/// <summary>
		/// This overrided method is called to set the Primary Key Table
		/// </summary>
		public override void SetPrimaryKeyTable ()
		{
			try
			{
				// The bridge is created before base.SetPrimaryKeyTable and the key fetch, so the
				// fetch and all later row operations have it. Keys come back ordered by
				// SortColumn.
				ideMasterBridgeExtended = Bralerio.AppServices.BridgeFactory.VMGold.MI.MIDEMasterBridgeFactory.GetDEMasterBridgeExtended(DataLibrary,MIDEMaster.Rider);
			
				base.SetPrimaryKeyTable ();
				this.PrimaryKeyTable = ideMasterBridgeExtended.GetMasterKeyData (this.SortColumn);
			}
			catch(Bralerio.AppServices.Exception.Exception dbxEx)
			{
				throw dbxEx;
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Rider.SetPrimaryKeyTable()" + sysEx.Message, sysEx);
			}
		}
		/// <summary>
		/// This overrided method is called to set the Current Data Row
		/// </summary>
		/// <param name="isStructureOnly">Is Structure only</param>
		public override void SetCurrentDataRow(bool isStructureOnly)
		{
			try
			{
				base.SetCurrentDataRow (isStructureOnly);
				// With isStructureOnly true the bridge returns a row with no key. Otherwise it
				// returns the row for PrimaryKeyValue.
				this.CurrentDataRow =	isStructureOnly ? ideMasterBridgeExtended.GetMasterRow() : ideMasterBridgeExtended.GetMasterRow (this.PrimaryKeyValue);
			}
			catch(Bralerio.AppServices.Exception.Exception dbxEx)
			{
				throw dbxEx;
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Rider.SetCurrentDataRow()" + sysEx.Message, sysEx);
			}
		}
        /// <summary>
		/// This overrided method is called to save data
		/// </summary>
		public override void SaveData()
		{			
			// Clears earlier error flags first, so only the current save's problems are shown.
			ResetErrors();
			try
			{
				// Every failed check is collected before anything is thrown. The user therefore
				// sees all blank fields at once, not just the first.
				ErrorCollection errorCollection = new ErrorCollection ();				
				
				//Check if he has not selected any Insurer
				if (this.ucboInsurer.Value == null) 
					errorCollection.Add(new Error(ErrorTypes.EmptyValue,SeverityTypes.User,0,"ucboInsurer","Select valid Insurer."));
				// Trim makes a whitespace-only name count as blank.
				if (this.utxtRiderName.Text.Trim() == "")
					errorCollection.Add(new Error(ErrorTypes.EmptyValue,SeverityTypes.User,0,"utxtRiderName","Rider Name cannot be blank."));
				if (this.utxtRiderShortName.Text.Trim() == "")
					errorCollection.Add(new Error(ErrorTypes.EmptyValue,SeverityTypes.User,0,"utxtRiderShortName","Rider Short Name cannot be blank."));
				if (this.showVMProRideID == true)
				{
					// The ID is checked only while the field is shown. An empty editor is caught
					// either by the DBNull test or by Convert.ToInt32(null) returning 0, and a
					// typed 0 is rejected too.
					if( this.unumVMProRideID.Value == DBNull.Value || Convert.ToInt32(this.unumVMProRideID.Value) == 0)
					{
						errorCollection.Add(new Error(ErrorTypes.EmptyValue,SeverityTypes.User,0,"unumVMProRideID","VMPro Rider ID cannot be blank."));
					}
				}
				//if our collection is not empty , we raise exception.
				if(errorCollection.Filter(ErrorTypes.EmptyValue).Count >= 1)
					throw new Bralerio.AppServices.Exception.Exception (errorCollection);

				// Control values reach CurrentDataRow only after validation passes. base.SaveData
				// runs only when SaveMaster returns true.
				PopulateCurrentData();
				//save it
				if(ideMasterBridgeExtended.SaveMaster(this.CurrentDataRow)) 
					base.SaveData();
			}
			catch (AppServices.Exception.Exception ex)
			{
				// Each EmptyValue error flags its control through errorProvider. Only the first
				// error in the collection takes focus, and the collection is built in the order
				// insurer, name, short name, ID. For example, if both names are blank, both get
				// flagged and focus goes to the name box. cnt also counts errors whose source
				// matches no case.
				if(ex.Errors.Filter(ErrorTypes.EmptyValue).Count>0)
				{
					int cnt = 0;		
					foreach(Error error in ex.Errors.Filter(ErrorTypes.EmptyValue))
					{
						switch(error.ErrorSource.Trim())
						{
							
							case "ucboInsurer" :
								this.errorProvider.SetError(this.ucboInsurer,error.ErrorMessage);
								if (cnt == 0) 
								{
									this.ucboInsurer.Focus();
								}
								break;
							case "utxtRiderName" : 
								this.errorProvider.SetError(this.utxtRiderName,error.ErrorMessage);
								if (cnt == 0) 
								{
									this.utxtRiderName.Focus();
								}
								break;
							case "utxtRiderShortName" : 
								this.errorProvider.SetError(this.utxtRiderShortName,error.ErrorMessage);
								if (cnt == 0) 
								{
									this.utxtRiderShortName.Focus();
								}
								break;
							case "unumVMProRideID":
                                this.errorProvider.SetError(this.unumVMProRideID, error.ErrorMessage);
                                if (cnt == 0) this.unumVMProRideID.Focus();
                                break;
						}				
						cnt ++;
					}
				}
				else
				{
					// Application exceptions that hold no EmptyValue errors are re-thrown to the
					// caller.
					throw ex;
				}
			}
			catch(System.Exception ex)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.DEMaster.Rider.SaveData() " + ex.Message, ex);
			}
		}
		public override void DeleteData(object primaryKeyValue)
		{
			try
			{
				// No is the default button. Answering No returns before the bridge is called, so
				// nothing is deleted.
				if(InfragisticsExtended.UltraMessageBox.Show("Are you sure you want to delete " + this.utxtRiderName.Text + " ?", "DELETE Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.No) 
				{
					return;
				}

				// The key must convert to an Int32. Only SystemException is wrapped, so
				// application exceptions from the bridge propagate unchanged.
				ideMasterBridgeExtended.DeleteMaster(Convert.ToInt32(primaryKeyValue) );
				
				//call the base deletedata
				base.DeleteData (primaryKeyValue);
			}
			catch(System.SystemException sysEx)
			{
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.Rider.DeleteData()" + sysEx.Message, sysEx);
	
			}
		}
		#endregion

		#region " Private Methods "
		private void PopulateCurrentData()
		{
			try
			{
				// Insurer
				if (ucboInsurer.Value == null || ucboInsurer.Value == DBNull.Value)
				{
					this.CurrentDataRow["InsuID"] = DBNull.Value;
				}
				else
				{
					this.CurrentDataRow["InsuID"] = ucboInsurer.Value;
				}
				// VMProRideId
				if (this.unumVMProRideID.Value == null || this.unumVMProRideID.Value == DBNull.Value)
				{
					this.CurrentDataRow["VMProRideID"] = DBNull.Value;
				}
				else
				{
					this.CurrentDataRow["VMProRideID"] =this.unumVMProRideID.Value;
				}

				// Rider Name
				this.CurrentDataRow["RideName"] = this.utxtRiderName.Value;	
				// Rider Short Name
                this.CurrentDataRow["RideShorName"] = this.utxtRiderShortName.Value;
				// Rider Description
				this.CurrentDataRow["RideDeta"] = this.utxtRiderDesciption.Value;
				
				//modi by
				this.CurrentDataRow["ModiBy"] = this.ApplicationUser.UserID;

			}
			catch(Bralerio.AppServices.Exception.Exception dbxEx)
			{
				throw dbxEx;
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MF.BonusMaster.PopulateCurrentData()" + sysEx.Message, sysEx);
			}
		}
		private void ResetErrors()
		{
			try
			{
				// An empty string clears the flag on each of the five controls that SaveData or
				// other code can mark.
				this.errorProvider.SetError(this.ucboInsurer,"");
				this.errorProvider.SetError(this.utxtRiderName,"");
				this.errorProvider.SetError(this.utxtRiderShortName,"");
				this.errorProvider.SetError(this.utxtRiderDesciption,"");
                this.errorProvider.SetError(this.unumVMProRideID, "");
			}
			catch(Bralerio.AppServices.Exception.Exception dbxEx)
			{
				throw dbxEx;
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.Rider.ResetErrors()" + sysEx.Message, sysEx);
			}
		}
		#endregion

		#region " Event Handlers "

		/// <summary>
		/// The flag is cleared only once the name has non-blank text. A still-blank box keeps its
		/// error until the next save attempt.
		/// </summary>
		private void utxtRiderName_Validated(object sender, System.EventArgs e)
		{
			try
			{             
				if (this.utxtRiderName.Text.Trim() != ""  )
				{
					this.errorProvider.SetError(this.utxtRiderName,"");

				}
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Rider.utxtRiderName_Validated() " + sysEx.Message, sysEx);
			}
		}

		/// <summary>
		/// Same rule as the name box: the error clears only when the trimmed short name is
		/// non-empty.
		/// </summary>
		private void utxtRiderShortName_Validated(object sender, System.EventArgs e)
		{
			try
			{                
				if ( this.utxtRiderShortName.Text.Trim() != ""  )
                    this.errorProvider.SetError(this.utxtRiderShortName,"");
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Rider.utxtRiderShortName_Validated() " + sysEx.Message, sysEx);
			}	
		}

		/// <summary>
		/// Runs on every insurer change, including changes made in code by SetCombo and
		/// RefreshData.
		/// </summary>
		private void ucboInsurer_ValueChanged(object sender, System.EventArgs e)
		{
			ShowVMProRideID();
			
		}
		
		/// <summary>
		/// The rider ID is shown only outside Browse mode and only when the selected insurer's ID
		/// converts to 9. For example, in Edit mode with insurer 9 the label and editor appear and
		/// SaveData requires a non-zero ID. With insurer 4, no insurer, or Browse mode they are
		/// hidden and the check is skipped.
		/// </summary>
		private void ShowVMProRideID()
		{
			if(this.Mode != Bralerio.Windows.Forms.VMGold.BaseForm.Mode.Browse)
            {
				if (this.ucboInsurer.Value == null || this.ucboInsurer.Value == DBNull.Value )
					this.showVMProRideID = false;
				else if(Convert.ToInt32(this.ucboInsurer.Value) == 9)
					this.showVMProRideID = true;
				else
					this.showVMProRideID = false;
			}
			else
				this.showVMProRideID = false;

		
			this.ulblVMProRideID.Visible = this.showVMProRideID;
			this.unumVMProRideID.Visible = this.showVMProRideID;
		}

		/// <summary>
		/// Clears the insurer error once an insurer is picked. A blank combo keeps its flag until
		/// the next save.
		/// </summary>
		private void ucboInsurer_Validated(object sender, System.EventArgs e)
		{
			try
			{                
				if (this.ucboInsurer.Text != "" )
					this.errorProvider.SetError(this.ucboInsurer,"");
			}
			catch(System.SystemException sysEx)
			{
				throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.Rider.ucboInsurer_Validated() " + sysEx.Message, sysEx);
			}	
		}
		
		/// <summary>
		/// Clears the flag on any validation, even when the editor is still empty.
		/// </summary>
		private void unumVMProRideID_Validated(object sender, System.EventArgs e)
		{
			this.errorProvider.SetError (this.unumVMProRideID, "");
		}

		#endregion

		#region " Menu Settings "
		/// <summary>
		/// Menu permission strings: "0" disables the action, and any other value, including the
		/// default empty string, enables it. SetMenu reads them once, on Load.
		/// </summary>
		string enableAdd = "";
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
		string enableEdit = "";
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
		string enableDelete = "";
		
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
		/// Copies the three strings onto the base form's EnableAdd, EnableEdit and EnableDelete
		/// flags.
		/// </summary>
		private void SetMenu()
		{
			if(enableAdd == "0") this.EnableAdd = false; else this.EnableAdd= true;
			if(enableEdit == "0") this.EnableEdit = false; else this.EnableEdit = true;
			if(enableDelete == "0") this.EnableDelete = false; else this.EnableDelete= true;
		}
		#endregion

		/// <summary>
		/// Fills an empty short name from the name, cut to the short name's MaxLength of 10. For
		/// example, "Accidental Death" becomes "Accidental" and "Waiver" is copied whole. A short
		/// name the user already typed is never overwritten, and a whitespace-only one counts as
		/// typed because it is not exactly "".
		/// </summary>
		private void utxtRiderName_Leave(object sender, System.EventArgs e)
		{
			if (this.utxtRiderShortName.Text == "")
			{
				if(this.utxtRiderName.Text.Length > utxtRiderShortName.MaxLength)
				{
					this.utxtRiderShortName.Text = this.utxtRiderName.Text.Substring(0,utxtRiderShortName.MaxLength);	
				}
				else
				{
					this.utxtRiderShortName.Text = this.utxtRiderName.Text;
				}
			}
		}		
	}
}
