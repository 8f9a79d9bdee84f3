using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.Shared;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Windows.Forms.VMGold.BaseForm
{
	/// <summary>
	/// Base of every data-entry screen. It carries the record tool strip and drives the screen
	/// through its overrides: the first record at load, Add, Edit, Save, Cancel, Delete and paging
	/// through the keys of PrimaryKeyTable. An exception from any action is shown in a message
	/// box and the screen stays usable.
	/// </summary>
	public class BaseDataEntryForm : Form
	{
		protected ErrorProvider errorProvider;
		private ToolStrip recordToolStrip;
		private ToolStripButton btnAdd, btnEdit, btnSave, btnCancel, btnDelete;
		private ToolStripItem[] pagingItems;
		private Mode mode = Mode.View;
		private int position = -1;
		private bool enableAdd = true, enableEdit = true, enableDelete = true, usePaging;

		public BaseDataEntryForm()
		{
			errorProvider = new ErrorProvider();
			errorProvider.ContainerControl = this;
			recordToolStrip = new ToolStrip();
			recordToolStrip.Name = "recordToolStrip";
			btnAdd = AddButton("Add", delegate { SetMode(Mode.Add); SetCurrentDataRow(true); ClearData(); RefreshData(); });
			btnEdit = AddButton("Edit", delegate { SetMode(Mode.Edit); });
			btnSave = AddButton("Save", delegate { SaveData(); });
			btnCancel = AddButton("Cancel", delegate { ShowRecord(position); });
			btnDelete = AddButton("Delete", delegate { DeleteData(PrimaryKeyValue); });
			pagingItems = new ToolStripItem[] { new ToolStripSeparator(),
				AddButton("First", delegate { ShowRecord(0); }),
				AddButton("Previous", delegate { ShowRecord(position - 1); }),
				AddButton("Next", delegate { ShowRecord(position + 1); }),
				AddButton("Last", delegate { ShowRecord(PrimaryKeyTable.Rows.Count - 1); }) };
			recordToolStrip.Items.Insert(5, pagingItems[0]);
			UsePaging = false;
			Controls.Add(recordToolStrip);
			UpdateButtons();
		}

		#region Properties

		public DBLibrary DataLibrary { get; set; }
		public ApplicationUser ApplicationUser { get; set; }
		public DataTable PrimaryKeyTable { get; set; }
		public object PrimaryKeyValue { get; set; }
		public DataRow CurrentDataRow { get; set; }
		public string SortColumn { get; set; } = "";
		public bool IsDataModified { get; set; }

		public Mode Mode
		{
			get { return mode; }
		}

		public bool EnableAdd
		{
			get { return enableAdd; }
			set { enableAdd = value; UpdateButtons(); }
		}

		public bool EnableEdit
		{
			get { return enableEdit; }
			set { enableEdit = value; UpdateButtons(); }
		}

		public bool EnableDelete
		{
			get { return enableDelete; }
			set { enableDelete = value; UpdateButtons(); }
		}

		/// <summary>
		/// A paging screen shows its first record at load and carries First, Previous, Next and
		/// Last. Without paging nothing is loaded (the NAV-calendar dialog).
		/// </summary>
		public bool UsePaging
		{
			get { return usePaging; }
			set
			{
				usePaging = value;
				foreach (ToolStripItem item in pagingItems)
					item.Visible = value;
			}
		}

		#endregion

		#region Overridables

		public virtual void SetMode(Mode newMode)
		{
			mode = newMode;
			UpdateButtons();
		}

		public virtual void RefreshData()
		{
		}

		public virtual void ClearData()
		{
		}

		public virtual void SetPrimaryKeyTable()
		{
		}

		public virtual void SetCurrentDataRow(bool isStructureOnly)
		{
		}

		/// <summary>
		/// Called by the screen once the bridge has saved CurrentDataRow: reloads the keys and
		/// shows the saved record in View mode.
		/// </summary>
		public virtual void SaveData()
		{
			SetPrimaryKeyTable();
			object savedKey = CurrentDataRow[PrimaryKeyTable.Columns[0].ColumnName];
			int index = 0;
			while (index < PrimaryKeyTable.Rows.Count - 1 && !PrimaryKeyTable.Rows[index][0].Equals(savedKey))
				index++;
			ShowRecord(index);
		}

		/// <summary>
		/// Called by the screen once the bridge has deleted the record: reloads the keys and shows
		/// the record now in its place, the one before it when it was the last, or an empty View.
		/// </summary>
		public virtual void DeleteData(object primaryKeyValue)
		{
			SetPrimaryKeyTable();
			ShowRecord(position);
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			Run(delegate
			{
				base.OnLoad(e);
				if (usePaging)
				{
					SetPrimaryKeyTable();
					ShowRecord(0);
				}
			});
			// The screens lay their controls out from the top; they move down below the strip,
			// and a narrow screen widens to show the whole strip.
			foreach (Control control in Controls)
				if (control != recordToolStrip)
					control.Top += recordToolStrip.Height;
			ClientSize = new Size(Math.Max(ClientSize.Width, recordToolStrip.PreferredSize.Width),
				ClientSize.Height + recordToolStrip.Height);
		}

		/// <summary>
		/// Shows the record at that place among the keys in View mode, the last one when the index
		/// is past the end, or an empty View when there are no keys.
		/// </summary>
		private void ShowRecord(int index)
		{
			SetMode(Mode.View);
			position = Math.Min(index, PrimaryKeyTable.Rows.Count - 1);
			if (position < 0)
			{
				PrimaryKeyValue = null;
				ClearData();
				return;
			}
			PrimaryKeyValue = PrimaryKeyTable.Rows[position][0];
			SetCurrentDataRow(false);
			RefreshData();
		}

		private ToolStripButton AddButton(string text, MethodInvoker action)
		{
			ToolStripButton button = new ToolStripButton(text);
			button.Name = text;
			button.Click += delegate { Run(action); };
			recordToolStrip.Items.Add(button);
			return button;
		}

		private void Run(MethodInvoker action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				UltraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			bool view = mode == Mode.View, current = view && PrimaryKeyValue != null;
			int last = PrimaryKeyTable == null ? -1 : PrimaryKeyTable.Rows.Count - 1;
			btnAdd.Enabled = enableAdd && view && PrimaryKeyTable != null;
			btnEdit.Enabled = enableEdit && current;
			btnDelete.Enabled = enableDelete && current;
			btnSave.Enabled = btnCancel.Enabled = !view;
			pagingItems[1].Enabled = pagingItems[2].Enabled = view && position > 0;
			pagingItems[3].Enabled = pagingItems[4].Enabled = view && position < last;
		}
	}
}
