// Description : To Insert/Update the Funds related details.

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Bralerio.Shared;
using Bralerio.Shared.VMGold.MI;
using Inf = Infragistics.Win;
using Exception = System.Exception;
using Bralerio.AppServices.IBridge.VMGold.MI;
using Bralerio.AppServices.BridgeFactory.VMGold.MI;
using Bralerio.Shared.VMGold;

namespace Bralerio.Windows.Forms.VMGold.MI
{
    public partial class ULIPFundMaster : BaseDataEntryForm
    {
        #region private member variables

        /// <summary>
        /// Bridge for the fund master record. SetPrimaryKeyTable creates it, and SetCurrentDataRow,
        /// SaveData and DeleteData all call through it, so SetPrimaryKeyTable must run before any
        /// of them.
        /// </summary>
        private Bralerio.AppServices.IBridge.VMGold.IDEMasterBridgeExtended iDEMasterBridgeExtended;

        #region Enum DataBridge / Process Component
        /// <summary>
        /// Lookup bridge that SetCombo creates during Load. It supplies the rows for the insurer
        /// and fund category combos.
        /// </summary>
        Bralerio.AppServices.IBridge.VMGold.MI.ILookUpBridge iMILookUpBridge;
        #endregion

        /// <summary>
        /// Permission flags held as strings and read by SetMenu when the form loads. Only the exact
        /// value "0" disables an action; the empty default and any other value enable it.
        /// </summary>
        private string enableAdd = "";
        private string enableEdit = "";
        private string enableDelete = "";
		private string applicationName="";

        #endregion private member variables

        #region // ########## PUBLIC PROPERTIES (IN SORTED ORDER) ##########

        /// <summary>
        /// Sets the value for Add's permission.
        /// </summary>
        public string Add
        {
            // Set this before the form loads, because SetMenu reads the stored value only from the
            // Load handler.
            set { this.enableAdd = value; }
            get { return this.enableAdd; }
        }
        /// <summary>
        /// Sets the value for Edit's permission.
        /// </summary>
        public string Edit
        {
            set { this.enableEdit = value; }
            get { return this.enableEdit; }
        }
        /// <summary>
        /// Sets the Delete's permission.
        /// </summary>
        public string Delete
        {
            set { this.enableDelete = value; }
            get { return this.enableDelete; }
        }

        #endregion // PUBLIC PROPERTIES

        #region // ########## CONSTRUCTOR ##########

        /// <summary>
        /// Recomputed by ShowVMProFundID whenever the insurer or mode changes. SaveData reads it to
        /// decide whether the VMPro Fund ID is mandatory.
        /// </summary>
        private bool showVMProFundID = false;
        private bool dwtSupport = false;

        public ULIPFundMaster()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();			
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion // CONSTRUCTOR

        #region // ########## EVENT HANDLERS ##########

