/*
 * End-to-end tests that drive the page through Browser and check the database directly over ODBC
 * with HuntRow. AssertShowsLocked describes the page at rest after opening, choosing, saving or
 * cancelling. At rest, the fields are read-only, the first button reads Add, Edit and Delete are
 * enabled, and Save is not. Tests chain PostBack calls, and each call posts the form as the
 * previous response left it. This makes every step depend on the ones before it.
 */
using System;
using System.Data.Odbc;
using Xunit;

namespace TurkeyHunts.Tests
{
	// Each test works on states of its own in the database that turkeyhunts.sh loads fresh:
	// AL (open), GA and MO (choose, cancel), WI (add), PA (edit), TX (delete).
	public class PageTests
	{
		/// <summary>
		/// Returns State, Host and TurkeyType of the first hunt on the date, or null when there is
		/// none. This lets tests see what was written apart from what the page shows.
		/// </summary>
		private static string[] HuntRow(DateTime huntDate)
		{
			using (OdbcConnection connection = new OdbcConnection("DSN=TurkeyHunts"))
			{
				OdbcCommand command = new OdbcCommand("SELECT State, Host, TurkeyType FROM Hunts WHERE HuntDate = ?", connection);
				// ODBC binds ? placeholders by position, so the order of the parameters matters,
				// not their names.
				command.Parameters.Add(new OdbcParameter("HuntDate", huntDate));
				connection.Open();
				using (OdbcDataReader reader = command.ExecuteReader())
				{
					return reader.Read() ? new[] { reader.GetString(0), reader.GetString(1), reader.GetString(2) } : null;
				}
			}
		}

		private static void AssertShowsLocked(Browser page, string state, string huntDate, string host, string turkeyType)
		{
			Assert.Equal(state, page.Selected("ddlStates"));
			// The hunts list uses date-time strings such as "03/29/2003 00:00:00" as option
			// values.
			Assert.Equal(huntDate, page.Selected("ddlHunts"));
			Assert.Equal(state, page.Value("txtState"));
			Assert.Equal(host, page.Value("txtHost"));
			Assert.Equal(turkeyType, page.Value("txtTurkey"));
			Assert.True(page.ReadOnly("txtState") && page.ReadOnly("txtHost") && page.ReadOnly("txtTurkey"));
			// The button reads "Cancel" while adding, so "Add" tells the resting state apart from
			// an open add.
			Assert.Equal("Add", page.Text("lbtnAdd"));
			Assert.True(page.Enabled("lbtnEdit") && page.Enabled("lbtnDelete") && !page.Enabled("lbtnSave"));
		}

		[Fact]
		public void OpenShowsStatesHuntDatesAndFirstStatesHunt()
		{
			Browser page = new Browser().Open();
			Assert.Equal(new[] { "AL", "GA", "MO", "PA", "TX", "WI" }, page.Options("ddlStates"));
			Assert.Contains("11/20/2003 00:00:00", page.Options("ddlHunts"));
			AssertShowsLocked(page, "AL", "03/29/2003 00:00:00", "Ben Carter", "Eastern");
			Assert.Equal("", page.Text("lblErrorMessage"));
		}

		[Fact]
		public void ChooseStateShowsItsHuntOrNoHuntsMessage()
		{
			// The first "ddlStates" names the control that raised the postback. The pair after it
			// sets the posted selection to GA.
			Browser page = new Browser().Open().PostBack("ddlStates", "ddlStates", "GA");
			AssertShowsLocked(page, "GA", "04/12/2003 00:00:00", "Lou Mercer", "Eastern");

			page.PostBack("ddlStates", "ddlStates", "MO");
			Assert.Equal("You have no hunts for MO.", page.Text("lblErrorMessage"));
			// With no hunts for the state, the hunts list is gone from the page and a txtHuntDate
			// box stands in its place.
			Assert.False(page.Shown("ddlHunts"));
			Assert.True(page.Shown("txtHuntDate"));
			Assert.Equal("", page.Value("txtState"));
			Assert.False(page.Enabled("lbtnDelete"));
		}

