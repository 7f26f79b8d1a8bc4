/*
 * A typed DataSet with one table, States, whose rows hold a decimal LicenseFee, a DateTime
 * SeasonStart and a required, unique string State that serves as the primary key. StatesDataTable
 * offers typed row creation, lookup by State and typed row events. StatesRow gives typed column
 * access and throws StrongTypingException when a nullable column holds DBNull. The table and
 * column fields are cached references found by name, so InitVars must rebind them after cloning,
 * deserializing, reading XML or removing a table.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;


namespace TurkeyHunts {
	[Serializable()]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough()]
	public class dsListStates : DataSet {
		private StatesDataTable tableStates;

		/// <summary>
		/// The schema is built first, then table and relation collection changes are watched so a
		/// removed table does not leave tableStates stale.
		/// </summary>
		public dsListStates() {
			InitClass();
			CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
			Tables.CollectionChanged += schemaChangedHandler;
			Relations.CollectionChanged += schemaChangedHandler;
		}

		/// <summary>
		/// Deserialization path: when an XmlSchema string is stored, tables are rebuilt from it;
		/// otherwise the default schema is built. GetSerializationData then loads the row data into
		/// whichever schema was set up.
		/// </summary>
		protected dsListStates(SerializationInfo info, StreamingContext context) {
			string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
			if ((strSchema != null)) {
				DataSet ds = new DataSet();
				ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
				// Only a table named States gets the typed wrapper; Merge with
				// MissingSchemaAction.Add brings in any other tables from the schema as plain
				// DataTables.
				if ((ds.Tables["States"] != null)) {
					Tables.Add(new StatesDataTable(ds.Tables["States"]));
				}
				base.DataSetName = ds.DataSetName;
				base.Prefix = ds.Prefix;
				base.Namespace = ds.Namespace;
				base.Locale = ds.Locale;
				base.CaseSensitive = ds.CaseSensitive;
				base.EnforceConstraints = ds.EnforceConstraints;
				Merge(ds, false, MissingSchemaAction.Add);
				// InitVars runs after Merge because Merge is what adds the States columns that the
				// cached fields look up by name.
				InitVars();
			} else {
				InitClass();
			}
			base.GetSerializationData(info, context);
			CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
			Tables.CollectionChanged += schemaChangedHandler;
			Relations.CollectionChanged += schemaChangedHandler;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public StatesDataTable States {
			get { return tableStates; }
		}

		/// <summary>
		/// The base clone copies the schema, but the cached tableStates field must be rebound by
		/// name to the clone's own table.
		/// </summary>
		public override DataSet Clone() {
			dsListStates cln = (dsListStates)base.Clone();
			cln.InitVars();
			return cln;
		}

		protected override bool ShouldSerializeTables() {
			return false;
		}

		protected override bool ShouldSerializeRelations() {
			return false;
		}

		/// <summary>
		/// Reset drops the current tables before the same rebuild as the deserialization
		/// constructor, here reading both schema and data from the XML reader.
		/// </summary>
		protected override void ReadXmlSerializable(XmlReader reader) {
			Reset();
			DataSet ds = new DataSet();
			ds.ReadXml(reader);
			if ((ds.Tables["States"] != null)) {
				Tables.Add(new StatesDataTable(ds.Tables["States"]));
			}
			base.DataSetName = ds.DataSetName;
			base.Prefix = ds.Prefix;
			base.Namespace = ds.Namespace;
			base.Locale = ds.Locale;
			base.CaseSensitive = ds.CaseSensitive;
			base.EnforceConstraints = ds.EnforceConstraints;
			Merge(ds, false, MissingSchemaAction.Add);
			InitVars();
		}

		protected override XmlSchema GetSchemaSerializable() {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			WriteXmlSchema(new XmlTextWriter(stream, null));
			// The stream must be rewound after writing, or XmlSchema.Read would start at the end
			// and find nothing.
			stream.Position = 0;
			return XmlSchema.Read(new XmlTextReader(stream), null);
		}

		/// <summary>
		/// If no States table exists, tableStates becomes null and the column bindings are skipped.
		/// </summary>
		internal void InitVars() {
			tableStates = (StatesDataTable)Tables["States"];
			if ((tableStates != null)) {
				tableStates.InitVars();
			}
		}

		private void InitClass() {
			base.DataSetName = "dsListStates";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsListStates.xsd";
			base.Locale = new System.Globalization.CultureInfo("en-US");
			// With CaseSensitive false, the unique State constraint treats "Ohio" and "ohio" as
			// the same key, so adding both fails.
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tableStates = new StatesDataTable();
			Tables.Add(tableStates);
		}

		private bool ShouldSerializeStates() {
			return false;
		}

		/// <summary>
		/// Only removals trigger a rebind; an added table is not picked up until InitVars is
		/// called.
		/// </summary>
		private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
			if ((e.Action == CollectionChangeAction.Remove)) {
				InitVars();
			}
		}

		[DebuggerStepThrough()]
		public class StatesDataTable : DataTable, System.Collections.IEnumerable {
			private DataColumn columnLicenseFee;

			private DataColumn columnSeasonStart;

			private DataColumn columnState;

			public event StatesRowChangeEventHandler StatesRowChanged;

			public event StatesRowChangeEventHandler StatesRowDeleting;

			public event StatesRowChangeEventHandler StatesRowChanging;

			public event StatesRowChangeEventHandler StatesRowDeleted;

			internal StatesDataTable() : base("States") {
				InitClass();
			}

			/// <summary>
			/// Copies only the settings that differ from the source table's DataSet, so settings
			/// equal to the dataset's stay inherited. No columns are created here; Merge adds them
			/// and InitVars binds them.
			/// </summary>
			internal StatesDataTable(DataTable table) : base(table.TableName) {
				if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					CaseSensitive = table.CaseSensitive;
				}
				if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
					Locale = table.Locale;
				}
				if ((table.Namespace != table.DataSet.Namespace)) {
					Namespace = table.Namespace;
				}
				Prefix = table.Prefix;
				MinimumCapacity = table.MinimumCapacity;
				DisplayExpression = table.DisplayExpression;
			}

			[Browsable(false)]
			public int Count {
				get { return Rows.Count; }
			}

			internal DataColumn LicenseFeeColumn {
				get { return columnLicenseFee; }
			}

			internal DataColumn SeasonStartColumn {
				get { return columnSeasonStart; }
			}

			internal DataColumn StateColumn {
				get { return columnState; }
			}

			public StatesRow this[int index] {
				get { return (StatesRow)Rows[index]; }
			}

			public void AddStatesRow(StatesRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Values must follow the column order LicenseFee, SeasonStart, State. Rows.Add throws
			/// if State is null or duplicates an existing State.
			/// </summary>
			public StatesRow AddStatesRow(decimal LicenseFee, DateTime SeasonStart, string State) {
				StatesRow rowStatesRow = (StatesRow)NewRow();
                rowStatesRow.ItemArray = new object[] {
                        LicenseFee,
                        SeasonStart,
                        State};
				Rows.Add(rowStatesRow);
				return rowStatesRow;
			}

			/// <summary>
			/// Rows.Find searches by primary key, which InitClass sets to State; it returns null
			/// when no row matches.
			/// </summary>
			public StatesRow FindByState(string State) {
				return (StatesRow)Rows.Find(new object[] {
                        State});
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				StatesDataTable cln = (StatesDataTable)base.Clone();
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new StatesDataTable();
			}

			internal void InitVars() {
				columnLicenseFee = Columns["LicenseFee"];
				columnSeasonStart = Columns["SeasonStart"];
				columnState = Columns["State"];
			}

			private void InitClass() {
				columnLicenseFee = new DataColumn("LicenseFee", typeof(decimal), null, System.Data.MappingType.Element);
				Columns.Add(columnLicenseFee);
				columnSeasonStart = new DataColumn("SeasonStart", typeof(DateTime), null, System.Data.MappingType.Element);
				Columns.Add(columnSeasonStart);
				columnState = new DataColumn("State", typeof(string), null, System.Data.MappingType.Element);
				Columns.Add(columnState);
				// The final true makes this constraint the table's primary key, which FindByState
				// depends on.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                columnState}, true));
				columnState.AllowDBNull = false;
				columnState.Unique = true;
			}

			public StatesRow NewStatesRow() {
				return (StatesRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new StatesRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(StatesRow);
			}

			/// <summary>
			/// The base event fires first and the typed event second. The cast holds because
			/// NewRowFromBuilder creates only StatesRow instances.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.StatesRowChanged != null)) {
					StatesRowChanged(this, new StatesRowChangeEvent((StatesRow)e.Row, e.Action));
				}
			}

			protected override void OnRowChanging(DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.StatesRowChanging != null)) {
					StatesRowChanging(this, new StatesRowChangeEvent((StatesRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleted(DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.StatesRowDeleted != null)) {
					StatesRowDeleted(this, new StatesRowChangeEvent((StatesRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.StatesRowDeleting != null)) {
					StatesRowDeleting(this, new StatesRowChangeEvent((StatesRow)e.Row, e.Action));
				}
			}

			public void RemoveStatesRow(StatesRow row) {
				Rows.Remove(row);
			}
		}

		[DebuggerStepThrough()]
		public class StatesRow : DataRow {
			private StatesDataTable tableStates;

			/// <summary>
			/// The owning table is cached so each property can reach its column object directly.
			/// </summary>
			internal StatesRow(DataRowBuilder rb) : base(rb) {
				tableStates = (StatesDataTable)Table;
			}

			/// <summary>
			/// Reading a DBNull fee fails the decimal cast and surfaces as StrongTypingException,
			/// so callers should check IsLicenseFeeNull first.
			/// </summary>
			public decimal LicenseFee {
				get {
					try {
						return (decimal)this[tableStates.LicenseFeeColumn];
					} catch (System.InvalidCastException e) {
						throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
				}

				set {
					this[tableStates.LicenseFeeColumn] = value;
				}
			}

			/// <summary>
			/// Same DBNull behaviour as LicenseFee; check IsSeasonStartNull before reading.
			/// </summary>
			public DateTime SeasonStart {
				get {
					try {
						return (DateTime)this[tableStates.SeasonStartColumn];
					} catch (System.InvalidCastException e) {
						throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
				}

				set {
					this[tableStates.SeasonStartColumn] = value;
				}
			}

			/// <summary>
			/// There is no null check or null setter, because the State column disallows DBNull.
			/// </summary>
			public string State {
				get { return (string)this[tableStates.StateColumn]; }
				set { this[tableStates.StateColumn] = value; }
			}

			public bool IsLicenseFeeNull() {
				return IsNull(tableStates.LicenseFeeColumn);
			}

			/// <summary>
			/// Sets DBNull, the only way to clear the fee since the typed setter takes a
			/// non-nullable decimal.
			/// </summary>
			public void SetLicenseFeeNull() {
				this[tableStates.LicenseFeeColumn] = System.Convert.DBNull;
			}

			public bool IsSeasonStartNull() {
				return IsNull(tableStates.SeasonStartColumn);
			}

			public void SetSeasonStartNull() {
				this[tableStates.SeasonStartColumn] = System.Convert.DBNull;
			}
		}

		[DebuggerStepThrough()]
		public class StatesRowChangeEvent : EventArgs {
			private StatesRow eventRow;

			private DataRowAction eventAction;

			/// <summary>
			/// Carries the affected row and the DataRowAction into the typed StatesRow events.
			/// </summary>
			public StatesRowChangeEvent(StatesRow row, DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public StatesRow Row {
				get { return this.eventRow; }
			}

			public DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void StatesRowChangeEventHandler(object sender, StatesRowChangeEvent e);
	}
}