        /// <summary>
        /// Applies the Add/Edit/Delete permissions first and then binds the lookup combos. Binding
        /// the insurer combo selects its first row, which raises ValueChanged and so updates the
        /// VMPro Fund ID visibility.
        /// </summary>
        private void ULIPFundMaster_Load(object sender, System.EventArgs e)
        {
            SetMenu();
            SetCombo();
        }
        #region Enum SetCombo
        private void SetCombo()
        {
            try
            {
				//Bridge 
				Bralerio.AppServices.BridgeFactory.VMGold.MI.LookUpBridgeFactory LUPFac 
							= new Bralerio.AppServices.BridgeFactory.VMGold.MI.LookUpBridgeFactory();
				// The bridge is built on the base form's DataLibrary, so lookups use the same data
				// connection as the rest of the form.
				iMILookUpBridge	= LUPFac.GetLookUpBridge( base.DataLibrary );

                // The insurer lookup table is expected to carry LookUpID, LookUpDescription,
                // Select, WebSite and InsuShorName columns. The code hides every column except the
                // description, which is sized 25 pixels narrower than the combo.
                DataTable dtbInsu = iMILookUpBridge.LookUpData(MILookUpType.Insurer);
                this.ucboInsurer.DataSource = dtbInsu;
                this.ucboInsurer.DisplayMember = "LookUpDescription";
                this.ucboInsurer.ValueMember = "LookUpID";
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["Select"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["WebSite"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["InsuShorName"].Hidden = true;
                this.ucboInsurer.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width = ucboInsurer.Width - 25;
                this.ucboInsurer.DisplayLayout.Bands[0].ColHeadersVisible = false;
                // When the lookup returns rows, the first insurer is preselected. When the table
                // is empty the combo stays unset, so SaveData will later report the insurer as
                // missing.
                if (dtbInsu.Rows != null && dtbInsu.Rows.Count > 0)
                    this.ucboInsurer.Value = dtbInsu.Rows[0]["LookUpID"];
                // The category lookup is bound like the insurer lookup, but no default is
                // preselected, so a new fund starts with the "(None)" null text.
                this.ucboCategory.DataSource = iMILookUpBridge.LookUpData(MILookUpType.FundCategory);
                this.ucboCategory.DisplayMember = "LookUpDescription";
                this.ucboCategory.ValueMember = "LookUpID";
                this.ucboCategory.DisplayLayout.Bands[0].Columns["Select"].Hidden = true;
                this.ucboCategory.DisplayLayout.Bands[0].Columns["LookUpID"].Hidden = true;
                this.ucboCategory.DisplayLayout.Bands[0].Columns["LookUpDescription"].Width = ucboCategory.Width;  
                this.ucboCategory.DisplayLayout.Bands[0].ColHeadersVisible = false;
            }

            catch (Bralerio.AppServices.Exception.Exception e)
            {
                // Application exceptions pass through unchanged. Any other exception is wrapped
                // with this method's name and its message, so callers only ever handle the
                // application exception type.
                throw e;
            }
            catch (Exception e)
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.SetCombo() " + e.Message, e);
            }
        }

        #endregion

        #endregion // EVENT HANDLERS

        #region // ########## BASEFORM METHODS ##########

        #region Set Mode

        /// <summary>
        /// Calls the base mode change first, then clears every error icon so stale errors from a
        /// previous record don't linger. Add and Edit enable the input group and leave focus on the
        /// insurer combo; View disables the whole group. Modes not listed in the switch only get
        /// the base change and the error reset.
        /// </summary>
        public override void SetMode(Mode newMode)
        {
            try
            {
                base.SetMode(newMode);
                
                this.ResetErrors();
                switch ( newMode )
                {
                    case Mode.Add :
                        this.ultraGroupBox1.Enabled = true;
                        // Focus moves to the label first and then to the insurer combo, so the
                        // combo ends up holding focus.
                        this.ultraLabel1.Focus();
                        this.ucboInsurer.Focus();
                        // Re-evaluated in every mode, because both the mode and the current
                        // insurer decide whether the VMPro Fund ID field is shown.
                        ShowVMProFundID();
                        break;
                    case Mode.Edit :
                        this.ultraGroupBox1.Enabled = true;
                        this.ultraLabel1.Focus();
                        this.ucboInsurer.Focus();
                        ShowVMProFundID();
                        break;
                    case Mode.View :
                        this.ultraGroupBox1.Enabled = false;
                        ShowVMProFundID();
                        break;
                }
            }

            catch ( Bralerio.AppServices.Exception.Exception e )
            {
                throw e;
            }
            catch ( System.SystemException e )
            {
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.SetMode()" +e.Message, e);
            }

        }
        #endregion

		#region Refresh Data
        /// <summary>
        /// Copies the current record into the controls after the base refresh. Column names such as
        /// FundShorName and FundCate are used exactly as the row defines them.
        /// </summary>
        public override void RefreshData()
        {
            try
            {
                base.RefreshData();
                // Assigning the insurer raises ValueChanged, so the VMPro Fund ID visibility
                // follows the loaded record.
                this.ucboInsurer.Value = this.CurrentDataRow["InsuID"];

                // Text columns go through DBLibrary.IsNull with a string type before
                // Convert.ToString, so a database null reaches the text box as text rather than as
                // DBNull.
                this.utxtFundName.Text = Convert.ToString(
                    DBLibrary.IsNull(this.CurrentDataRow["FundName"], typeof(System.String)));

                this.utxtFundShortName.Text = Convert.ToString(
                    DBLibrary.IsNull(this.CurrentDataRow["FundShorName"], typeof(System.String)));

                // The category is assigned as a string, while the insurer above is assigned the
                // raw column value.
                this.ucboCategory.Value = Convert.ToString(
                    DBLibrary.IsNull(this.CurrentDataRow["FundCate"], typeof(System.String)));

                this.udtInception.Value = this.CurrentDataRow["InceDate"];
                this.unumVMProFundID.Value = this.CurrentDataRow["VMProFundID"];
                this.ultraLabel1.Focus();

                this.ucboInsurer.Focus();

            }


            catch ( Bralerio.AppServices.Exception.Exception e  )
            {
                throw e;
            }
            catch ( System.SystemException e  )
            {
                throw new Bralerio.AppServices.Exception.Exception( 
                    " SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.RefreshData()" + e.Message, e); 
            }
        }
		#endregion

		#region Clear Data
        /// <summary>
        /// After the base clear, only the two name text boxes are emptied here. The combos, the
        /// inception date and the VMPro Fund ID keep whatever values they held.
        /// </summary>
        public override void ClearData()
        {
            try
            {
                base.ClearData();
                this.utxtFundName.Text = "";
                this.utxtFundShortName.Text = "";
            }
			
            catch ( Bralerio.AppServices.Exception.Exception e  )
            {
                throw e;
            }
            catch ( System.SystemException e  )
            {
                throw new Bralerio.AppServices.Exception.Exception(" SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.ClearData()" + e.Message , e );
            }
        }

		#endregion

		#region Set Primary Key Table
        /// <summary>
        /// Creates the fund master bridge before the base call and before fetching the keys. The
        /// key table comes back ordered by the form's SortColumn.
        /// </summary>
        public override void SetPrimaryKeyTable()
        {
            try
            {
				iDEMasterBridgeExtended = MIDEMasterBridgeFactory.GetDEMasterBridgeExtended( base.DataLibrary, MIDEMaster.DEFundMaster );
                base.SetPrimaryKeyTable();
                this.PrimaryKeyTable = iDEMasterBridgeExtended.GetMasterKeyData ( this.SortColumn );
            }

            catch ( Bralerio.AppServices.Exception.Exception e  )
            {
                throw e;
            }
            catch (System.SystemException e )
            {
                throw new Bralerio.AppServices.Exception.Exception( 
                    "SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.SetPrimaryKeyTable()" + e.Message, e );
            }
        }

        #endregion

		#region Set Current Data Row
        /// <summary>
        /// When isStructureOnly is true, an empty row carrying only the table structure is fetched,
        /// ready to be filled for a new record. Otherwise the bridge loads the row matching
        /// PrimaryKeyValue.
        /// </summary>
        public override void SetCurrentDataRow( bool isStructureOnly )
        {
            try
            {
                base.SetCurrentDataRow( isStructureOnly );

                if ( isStructureOnly )
                {
                    this.CurrentDataRow = this.iDEMasterBridgeExtended.GetMasterRow();
                }
                else
                {
                    this.CurrentDataRow = this.iDEMasterBridgeExtended.GetMasterRow( this.PrimaryKeyValue );
                }
            }

            catch ( Bralerio.AppServices.Exception.Exception e  )
            {
                throw e;
            }
            catch (System.SystemException e )
            {
                throw new Bralerio.AppServices.Exception.Exception(
                    "SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.SetCurrentDataRow()" + e.Message, e );
            }
        }
		#endregion

		#region Save Data
        /// <summary>
        /// All field checks run before anything is saved, and every failure is collected so the
        /// user sees all errors at once. The collected errors are thrown as one application
        /// exception, which this method's own catch turns into error icons, so validation failures
        /// never reach the caller.
        /// </summary>
        public override void SaveData()
        {
            try
            {
                Bralerio.AppServices.Exception.ErrorCollection errors = new Bralerio.AppServices.Exception.ErrorCollection();
                #region enum Validation
                // The insurer is checked by its display text, not by its bound value.
                if (ucboInsurer.Text == "") 
                {
                    errors.Add(new Bralerio.AppServices.Exception.Error(Bralerio.AppServices.Exception.ErrorTypes.Validation,
                            Bralerio.AppServices.Exception.SeverityTypes.Mandatory,
                            0, "ucboInsurer", "Select valid Insurer."));
                }       
                if (utxtFundName.Text.Trim() == "") 
                {
                    errors.Add(new Bralerio.AppServices.Exception.Error(Bralerio.AppServices.Exception.ErrorTypes.Validation,
                            Bralerio.AppServices.Exception.SeverityTypes.Mandatory,
                            0, "utxtFundName", "Fund Name cannot be blank."));
                }
                if (utxtFundShortName.Text.Trim() == "") 
                {
                    errors.Add(new Bralerio.AppServices.Exception.Error(Bralerio.AppServices.Exception.ErrorTypes.Validation,
                            Bralerio.AppServices.Exception.SeverityTypes.Mandatory,
                            0, "utxtFundShortName", "Fund Short Name cannot be blank."));
                }
                // The VMPro Fund ID is required only while ShowVMProFundID has marked it visible.
                // DBNull is rejected, and so is zero. A null value also fails:
                // Convert.ToInt32(null) returns 0, so the error is added.
                if (this.showVMProFundID)
                {
                    if (this.unumVMProFundID.Value == System.DBNull.Value || Convert.ToInt32(this.unumVMProFundID.Value) == 0)
                    {
                        errors.Add(new Bralerio.AppServices.Exception.Error(Bralerio.AppServices.Exception.ErrorTypes.Validation,
                            Bralerio.AppServices.Exception.SeverityTypes.Mandatory,
                            0, "unumVMProFundID", "VMPro Fund ID cannot be blank."));
                    }
                }

                if ( errors.Filter(Bralerio.AppServices.Exception.ErrorTypes.Validation).Count >= 1 )
                {
                    throw new Bralerio.AppServices.Exception.Exception( errors );
                }
                #endregion
				
                // The control values are written into CurrentDataRow only after validation passes.
                // The base save runs only when SaveMaster returns true.
                PopulateCurrentData();
                if ( iDEMasterBridgeExtended.SaveMaster( this.CurrentDataRow ) )
                {
                    base.SaveData();
                } 
            }
            catch( Bralerio.AppServices.Exception.Exception e )
            {
                // This catch receives the validation exception thrown above, and also any
                // application exception from SaveMaster that carries validation errors. Exceptions
                // without validation errors are rethrown to the caller.
                if( e.Errors.Filter( Bralerio.AppServices.Exception.ErrorTypes.Validation ).Count > 0 )
                {
                    // The counter advances for every error, including sources that match no case
                    // below. Focus therefore goes to a control only when the first error in the
                    // list names one of the four known sources.
                    int i = 1;
                    foreach ( Bralerio.AppServices.Exception.Error error in e.Errors.Filter( Bralerio.AppServices.Exception.ErrorTypes.Validation ) )
                    {
                        switch ( error.ErrorSource.Trim() )
                        {
                            case "ucboInsurer":
                                this.errorProvider.SetError( this.ucboInsurer, error.ErrorMessage );
                                if ( i == 1 )
                                {
                                    this.ucboInsurer.Focus();
                                }
                                break;
                            case "utxtFundName":
                                this.errorProvider.SetError( this.utxtFundName, error.ErrorMessage );
                                if ( i == 1 )
                                {
                                    this.utxtFundName.Focus();
                                }
                                break;
                            case "utxtFundShortName":
                                this.errorProvider.SetError( this.utxtFundShortName, error.ErrorMessage );
                                if ( i == 1 )
                                {
                                    this.utxtFundShortName.Focus();
                                }
                                break;
                            case "unumVMProFundID":
                                this.errorProvider.SetError( this.unumVMProFundID, error.ErrorMessage );
                                if ( i == 1 )
                                {
                                    this.unumVMProFundID.Focus();
                                }
                                break;
                        }
                        i += 1;
                    }               
                }
                else
                {
                    throw e;
                }
            }
            catch (System.Exception e)
            {
                // Any other failure, such as one from PopulateCurrentData's conversions or the
                // bridge, is wrapped with this method's name.
                throw new Bralerio.AppServices.Exception.Exception("SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.SaveData() " + e.Message, e);
            }
        }
		#endregion

		#region Delete Data
        /// <summary>
        /// Asks for confirmation using the fund name currently shown, with No as the default
        /// button. Answering No returns before either the bridge delete or the base delete runs.
        /// </summary>
        public override void DeleteData( object primaryKeyValue )
        {
            try
            {
                if (Bralerio.Windows.Forms.InfragisticsExtended.UltraMessageBox.Show("Are you sure you want to delete " + utxtFundName.Text + " ?",
                    "DELETE Record", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                // The primary key must convert to a 32-bit integer; Convert.ToInt32 throws when it
                // doesn't. Only System.SystemException is wrapped here, so other exception types
                // leave unchanged.
                iDEMasterBridgeExtended.DeleteMaster(Convert.ToInt32(primaryKeyValue));
                base.DeleteData( primaryKeyValue );
            }

            catch ( System.SystemException e )
            {
                throw new Bralerio.AppServices.Exception.Exception(
                    "SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.DeleteData()" + e.Message, e );
            }
        }
		#endregion
		#endregion // BASEFORM METHODS

        #region // ########## INTERNAL METHODS ##########

        #region Poulate Current Data
        /// <summary>
        /// Writes each control value into CurrentDataRow. A null or DBNull from a combo or the
        /// numeric editor is stored as DBNull. The text boxes' Value is written as is, with no null
        /// mapping.
        /// </summary>
        private void PopulateCurrentData()
        {
            try
            {
                if (this.ucboInsurer.Value == null || this.ucboInsurer.Value == System.DBNull.Value)
                {
                    this.CurrentDataRow["InsuID"] = System.DBNull.Value;
                }
                else
                {
                    this.CurrentDataRow["InsuID"] = this.ucboInsurer.Value;
                }

                this.CurrentDataRow["FundShorName"] = this.utxtFundShortName.Value;
                this.CurrentDataRow["FundName"] = this.utxtFundName.Value;
                if (this.ucboCategory.Value == null || this.ucboCategory.Value == System.DBNull.Value)
                {
                    this.CurrentDataRow["FundCate"] = System.DBNull.Value;
                }
                else
                {
                    this.CurrentDataRow["FundCate"] = this.ucboCategory.Value;
                }
                // The inception date is tested only against null before being stored.
                if (this.udtInception.Value == null)
                {
                    this.CurrentDataRow["InceDate"] = System.DBNull.Value;
                }
                else
                {
                    this.CurrentDataRow["InceDate"] = this.udtInception.Value;
                }
                // The VMPro Fund ID is copied whether or not the field is visible. Hiding it after
                // a value was typed does not clear that value from the saved row.
                if (this.unumVMProFundID.Value == null || this.unumVMProFundID.Value == System.DBNull.Value)
                {
                    this.CurrentDataRow["VMProFundID"] = System.DBNull.Value;
                }
                else
                {
                    this.CurrentDataRow["VMProFundID"] = this.unumVMProFundID.Value;
                }
            }
            catch (Bralerio.AppServices.Exception.Exception e)
            {
                throw e;
            }
            catch (System.SystemException e)
            {
                throw new Bralerio.AppServices.Exception.Exception(
                    " SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.PopulateCurrentData()" + e.Message, e);
            }
        }
        #endregion

        #region Reset Errors
        /// <summary>
        /// Clears the error icons on the five controls that SaveData or the Validated handlers can
        /// mark. The inception date has no error icon to clear.
        /// </summary>
        private void ResetErrors()
        {
            try
            {
                this.errorProvider.SetError( this.ucboInsurer, "" );
                this.errorProvider.SetError( this.utxtFundName,"" );
                this.errorProvider.SetError( this.utxtFundShortName,"" );
                this.errorProvider.SetError( this.ucboCategory,"" );     
                this.errorProvider.SetError( this.unumVMProFundID,"" );     


            }
            catch ( Bralerio.AppServices.Exception.Exception e )
            {
                throw e;
            }
			catch ( System.SystemException e ) 
			{
                throw new Bralerio.AppServices.Exception.Exception(
                    "SYSTEM EXCEPTION occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.ResetErrors()" + e.Message, e );
			}
        }
        #endregion
        #endregion // INTERNAL METHODS

        #region // ########## VALIDATED EVENTS ##########

        /// <summary>
        /// Clears the error only when the field is now non-blank. A field left blank keeps its icon
        /// until the next save or mode change.
        /// </summary>
        private void utxtFundName_Validated(object sender, System.EventArgs e)
        {
            try
            {
                if (this.utxtFundName.Text.Trim() != "")
                {
                    this.errorProvider.SetError(this.utxtFundName, "");
                }
            }
            catch (System.SystemException ex)
            {
                throw new Bralerio.AppServices.Exception.Exception(
                    " SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.utxtFundName_Validated() " + ex.Message, ex);
            }
        }

        private void utxtFundShortName_Validated(object sender, System.EventArgs e)
        {
            try
            {
                if (this.utxtFundShortName.Text.Trim() != "")
                {
                    this.errorProvider.SetError(this.utxtFundShortName, "");
                }
            }
            catch (System.SystemException ex)
            {
                throw new Bralerio.AppServices.Exception.Exception(
                    " SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.utxtFundShortName_Validated() " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Fires when SetCombo preselects an insurer, when RefreshData loads a record, and when the
        /// user picks a different insurer.
        /// </summary>
        private void ucboInsurer_ValueChanged(object sender, System.EventArgs e)
        {
            ShowVMProFundID();
        }

        /// <summary>
        /// Decides whether the VMPro Fund ID label and editor are shown. For example, in Add mode
        /// an insurer value that converts to 9 sets the flag true, both controls appear, and
        /// SaveData then demands a non-zero ID. Any other insurer, no insurer, or View mode hides
        /// them. A value that cannot convert to an integer throws from here, since the method has
        /// no try block.
        /// </summary>
        private void ShowVMProFundID()
        {
            if (base.Mode != Mode.View)
            {
                if (this.ucboInsurer.Value == null || this.ucboInsurer.Value == System.DBNull.Value)
                {
                    this.showVMProFundID = false;
                }
                else if (Convert.ToInt32(this.ucboInsurer.Value) == 9)
                {
                    this.showVMProFundID = true;
                }
                else
                {
                    this.showVMProFundID = false;
                }
            }
            else
            {
                this.showVMProFundID = false;
            }

            this.ulblVMProFundID.Visible = this.showVMProFundID;
            this.unumVMProFundID.Visible = this.showVMProFundID;
        }

        /// <summary>
        /// Clears the insurer error once the combo shows any text, matching the text-based check in
        /// SaveData.
        /// </summary>
        private void ucboInsurer_Validated(object sender, System.EventArgs e)
        {
            try
            {
                if (this.ucboInsurer.Text != "")
                    this.errorProvider.SetError(this.ucboInsurer, "");
               
            }
            catch (System.SystemException ex)
            {
                throw new Bralerio.AppServices.Exception.Exception(
                    " SYSTEM EXCEPTION Occured in Bralerio.Windows.Forms.VMGold.MI.ULIPFundMaster.ucboInsurer_Validated() " + ex.Message, ex);
            }
        }

        #endregion // VALIDATED EVENTS

        /// <summary>
        /// Unlike the other Validated handlers, this clears the error unconditionally, even when
        /// the editor is still empty or zero.
        /// </summary>
        private void unumVMProFundID_Validated(object sender, System.EventArgs e)
        {
            this.errorProvider.SetError(this.unumVMProFundID, "");
        }
        #region For Menu Setting

        #region SetMenu

        /// <summary>
        /// Turns the string permissions into the base form's Enable flags. For example, "0" gives
        /// false, while "1" or the empty default gives true. This overrides the false values
        /// InitializeComponent set.
        /// </summary>
        private void SetMenu()
        {
            if (this.enableAdd == "0")
                this.EnableAdd = false;
            else
                this.EnableAdd = true;

            if (this.enableEdit == "0")
                this.EnableEdit = false;
            else
                this.EnableEdit = true;

            if (this.enableDelete == "0")
                this.EnableDelete = false;
            else
                this.EnableDelete = true;
        }

        #endregion

        #endregion

        /// <summary>
        /// Fills an empty short name from the fund name when leaving the name box. The short name's
        /// MaxLength is 20, so a 35-character name yields its first 20 characters, and a
        /// 12-character name is copied whole. A short name holding only spaces counts as filled and
        /// is left alone.
        /// </summary>
        private void utxtFundName_Leave(object sender, EventArgs e)
        {
            if (this.utxtFundShortName.Text == "")
            {
                if (this.utxtFundName.Text.Length > this.utxtFundShortName.MaxLength)
                {
                    this.utxtFundShortName.Text = this.utxtFundName.Text.Substring(0, this.utxtFundShortName.MaxLength);
                }
                else
                {
                    this.utxtFundShortName.Text = this.utxtFundName.Text;
                }
            }
        }
    }
}
