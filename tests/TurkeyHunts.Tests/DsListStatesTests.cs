/*
 * Checks the typed dsListStates dataset: case-insensitive lookup by State, the unique and not-null
 * rules on State, typed accessors over null columns, and that Clone and binary serialization give
 * back a working typed States table. Each test builds its own two-row set from TwoStates, so tests
 * share no rows.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace TurkeyHunts.Tests
{
	public class DsListStatesTests
	{
		private static dsListStates TwoStates()
		{
			dsListStates ds = new dsListStates();
			ds.States.AddStatesRow(40.5m, new DateTime(2003, 3, 15), "AL");
			ds.States.AddStatesRow(27m, new DateTime(2003, 4, 21), "MO");
			return ds;
		}

		[Fact]
		public void FindByStateIgnoresCaseAndReturnsNullForNone()
		{
			dsListStates ds = TwoStates();
			// The row was added as "MO", so finding it with "mo" shows the lookup ignores case. A
			// state with no row gives null rather than an exception.
			Assert.Equal(27m, ds.States.FindByState("mo").LicenseFee);
			Assert.Null(ds.States.FindByState("TX"));
		}

		[Fact]
		public void SecondOrNullStateIsRefused()
		{
			dsListStates ds = TwoStates();
			// A second "AL" breaks the uniqueness rule and a null State breaks the not-null rule.
			// The count stays 2, so a refused add leaves no row behind.
			Assert.Throws<ConstraintException>(() => ds.States.AddStatesRow(1m, DateTime.Today, "AL"));
			Assert.Throws<NoNullAllowedException>(() => ds.States.AddStatesRow(1m, DateTime.Today, null));
			Assert.Equal(2, ds.States.Count);
		}

		[Fact]
		public void NullFeeOrSeasonStartThrowsStrongTypingException()
		{
			dsListStates.StatesRow row = TwoStates().States.FindByState("AL");
			row.SetLicenseFeeNull();
			row.SetSeasonStartNull();
			Assert.True(row.IsLicenseFeeNull() && row.IsSeasonStartNull());
			// Once the columns are set to null, the typed getters throw instead of returning a
			// default, so callers must check the Is...Null methods first.
			Assert.Throws<StrongTypingException>(() => row.LicenseFee);
			Assert.Throws<StrongTypingException>(() => row.SeasonStart);
		}

		[Fact]
		public void CloneAndSerializationKeepTypedStatesTable()
		{
			dsListStates ds = TwoStates();
			dsListStates clone = (dsListStates)ds.Clone();
			// Adding to the clone and finding the row through its typed table shows the copy keeps
			// the typed States table.
			clone.States.AddStatesRow(15m, new DateTime(2003, 4, 16), "WI");
			Assert.Equal("WI", clone.States.FindByState("wi").State);

			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, ds);
			// Rewinds to the start, because Serialize leaves the position at the end of the
			// stream.
			stream.Position = 0;
			dsListStates copy = (dsListStates)formatter.Deserialize(stream);
			Assert.Equal(2, copy.States.Count);
			Assert.Equal(new DateTime(2003, 4, 21), copy.States.FindByState("MO").SeasonStart);
		}
	}
}