		[Fact]
		public void AddSavesNewHuntAndShowsIt()
		{
			Browser page = new Browser().Open().PostBack("lbtnAdd");
			Assert.Equal("Cancel", page.Text("lbtnAdd"));
			Assert.True(page.Enabled("lbtnSave"));
			Assert.False(page.ReadOnly("txtHuntDate") || page.ReadOnly("txtState"));
			Assert.Equal("", page.Value("txtHost"));

			// A save that the database refuses shows its message and keeps the add open, lists as they were.
			page.PostBack("lbtnSave", "txtHuntDate", "abc", "txtState", "WI", "txtHost", "Amy Lund", "txtTurkey", "Eastern");
			// "abc" is not a date. The message must name the bad value but not show an exception
			// type name.
			Assert.Contains("abc", page.Text("lblErrorMessage"));
			Assert.DoesNotContain("Exception", page.Text("lblErrorMessage"));
			Assert.Equal("Cancel", page.Text("lbtnAdd"));
			Assert.Equal("Amy Lund", page.Value("txtHost"));
			Assert.Equal(new[] { "AL", "GA", "MO", "PA", "TX", "WI" }, page.Options("ddlStates"));

			page.PostBack("lbtnSave", "txtHuntDate", "11/27/2003", "txtState", "WI", "txtHost", "Amy Lund", "txtTurkey", "Eastern");
			// The row is checked in the database first, then the page must show the new hunt
			// selected and locked.
			Assert.Equal(new[] { "WI", "Amy Lund", "Eastern" }, HuntRow(new DateTime(2003, 11, 27)));
			AssertShowsLocked(page, "WI", "11/27/2003 00:00:00", "Amy Lund", "Eastern");
		}

		[Fact]
		public void EditUpdatesHuntAndShowsIt()
		{
			Browser page = new Browser().Open().PostBack("ddlStates", "ddlStates", "PA").PostBack("lbtnEdit");
			Assert.False(page.ReadOnly("txtState") || page.ReadOnly("txtHost") || page.ReadOnly("txtTurkey"));
			// The hunts list is disabled while editing, so the date of the hunt being edited stays
			// fixed.
			Assert.False(page.Enabled("ddlHunts"));
			Assert.Equal("11/20/2003 00:00:00", page.Selected("ddlHunts"));

			// Only host and turkey are overridden. State and the other fields post as the edit
			// form showed them.
			page.PostBack("lbtnSave", "txtHost", "Jo Miller", "txtTurkey", "Merriam");
			Assert.Equal(new[] { "PA", "Jo Miller", "Merriam" }, HuntRow(new DateTime(2003, 11, 20)));
			AssertShowsLocked(page, "PA", "11/20/2003 00:00:00", "Jo Miller", "Merriam");
		}

		[Fact]
		public void CancelAddOrEditWritesNothing()
		{
			Browser page = new Browser().Open().PostBack("ddlStates", "ddlStates", "GA").PostBack("lbtnAdd");
			// Pressing lbtnAdd while an add is open acts as Cancel. The values posted with it must
			// not reach the Hunts table.
			page.PostBack("lbtnAdd", "txtHuntDate", "12/04/2003", "txtState", "GA", "txtHost", "Nobody", "txtTurkey", "Eastern");
			Assert.Null(HuntRow(new DateTime(2003, 12, 4)));
			AssertShowsLocked(page, "GA", "04/12/2003 00:00:00", "Lou Mercer", "Eastern");

			// Edit and then cancel with the same button. The GA row must keep its original host.
			page.PostBack("lbtnEdit").PostBack("lbtnAdd", "txtHost", "Nobody");
			Assert.Equal(new[] { "GA", "Lou Mercer", "Eastern" }, HuntRow(new DateTime(2003, 4, 12)));
			AssertShowsLocked(page, "GA", "04/12/2003 00:00:00", "Lou Mercer", "Eastern");
		}

		[Fact]
		public void DeleteRemovesHuntAndKeepsItsState()
		{
			Browser page = new Browser().Open().PostBack("ddlStates", "ddlStates", "TX").PostBack("lbtnDelete");
			// TX's only hunt goes from both the table and the list. TX stays selected and shows
			// the no-hunts message.
			Assert.Null(HuntRow(new DateTime(2003, 4, 19)));
			Assert.DoesNotContain("04/19/2003 00:00:00", page.Options("ddlHunts"));
			Assert.Equal("TX", page.Selected("ddlStates"));
			Assert.Equal("You have no hunts for TX.", page.Text("lblErrorMessage"));
			Assert.Equal("", page.Value("txtHost"));
		}
	}
}
