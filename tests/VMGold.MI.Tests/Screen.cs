using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bralerio.Shared;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Bralerio.Windows.Forms.VMGold.MI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VMGold.MI.Tests
{
	/// <summary>
	/// A screen opened as the program opens it, on a freshly reset test database, with the tool
	/// strip's buttons to press. Message boxes are answered from Answers (in order) and their
	/// texts kept in Boxes; a box with no answer left is answered No.
	/// </summary>
	public sealed class Screen : IDisposable
	{
		public static readonly DBLibrary Library = new DBLibrary(
			"Host=localhost;Username=vmgold;Password=vmgold;Database=vmgold_test");

		public readonly BaseDataEntryForm Form;
		public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
		public readonly List<string> Boxes = new List<string>();
		private readonly Timer boxWatch = new Timer();

		public Screen(params string[] args)
		{
			ResetDatabase();
			ApplicationUser user = new ApplicationUser();
			user.UserID = 7;
			user.Preferences.CommonPreferences["DefaultCity"] = "Pune";
			user.Preferences.CommonPreferences["DefaultCountry"] = "1";
			user.Preferences.CommonPreferences["DefaultState"] = "2";
			Form = Program.CreateForm(args);
			Form.DataLibrary = Library;
			Form.ApplicationUser = user;
			boxWatch.Interval = 50;
			boxWatch.Tick += delegate { AnswerBox(); };
			boxWatch.Start();
		}

		/// <summary>
		/// Empties the test database and loads the schema with its seed rows again.
		/// </summary>
		public static void ResetDatabase()
		{
			string schema = File.ReadAllText(Path.Combine(
				Path.GetDirectoryName(new Uri(typeof(Screen).Assembly.CodeBase).LocalPath), "schema.sql"));
			Library.ExecuteNonQuery("DROP SCHEMA public CASCADE; CREATE SCHEMA public;\n" + schema, null);
		}

		/// <summary>
		/// Runs SQL on the test database, to set up or read back what a screen cannot show.
		/// </summary>
		public static object Sql(string sql)
		{
			return Library.ExecuteScalar(sql, null);
		}

		public Screen Show()
		{
			Form.Show();
			Application.DoEvents();
			return this;
		}

		public T Get<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true)[0];
		}

		public ToolStripItem Button(string name)
		{
			return Get<ToolStrip>("recordToolStrip").Items[name];
		}

		public void Press(string button)
		{
			Button(button).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Raises a control's event as leaving or validating it would (Leave, Validated).
		/// </summary>
		public void Raise(string control, string eventName)
		{
			typeof(Control).GetMethod("On" + eventName, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
		}

		public string Error(string control)
		{
			return ErrorProvider().GetError(Get<Control>(control));
		}

		public ErrorProvider ErrorProvider()
		{
			return (ErrorProvider)typeof(BaseDataEntryForm)
				.GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		private void AnswerBox()
		{
			foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
			{
				if (open.Modal && open != Form)
				{
					FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					Boxes.Add(text == null ? open.Text : (string)text.GetValue(open));
					open.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.No;
				}
			}
		}

		public void Dispose()
		{
			boxWatch.Stop();
			Form.Close();
			Form.Dispose();
		}
	}
}
