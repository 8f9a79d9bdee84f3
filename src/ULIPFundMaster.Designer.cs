namespace Bralerio.Windows.Forms.VMGold.MI
{
	partial class ULIPFundMaster
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.unumVMProFundID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblVMProFundID = new Infragistics.Win.Misc.UltraLabel();
            this.udtInception = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ucboCategory = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ucboInsurer = new Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx();
            this.utxtFundShortName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.utxtFundName = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unumVMProFundID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtInception)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFundShortName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFundName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.ultraGroupBox1.Appearance = appearance2;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.unumVMProFundID);
            this.ultraGroupBox1.Controls.Add(this.ulblVMProFundID);
            this.ultraGroupBox1.Controls.Add(this.udtInception);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ucboCategory);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ucboInsurer);
            this.ultraGroupBox1.Controls.Add(this.utxtFundShortName);
            this.ultraGroupBox1.Controls.Add(this.utxtFundName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 9);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(505, 160);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // unumVMProFundID
            // 
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.FontData.BoldAsString = "False";
            appearance4.FontData.SizeInPoints = 8.25F;
            this.unumVMProFundID.Appearance = appearance4;
            this.unumVMProFundID.AutoSize = false;
            this.unumVMProFundID.FormatString = "";
            this.unumVMProFundID.Location = new System.Drawing.Point(442, 12);
            this.unumVMProFundID.MaskInput = "nnn";
            this.unumVMProFundID.MaxValue = ((object)(999));
            this.unumVMProFundID.MinValue = 0;
            this.unumVMProFundID.Name = "unumVMProFundID";
            this.unumVMProFundID.Nullable = true;
            this.unumVMProFundID.PromptChar = ' ';
            this.unumVMProFundID.Size = new System.Drawing.Size(43, 22);
            this.unumVMProFundID.TabIndex = 34;
            this.unumVMProFundID.Value = null;
            this.unumVMProFundID.Visible = false;
            this.unumVMProFundID.Validated += new System.EventHandler(this.unumVMProFundID_Validated);
            // 
            // ulblVMProFundID
            // 
            this.ulblVMProFundID.AutoSize = true;
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Trebuchet MS";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.ulblVMProFundID.Appearance = appearance2;
            this.ulblVMProFundID.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblVMProFundID.Location = new System.Drawing.Point(359, 16);
            this.ulblVMProFundID.Name = "ulblVMProFundID";
            this.ulblVMProFundID.Size = new System.Drawing.Size(81, 15);
            this.ulblVMProFundID.TabIndex = 33;
            this.ulblVMProFundID.Text = "VMPro Fund ID";
            this.ulblVMProFundID.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ulblVMProFundID.Visible = false;
            // 
            // udtInception
            // 
            this.udtInception.Location = new System.Drawing.Point(110, 126);
            this.udtInception.MaxDate = new System.DateTime(2199, 12, 31, 0, 0, 0, 0);
            this.udtInception.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.udtInception.Name = "udtInception";
            this.udtInception.Size = new System.Drawing.Size(90, 22);
            this.udtInception.TabIndex = 9;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Trebuchet MS";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.ultraLabel5.Appearance = appearance2;
            this.ultraLabel5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(12, 130);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(82, 15);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "&Inception Date";
            this.ultraLabel5.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ucboCategory
            // 
            this.ucboCategory.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.ucboCategory.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucboCategory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucboCategory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucboCategory.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucboCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucboCategory.LimitToList = true;
            this.ucboCategory.Location = new System.Drawing.Point(110, 97);
            this.ucboCategory.Name = "ucboCategory";
            this.ucboCategory.NullText = "(None)";
            this.ucboCategory.Size = new System.Drawing.Size(130, 23);
            this.ucboCategory.TabIndex = 7;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Trebuchet MS";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.ImageSize = new System.Drawing.Size(8, 10);
            this.ultraLabel3.Location = new System.Drawing.Point(12, 101);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(81, 15);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Fund &Category";
            this.ultraLabel3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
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
            this.ucboInsurer.Location = new System.Drawing.Point(110, 12);
            this.ucboInsurer.Name = "ucboInsurer";
            this.ucboInsurer.NullText = "(None)";
            this.ucboInsurer.Size = new System.Drawing.Size(220, 23);
            this.ucboInsurer.TabIndex = 1;
            this.ucboInsurer.ValueChanged += new System.EventHandler(this.ucboInsurer_ValueChanged);
            this.ucboInsurer.Validated += new System.EventHandler(this.ucboInsurer_Validated);
            // 
            // utxtFundShortName
            // 
            this.utxtFundShortName.Location = new System.Drawing.Point(110, 69);
            this.utxtFundShortName.MaxLength = 20;
            this.utxtFundShortName.Name = "utxtFundShortName";
            this.utxtFundShortName.Size = new System.Drawing.Size(130, 22);
            this.utxtFundShortName.TabIndex = 5;
            this.utxtFundShortName.Validated += new System.EventHandler(this.utxtFundShortName_Validated);
            // 
            // utxtFundName
            // 
            this.utxtFundName.Location = new System.Drawing.Point(110, 41);
            this.utxtFundName.MaxLength = 60;
            this.utxtFundName.Name = "utxtFundName";
            this.utxtFundName.Size = new System.Drawing.Size(375, 22);
            this.utxtFundName.TabIndex = 3;
            this.utxtFundName.Validated += new System.EventHandler(this.utxtFundName_Validated);
            this.utxtFundName.Leave += new System.EventHandler(this.utxtFundName_Leave);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Trebuchet MS";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(12, 73);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(96, 15);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Fund &Short Name";
            this.ultraLabel2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Trebuchet MS";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.ImageSize = new System.Drawing.Size(8, 10);
            this.ultraLabel1.Location = new System.Drawing.Point(12, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(42, 15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "&Insurer";
            this.ultraLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Trebuchet MS";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(12, 45);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(64, 15);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "Fund &Name";
            this.ultraLabel4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ULIPFundMaster
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(525, 198);
            this.Controls.Add(this.ultraGroupBox1);
            this.EnableAdd = false;
            this.EnableDelete = false;
            this.EnableEdit = false;
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.Location = new System.Drawing.Point(8, 8);
            this.Name = "ULIPFundMaster";
            this.Text = "ULIP Funds Master";
            this.UsePaging = true;
            this.Load += new System.EventHandler(this.ULIPFundMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unumVMProFundID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtInception)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucboInsurer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFundShortName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFundName)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtFundShortName;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx utxtFundName;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboInsurer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Bralerio.Windows.Forms.InfragisticsExtended.UltraComboEx ucboCategory;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtInception;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unumVMProFundID;
        private Infragistics.Win.Misc.UltraLabel ulblVMProFundID;
	}
}
