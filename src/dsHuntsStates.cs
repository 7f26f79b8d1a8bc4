using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;


namespace TurkeyHunts {
	/// <summary>
	/// Typed DataSet that the page fills through daStates and daHunts: States keyed by State and
	/// Hunts keyed by HuntDate, as the designer's UPDATE and DELETE commands are. The keys make a
	/// second Fill refresh the rows it finds again instead of appending copies.
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough()]
	public class dsHuntsStates : DataSet {
		public dsHuntsStates() {
			InitClass();
		}

		private void InitClass() {
			base.DataSetName = "dsHuntsStates";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsHuntsStates.xsd";
			base.Locale = new System.Globalization.CultureInfo("en-US");
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			AddTable("States", "State", new DataColumn[] {
				new DataColumn("LicenseFee", typeof(decimal)),
				new DataColumn("SeasonStart", typeof(DateTime)),
				new DataColumn("State", typeof(string))});
			AddTable("Hunts", "HuntDate", new DataColumn[] {
				new DataColumn("Host", typeof(string)),
				new DataColumn("HuntDate", typeof(DateTime)),
				new DataColumn("State", typeof(string)),
				new DataColumn("TurkeyType", typeof(string))});
		}

		private void AddTable(string name, string key, DataColumn[] columns) {
			DataTable table = new DataTable(name);
			table.Columns.AddRange(columns);
			table.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
				table.Columns[key]}, true));
			table.Columns[key].AllowDBNull = false;
			Tables.Add(table);
		}
	}
}
