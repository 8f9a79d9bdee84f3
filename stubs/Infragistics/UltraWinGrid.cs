// Stand-in for the Infragistics.Win.UltraWinGrid combo, written from the calls in the five
// screens on a plain WinForms ComboBox. The combo holds its DataTable itself; the layout
// (columns' Hidden, Width, captions, headers, scrolling) is stored, not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// How far the combo's list scrolls. Stored only.
	/// </summary>
	public enum ScrollBounds
	{
		ScrollToFill,
		ScrollToLastItem
	}

	/// <summary>
	/// How the combo's list scrolls. Stored only.
	/// </summary>
	public enum ScrollStyle
	{
		Immediate
	}

	/// <summary>
	/// A drop-down list bound to a DataTable. Value is the selected row's ValueMember value,
	/// or null when nothing is selected; Text is the selected row's DisplayMember text.
	/// </summary>
	public class UltraCombo : ComboBox, ISupportInitialize
	{
		private DataTable table;
		private string displayMember = "";
		private string valueMember = "";
		private object lastValue;
		private bool filling;
		private ComboLayout displayLayout = new ComboLayout();
		private ComboRows rows;

		public UltraCombo()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			rows = new ComboRows(this);
		}

		public DefaultableBoolean AllowNull { get; set; }
		public bool AlwaysInEditMode { get; set; }
		public Infragistics.Win.Appearance Appearance { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public bool LimitToList { get; set; }
		public string NullText { get; set; }

		/// <summary>
		/// Raised when Value changes, by code, by the user or by rebinding.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// The layout of the list: its band, columns and scrolling.
		/// </summary>
		public ComboLayout DisplayLayout
		{
			get
			{
				return displayLayout;
			}
		}

		/// <summary>
		/// The rows of the bound table.
		/// </summary>
		public ComboRows Rows
		{
			get
			{
				return rows;
			}
		}

		/// <summary>
		/// The DataTable shown, or null (unbound, empty). Binding selects nothing.
		/// </summary>
		public new object DataSource
		{
			get
			{
				return table;
			}
			set
			{
				table = value as DataTable;
				displayLayout.Bands[0].Columns.Build(table);
				FillItems(-1);
			}
		}

		/// <summary>
		/// The column whose text is shown.
		/// </summary>
		public new string DisplayMember
		{
			get
			{
				return displayMember;
			}
			set
			{
				displayMember = value == null ? "" : value;
				FillItems(SelectedIndex);
			}
		}

		/// <summary>
		/// The column whose value is the combo's Value.
		/// </summary>
		public new string ValueMember
		{
			get
			{
				return valueMember;
			}
			set
			{
				valueMember = value == null ? "" : value;
				CheckValueChanged();
			}
		}

		/// <summary>
		/// The selected row's ValueMember value, or null. Setting it selects the row whose value
		/// equals it (as text where the types differ); null, DBNull, "" or an unknown value
		/// clear the selection.
		/// </summary>
		public object Value
		{
			get
			{
				int index = SelectedIndex;
				if (table == null || index < 0 || index >= table.Rows.Count || !table.Columns.Contains(valueMember))
				{
					return null;
				}
				return table.Rows[index][valueMember];
			}
			set
			{
				SelectedIndex = FindRow(value);
				CheckValueChanged();
			}
		}

		/// <summary>
		/// The selected row's text, or "" when nothing is selected.
		/// </summary>
		public override string Text
		{
			get
			{
				int index = SelectedIndex;
				return index < 0 || index >= Items.Count ? "" : Convert.ToString(Items[index]);
			}
			set
			{
				SelectedIndex = value == null ? -1 : Items.IndexOf(value);
				CheckValueChanged();
			}
		}

		/// <summary>
		/// Raises ValueChanged.
		/// </summary>
		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!filling)
			{
				CheckValueChanged();
			}
		}

		/// <summary>
		/// Fills the list with the rows' display texts and selects the row at index.
		/// </summary>
		private void FillItems(int index)
		{
			filling = true;
			BeginUpdate();
			try
			{
				SelectedIndex = -1;
				Items.Clear();
				if (table != null)
				{
					bool hasDisplay = table.Columns.Contains(displayMember);
					foreach (DataRow row in table.Rows)
					{
						Items.Add(hasDisplay ? Convert.ToString(row[displayMember]) : "");
					}
				}
				SelectedIndex = index < Items.Count ? index : -1;
			}
			finally
			{
				EndUpdate();
				filling = false;
			}
			CheckValueChanged();
		}

		private int FindRow(object value)
		{
			if (table == null || value == null || value == DBNull.Value || !table.Columns.Contains(valueMember))
			{
				return -1;
			}
			string text = Convert.ToString(value);
			if (text == "")
			{
				return -1;
			}
			for (int i = 0; i < table.Rows.Count && i < Items.Count; i++)
			{
				object rowValue = table.Rows[i][valueMember];
				if (rowValue.Equals(value) || Convert.ToString(rowValue) == text)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Raises ValueChanged when Value differs from the value last reported.
		/// </summary>
		private void CheckValueChanged()
		{
			object current = Value;
			bool same = current == null ? lastValue == null
				: lastValue != null && (current.Equals(lastValue) || Convert.ToString(current) == Convert.ToString(lastValue));
			if (!same)
			{
				lastValue = current;
				OnValueChanged(EventArgs.Empty);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// The layout of a combo's list. Stored only.
	/// </summary>
	public class ComboLayout
	{
		private ComboBands bands = new ComboBands();

		public ComboBands Bands
		{
			get
			{
				return bands;
			}
		}

		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
	}

	/// <summary>
	/// The bands of a combo's list; a combo has one.
	/// </summary>
	public class ComboBands
	{
		private ComboBand band = new ComboBand();

		public ComboBand this[int index]
		{
			get
			{
				if (index != 0)
				{
					throw new ArgumentOutOfRangeException("index", "A combo has one band, band 0.");
				}
				return band;
			}
		}
	}

	/// <summary>
	/// A band of a combo's list: its columns and whether their headers show.
	/// </summary>
	public class ComboBand
	{
		private ComboColumns columns = new ComboColumns();

		public ComboColumns Columns
		{
			get
			{
				return columns;
			}
		}

		public bool ColHeadersVisible { get; set; }
	}

	/// <summary>
	/// The columns of a band, one per column of the bound table, found by key without regard
	/// to case.
	/// </summary>
	public class ComboColumns
	{
		private Dictionary<string, ComboColumn> columns = new Dictionary<string, ComboColumn>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// The column with that key; throws when there is none.
		/// </summary>
		public ComboColumn this[string key]
		{
			get
			{
				ComboColumn column;
				if (key == null || !columns.TryGetValue(key, out column))
				{
					throw new ArgumentException("The combo has no column '" + key + "'.", "key");
				}
				return column;
			}
		}

		internal void Build(DataTable table)
		{
			columns.Clear();
			if (table != null)
			{
				foreach (DataColumn dataColumn in table.Columns)
				{
					columns[dataColumn.ColumnName] = new ComboColumn(dataColumn.ColumnName);
				}
			}
		}
	}

	/// <summary>
	/// A column of a combo's list. Stored only.
	/// </summary>
	public class ComboColumn
	{
		private ComboColumnHeader header = new ComboColumnHeader();

		internal ComboColumn(string key)
		{
			header.Caption = key;
		}

		public bool Hidden { get; set; }
		public int Width { get; set; }

		public ComboColumnHeader Header
		{
			get
			{
				return header;
			}
		}
	}

	/// <summary>
	/// The header of a combo column. Stored only.
	/// </summary>
	public class ComboColumnHeader
	{
		public string Caption { get; set; }
	}

	/// <summary>
	/// The rows of a combo's bound table.
	/// </summary>
	public class ComboRows
	{
		private UltraCombo owner;

		internal ComboRows(UltraCombo owner)
		{
			this.owner = owner;
		}

		public int Count
		{
			get
			{
				DataTable table = owner.DataSource as DataTable;
				return table == null ? 0 : table.Rows.Count;
			}
		}
	}
}
