/*
 * Exercises the CommissionBill screen: adding and validating a bill, the payment-period rule, the
 * label of the cheque-number field and deletion. It asserts on form state and on rows read back
 * with SQL. InsertAgency returns the new AgenID, which tests pass as the agency combo's value.
 * InsertBill seeds bills against the lowest AgenID with fixed dates, and FillValidBill sets the
 * required fields except the bill date, which Add fills itself.
 */
using System;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace VMGold.MI.Tests
{
	public class CommissionBillTests
	{
		private static object InsertAgency(string name)
		{
			// RETURNING hands back the generated key, so the caller gets it without a second
			// query; the name is pasted into the SQL text.
			return Screen.Sql("INSERT INTO Agency (InsuID, AgenName) VALUES (1, '" + name + "') RETURNING AgenID");
		}

		private static void InsertBill(string code, string mode)
		{
			// The mode argument goes into the SQL unquoted, so callers pass "'C'", "'E'" or "NULL"
			// as literal SQL.
			Screen.Sql("INSERT INTO CommissionBill (AgenID, BillCode, BillDate, PaymPeriStarDate, PaymPeriEndDate, ModeofPaym)"
				+ " SELECT MIN(AgenID), '" + code + "', '2026-05-05', '2026-04-01', '2026-04-30', " + mode + " FROM Agency");
		}

		private static void FillValidBill(Screen screen, object agencyID)
		{
			screen.Get<UltraComboEx>("ucboAgency").Value = agencyID;
			screen.Get<TextBox>("utxtBillCode").Text = "CB-0426";
			screen.Get<UltraDateTimeEditor>("udtPayPeriodFrom").Value = new DateTime(2026, 4, 1);
			screen.Get<UltraDateTimeEditor>("udtPayPeriodTo").Value = new DateTime(2026, 4, 30);
		}

		[Fact]
		public void AddDatesTheBillTodayAndSaveStoresItWithEmptyAmountsAsZero()
		{
			using (Screen screen = new Screen("CommissionBill"))
			{
				InsertAgency("Alpha Agencies");
				object beta = InsertAgency("Beta Agencies");
				screen.Show();
				screen.Press("Add");
				// Add dates the bill today, and FillValidBill leaves that date as it is.
				Assert.Equal(DateTime.Today, screen.Get<UltraDateTimeEditor>("udtBillDate").Value);
				// Picks the second agency, so the stored AgenID and the reloaded text show that
				// the chosen combo value is the one saved.
				FillValidBill(screen, beta);
				screen.Get<UltraNumericEditor>("uNum1stYrCommsn").Value = 1500.5;
				screen.Get<UltraNumericEditor>("uNumTDS").Value = 150;
				// Choosing mode E relabels the cheque-number field to Account No. at once, before
				// any save.
				screen.Get<UltraOptionSet>("uOptModeofPayment").Value = 'E';
				Assert.Equal("Account No.", screen.Get<Control>("ulblChequeNo").Text);
				screen.Get<TextBox>("utxtChequeNo").Text = "00123456";
				screen.Press("Save");
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.View, screen.Form.Mode);
				// Renewal commission and net amount were never set and are stored as 0.00; 1500.5
				// and 150 come back with two decimals.
				Assert.Equal(beta + "|CB-0426|" + DateTime.Today.ToString("yyyy-MM-dd") + "|2026-04-01|2026-04-30|1500.50|150.00|0.00|0.00|E|00123456|7",
					Screen.Sql("SELECT concat_ws('|', AgenID, BillCode, BillDate, PaymPeriStarDate, PaymPeriEndDate, FirsYearComm, TDS,"
						+ " ReneComm, NettAmou, ModeofPaym, CheqNumb, ModiBy) FROM CommissionBill"));
				Assert.Equal("Beta Agencies", screen.Get<UltraComboEx>("ucboAgency").Text);
				Assert.Equal("CB-0426", screen.Get<TextBox>("utxtBillCode").Text);
				Assert.Equal(1500.5, screen.Get<UltraNumericEditor>("uNum1stYrCommsn").Value);
				Assert.Equal('E', screen.Get<UltraOptionSet>("uOptModeofPayment").Value);
				Assert.Equal("Account No.", screen.Get<Control>("ulblChequeNo").Text);
			}
		}

		[Fact]
		public void SaveOfAnEmptyBillPutsEachMessageOnItsFieldAndStoresNothing()
		{
			using (Screen screen = new Screen("CommissionBill"))
			{
				InsertAgency("Alpha Agencies");
				screen.Show();
				screen.Press("Add");
				// Add pre-fills the bill date, so it is cleared here to draw its message too.
				screen.Get<UltraDateTimeEditor>("udtBillDate").Value = null;
				screen.Press("Save");
				Assert.Equal("Select valid Agency.", screen.Error("ucboAgency"));
				Assert.Equal("Please enter valid Bill Code.", screen.Error("utxtBillCode"));
				Assert.Equal("Please enter valid Statement Date.", screen.Error("udtBillDate"));
				Assert.Equal("Please enter valid Payment period from.", screen.Error("udtPayPeriodFrom"));
				Assert.Equal("Please enter valid Payment period to.", screen.Error("udtPayPeriodTo"));
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM CommissionBill"));
			}
		}

		[Fact]
		public void APeriodFromAfterToIsRefusedAndAOneDayPeriodAccepted()
		{
			using (Screen screen = new Screen("CommissionBill"))
			{
				object alpha = InsertAgency("Alpha Agencies");
				screen.Show();
				screen.Press("Add");
				FillValidBill(screen, alpha);
				// Puts the period start after its end; the message is placed on the from field
				// alone.
				screen.Get<UltraDateTimeEditor>("udtPayPeriodFrom").Value = new DateTime(2026, 5, 1);
				screen.Press("Save");
				Assert.Equal("Payment Period FromDate should be less than Payment Period ToDate.", screen.Error("udtPayPeriodFrom"));
				Assert.Equal("", screen.Error("udtPayPeriodTo"));
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM CommissionBill"));

				// Setting the end equal to the start is accepted: a one-day period passes, as the
				// stored row with equal dates shows.
				screen.Get<UltraDateTimeEditor>("udtPayPeriodTo").Value = new DateTime(2026, 5, 1);
				screen.Press("Save");
				Assert.Equal("", screen.Error("udtPayPeriodFrom"));
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal(1L, Screen.Sql("SELECT COUNT(*) FROM CommissionBill WHERE PaymPeriStarDate = PaymPeriEndDate"));
			}
		}

		[Fact]
		public void TheChequeNumberFieldIsLabelledByTheBillsModeOfPayment()
		{
			using (Screen screen = new Screen("CommissionBill"))
			{
				InsertAgency("Alpha Agencies");
				// The first bill uses mode E, while the second has no mode at all.
				InsertBill("ECS-1", "'E'");
				InsertBill("NONE-2", "NULL");
				screen.Show();
				Assert.Equal("Account No.", screen.Get<Control>("ulblChequeNo").Text);
				screen.Press("Next");
				// A bill with no stored mode is shown as mode C, with its field labelled Cheque
				// No.
				Assert.Equal("Cheque No.", screen.Get<Control>("ulblChequeNo").Text);
				Assert.Equal('C', screen.Get<UltraOptionSet>("uOptModeofPayment").Value);
			}
		}

		[Fact]
		public void DeleteAsksAndRemovesTheBillOnlyOnYes()
		{
			using (Screen screen = new Screen("CommissionBill"))
			{
				InsertAgency("Alpha Agencies");
				InsertBill("CB-1", "'C'");
				InsertBill("CB-2", "'C'");
				screen.Show();
				// Without a queued answer the confirmation does not delete; its text ends with a
				// space.
				screen.Press("Delete");
				Assert.Equal(new[] { "Are you sure you want to delete this Commission Bill record " }, screen.Boxes);
				Assert.Equal(2L, Screen.Sql("SELECT COUNT(*) FROM CommissionBill"));
				screen.Answers.Enqueue(DialogResult.Yes);
				// With Yes, the first bill goes and the form shows the remaining one.
				screen.Press("Delete");
				Assert.Equal("CB-2", Screen.Sql("SELECT string_agg(BillCode, ',') FROM CommissionBill"));
				Assert.Equal("CB-2", screen.Get<TextBox>("utxtBillCode").Text);
				Assert.Equal(Mode.View, screen.Form.Mode);
			}
		}

		[Fact]
		public void ABillWithAReceiptIsKeptWithItsMessage()
		{
			using (Screen screen = new Screen("CommissionBill"))
			{
				InsertAgency("Alpha Agencies");
				InsertBill("CB-1", "'C'");
				// Links a receipt to the bill so that its delete is refused.
				Screen.Sql("INSERT INTO CommissionReceipt (CommBillID) SELECT CommBillID FROM CommissionBill");
				screen.Show();
				screen.Answers.Enqueue(DialogResult.Yes);
				screen.Press("Delete");
				// Two boxes are shown: the confirmation, then the refusal. The bill remains and is
				// still shown.
				Assert.Equal(2, screen.Boxes.Count);
				Assert.Equal("You cannot delete this Commission Bill record \n as there already exists a Receipt for this record", screen.Boxes[1]);
				Assert.Equal(1L, Screen.Sql("SELECT COUNT(*) FROM CommissionBill"));
				Assert.Equal("CB-1", screen.Get<TextBox>("utxtBillCode").Text);
				Assert.Equal(Mode.View, screen.Form.Mode);
			}
		}
	}
}
