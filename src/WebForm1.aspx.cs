/*
 * Lets a user browse, add, edit and delete hunt records held in the Hunts table of a Jet database,
 * picking them by state and hunt date. On every request Page_Init runs InitializeComponent to
 * build one shared connection, three data adapters and two typed datasets, and Page_Load then
 * refills those datasets from the database. On the first request the lists are bound and
 * ddlStates_SelectedIndexChanged fills the text boxes for the selected state. Add, Edit, Save and
 * Delete switch the controls between a locked browse mode and an unlocked edit mode. Save runs an
 * INSERT or an UPDATE depending on the Session "AddInProgress" flag, and every write goes through
 * ExecuteDBCommand, after which the data is reread and the selection handler runs again to refresh
 * the screen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

namespace TurkeyHunts
{
	/// <summary>
	/// Code-behind page; all state between postbacks lives in the controls' own posted and view
	/// state and in the "AddInProgress" session flag, since the datasets are rebuilt and refilled
	/// on every request.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		/// <summary>
		/// Backing fields for the protected properties below; the page's controls and the objects
		/// built in InitializeComponent are reached only through those properties.
		/// </summary>
		private OleDbCommand _OleDbInsertCommand2;
		private LinkButton _lbtnEdit;
		private LinkButton _lbtnAdd;
		private OleDbCommand _OleDbDeleteCommand2;
		private dsListStates _DsListStates1;
		private OleDbCommand _OleDbUpdateCommand2;
		private LinkButton _lbtnSave;
		private DropDownList _ddlHunts;
		private OleDbDataAdapter _daListStates;
		private LinkButton _lbtnDelete;
		private Label _Label3;
		private Label _Label4;
		private OleDbDataAdapter _daStates;
		private OleDbCommand _OleDbSelectCommand3;
		private OleDbCommand _OleDbInsertCommand3;
		private OleDbCommand _OleDbUpdateCommand3;
		private OleDbCommand _OleDbDeleteCommand3;
		private DropDownList _ddlStates;
		private Label _Label5;
		private TextBox _txtHuntDate;
		private dsHuntsStates _DsHuntsStates1;
		private TextBox _txtTurkey;
		private TextBox _txtHost;
		private TextBox _txtState;
		private Label _lblErrorMessage;
		private OleDbCommand _OleDbSelectCommand1;
		private OleDbCommand _OleDbInsertCommand1;
		private OleDbCommand _OleDbUpdateCommand1;
		private OleDbCommand _OleDbDeleteCommand1;
		private OleDbConnection _conTurkeyHunt;
		private Label _Label1;
		private OleDbDataAdapter _daHunts;
		private OleDbCommand _OleDbSelectCommand2;
		private Label _Label2;
		private object designerPlaceholderDeclaration;

		/// <summary>
		/// Hooking Init and Load here makes InitializeComponent create the adapters and datasets
		/// before Page_Load fills them on each request.
		/// </summary>
		public WebForm1()
		{
			base.Init += new System.EventHandler(Page_Init);
			base.Load += new System.EventHandler(Page_Load);
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Builds the data objects: daHunts reads and writes Hunts, while daStates and daListStates
		/// both read States, the first into DsHuntsStates1 and the second into DsListStates1, all
		/// over the single conTurkeyHunt connection. OLE DB binds "?" placeholders by position, so
		/// each Parameters list is in the same order as its placeholders. In the update and delete
		/// commands every "X = ? OR ? IS NULL AND X IS NULL" pair takes two parameters that both
		/// read the row's Original version, so a row whose original value was null still matches.
		/// The table mappings send the default "Table" result into the named dataset table.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.OleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.conTurkeyHunt = new System.Data.OleDb.OleDbConnection();
			this.OleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.daHunts = new System.Data.OleDb.OleDbDataAdapter();
			this.OleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.OleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.OleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
			this.OleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
			this.daStates = new System.Data.OleDb.OleDbDataAdapter();
			this.DsHuntsStates1 = new TurkeyHunts.dsHuntsStates();
			this.daListStates = new System.Data.OleDb.OleDbDataAdapter();
			this.OleDbDeleteCommand3 = new System.Data.OleDb.OleDbCommand();
			this.OleDbInsertCommand3 = new System.Data.OleDb.OleDbCommand();
			this.OleDbSelectCommand3 = new System.Data.OleDb.OleDbCommand();
			this.OleDbUpdateCommand3 = new System.Data.OleDb.OleDbCommand();
			this.DsListStates1 = new TurkeyHunts.dsListStates();
			((System.ComponentModel.ISupportInitialize)(this.DsHuntsStates1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DsListStates1)).BeginInit();
			// 
			// OleDbSelectCommand1
			// 
			this.OleDbSelectCommand1.CommandText = "SELECT Host, HuntDate, State, TurkeyType FROM Hunts";
			this.OleDbSelectCommand1.Connection = this.conTurkeyHunt;
			// 
			// conTurkeyHunt
			// 
			this.conTurkeyHunt.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Data Source=\"C:\\Program Files\\Microsoft SQL Server\\MSSQL\\Data\\TurkeyHunts.mdb\";Jet OLEDB:Engine Type=5;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";
			// 
			// OleDbInsertCommand1
			// 
			this.OleDbInsertCommand1.CommandText = "INSERT INTO Hunts(Host, HuntDate, State, TurkeyType) VALUES (?, ?, ?, ?)";
			this.OleDbInsertCommand1.Connection = this.conTurkeyHunt;
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Host", System.Data.OleDb.OleDbType.VarWChar, 50, "Host"));
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HuntDate", System.Data.OleDb.OleDbType.DBDate, 0, "HuntDate"));
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 2, "State"));
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TurkeyType", System.Data.OleDb.OleDbType.VarWChar, 20, "TurkeyType"));
			// 
			// OleDbUpdateCommand1
			// 
			this.OleDbUpdateCommand1.CommandText = @"UPDATE Hunts SET Host = ?, HuntDate = ?, State = ?, TurkeyType = ? WHERE (HuntDate = ?) AND (Host = ? OR ? IS NULL AND Host IS NULL) AND (State = ? OR ? IS NULL AND State IS NULL) AND (TurkeyType = ? OR ? IS NULL AND TurkeyType IS NULL)";
			this.OleDbUpdateCommand1.Connection = this.conTurkeyHunt;
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Host", System.Data.OleDb.OleDbType.VarWChar, 50, "Host"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HuntDate", System.Data.OleDb.OleDbType.DBDate, 0, "HuntDate"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 2, "State"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TurkeyType", System.Data.OleDb.OleDbType.VarWChar, 20, "TurkeyType"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_HuntDate", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HuntDate", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Host", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Host", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Host1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Host", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State1", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TurkeyType", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TurkeyType", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TurkeyType1", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TurkeyType", System.Data.DataRowVersion.Original, null));
			// 
			// OleDbDeleteCommand1
			// 
			this.OleDbDeleteCommand1.CommandText = @"DELETE FROM Hunts WHERE (HuntDate = ?) AND (Host = ? OR ? IS NULL AND Host IS NULL) AND (State = ? OR ? IS NULL AND State IS NULL) AND (TurkeyType = ? OR ? IS NULL AND TurkeyType IS NULL)";
			this.OleDbDeleteCommand1.Connection = this.conTurkeyHunt;
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_HuntDate", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HuntDate", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Host", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Host", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Host1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Host", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State1", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TurkeyType", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TurkeyType", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_TurkeyType1", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TurkeyType", System.Data.DataRowVersion.Original, null));
			// 
			// daHunts
			// 
			this.daHunts.DeleteCommand = this.OleDbDeleteCommand1;
			this.daHunts.InsertCommand = this.OleDbInsertCommand1;
			this.daHunts.SelectCommand = this.OleDbSelectCommand1;
			this.daHunts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "Hunts", new System.Data.Common.DataColumnMapping[] {
																																																	 new System.Data.Common.DataColumnMapping("Host", "Host"),
																																																	 new System.Data.Common.DataColumnMapping("HuntDate", "HuntDate"),
																																																	 new System.Data.Common.DataColumnMapping("State", "State"),
																																																	 new System.Data.Common.DataColumnMapping("TurkeyType", "TurkeyType")})});
			this.daHunts.UpdateCommand = this.OleDbUpdateCommand1;
			// 
			// OleDbSelectCommand2
			// 
			this.OleDbSelectCommand2.CommandText = "SELECT LicenseFee, SeasonStart, State FROM States";
			this.OleDbSelectCommand2.Connection = this.conTurkeyHunt;
			// 
			// OleDbInsertCommand2
			// 
			this.OleDbInsertCommand2.CommandText = "INSERT INTO States(LicenseFee, SeasonStart, State) VALUES (?, ?, ?)";
			this.OleDbInsertCommand2.Connection = this.conTurkeyHunt;
			this.OleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, "LicenseFee"));
			this.OleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, "SeasonStart"));
			this.OleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 2, "State"));
			// 
			// OleDbUpdateCommand2
			// 
			this.OleDbUpdateCommand2.CommandText = @"UPDATE States SET LicenseFee = ?, SeasonStart = ?, State = ? WHERE (State = ?) AND (LicenseFee = ? OR ? IS NULL AND LicenseFee IS NULL) AND (SeasonStart = ? OR ? IS NULL AND SeasonStart IS NULL)";
			this.OleDbUpdateCommand2.Connection = this.conTurkeyHunt;
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, "LicenseFee"));
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, "SeasonStart"));
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 2, "State"));
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee1", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			// 
			// OleDbDeleteCommand2
			// 
			this.OleDbDeleteCommand2.CommandText = @"DELETE FROM States WHERE (State = ?) AND (LicenseFee = ? OR ? IS NULL AND LicenseFee IS NULL) AND (SeasonStart = ? OR ? IS NULL AND SeasonStart IS NULL)";
			this.OleDbDeleteCommand2.Connection = this.conTurkeyHunt;
			this.OleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee1", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			// 
			// daStates
			// 
			this.daStates.DeleteCommand = this.OleDbDeleteCommand2;
			this.daStates.InsertCommand = this.OleDbInsertCommand2;
			this.daStates.SelectCommand = this.OleDbSelectCommand2;
			this.daStates.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "States", new System.Data.Common.DataColumnMapping[] {
																																																	 new System.Data.Common.DataColumnMapping("LicenseFee", "LicenseFee"),
																																																	 new System.Data.Common.DataColumnMapping("SeasonStart", "SeasonStart"),
																																																	 new System.Data.Common.DataColumnMapping("State", "State")})});
			this.daStates.UpdateCommand = this.OleDbUpdateCommand2;
			// 
			// DsHuntsStates1
			// 
			this.DsHuntsStates1.DataSetName = "dsHuntsStates";
			this.DsHuntsStates1.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// daListStates
			// 
			this.daListStates.DeleteCommand = this.OleDbDeleteCommand3;
			this.daListStates.InsertCommand = this.OleDbInsertCommand3;
			this.daListStates.SelectCommand = this.OleDbSelectCommand3;
			this.daListStates.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "States", new System.Data.Common.DataColumnMapping[] {
																																																		 new System.Data.Common.DataColumnMapping("LicenseFee", "LicenseFee"),
																																																		 new System.Data.Common.DataColumnMapping("SeasonStart", "SeasonStart"),
																																																		 new System.Data.Common.DataColumnMapping("State", "State")})});
			this.daListStates.UpdateCommand = this.OleDbUpdateCommand3;
			// 
			// OleDbDeleteCommand3
			// 
			this.OleDbDeleteCommand3.CommandText = @"DELETE FROM States WHERE (State = ?) AND (LicenseFee = ? OR ? IS NULL AND LicenseFee IS NULL) AND (SeasonStart = ? OR ? IS NULL AND SeasonStart IS NULL)";
			this.OleDbDeleteCommand3.Connection = this.conTurkeyHunt;
			this.OleDbDeleteCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee1", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			// 
			// OleDbInsertCommand3
			// 
			this.OleDbInsertCommand3.CommandText = "INSERT INTO States(LicenseFee, SeasonStart, State) VALUES (?, ?, ?)";
			this.OleDbInsertCommand3.Connection = this.conTurkeyHunt;
			this.OleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, "LicenseFee"));
			this.OleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, "SeasonStart"));
			this.OleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 2, "State"));
			// 
			// OleDbSelectCommand3
			// 
			this.OleDbSelectCommand3.CommandText = "SELECT LicenseFee, SeasonStart, State FROM States";
			this.OleDbSelectCommand3.Connection = this.conTurkeyHunt;
			// 
			// OleDbUpdateCommand3
			// 
			this.OleDbUpdateCommand3.CommandText = @"UPDATE States SET LicenseFee = ?, SeasonStart = ?, State = ? WHERE (State = ?) AND (LicenseFee = ? OR ? IS NULL AND LicenseFee IS NULL) AND (SeasonStart = ? OR ? IS NULL AND SeasonStart IS NULL)";
			this.OleDbUpdateCommand3.Connection = this.conTurkeyHunt;
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, "LicenseFee"));
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, "SeasonStart"));
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 2, "State"));
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_State", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseFee1", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseFee", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SeasonStart1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SeasonStart", System.Data.DataRowVersion.Original, null));
			// 
			// DsListStates1
			// 
			this.DsListStates1.DataSetName = "dsListStates";
			this.DsListStates1.Locale = new System.Globalization.CultureInfo("en-US");
			((System.ComponentModel.ISupportInitialize)(this.DsHuntsStates1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DsListStates1)).EndInit();

		}
		#endregion

		/// <summary>
		/// All the wrapper properties follow this pattern: the getter returns the backing field and
		/// the setter is marked Synchronized, so on this instance property it locks on the page
		/// object while it swaps the field.
		/// </summary>
		protected virtual OleDbCommand OleDbSelectCommand1
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbSelectCommand1;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbSelectCommand1 != null)
				{
				}
				_OleDbSelectCommand1 = value;
				if (_OleDbSelectCommand1 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbInsertCommand1
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbInsertCommand1;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbInsertCommand1 != null)
				{
				}
				_OleDbInsertCommand1 = value;
				if (_OleDbInsertCommand1 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbUpdateCommand1
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbUpdateCommand1;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbUpdateCommand1 != null)
				{
				}
				_OleDbUpdateCommand1 = value;
				if (_OleDbUpdateCommand1 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbDeleteCommand1
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbDeleteCommand1;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbDeleteCommand1 != null)
				{
				}
				_OleDbDeleteCommand1 = value;
				if (_OleDbDeleteCommand1 != null)
				{
				}
			}
		}

		protected virtual OleDbConnection conTurkeyHunt
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _conTurkeyHunt;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_conTurkeyHunt != null)
				{
				}
				_conTurkeyHunt = value;
				if (_conTurkeyHunt != null)
				{
				}
			}
		}

		protected virtual OleDbDataAdapter daHunts
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _daHunts;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_daHunts != null)
				{
				}
				_daHunts = value;
				if (_daHunts != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbSelectCommand2
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbSelectCommand2;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbSelectCommand2 != null)
				{
				}
				_OleDbSelectCommand2 = value;
				if (_OleDbSelectCommand2 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbInsertCommand2
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbInsertCommand2;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbInsertCommand2 != null)
				{
				}
				_OleDbInsertCommand2 = value;
				if (_OleDbInsertCommand2 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbUpdateCommand2
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbUpdateCommand2;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbUpdateCommand2 != null)
				{
				}
				_OleDbUpdateCommand2 = value;
				if (_OleDbUpdateCommand2 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbDeleteCommand2
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbDeleteCommand2;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbDeleteCommand2 != null)
				{
				}
				_OleDbDeleteCommand2 = value;
				if (_OleDbDeleteCommand2 != null)
				{
				}
			}
		}

		protected virtual OleDbDataAdapter daStates
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _daStates;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_daStates != null)
				{
				}
				_daStates = value;
				if (_daStates != null)
				{
				}
			}
		}

		protected virtual dsHuntsStates DsHuntsStates1
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _DsHuntsStates1;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_DsHuntsStates1 != null)
				{
				}
				_DsHuntsStates1 = value;
				if (_DsHuntsStates1 != null)
				{
				}
			}
		}

		protected virtual OleDbDataAdapter daListStates
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _daListStates;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_daListStates != null)
				{
				}
				_daListStates = value;
				if (_daListStates != null)
				{
				}
			}
		}

		protected virtual dsListStates DsListStates1
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _DsListStates1;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_DsListStates1 != null)
				{
				}
				_DsListStates1 = value;
				if (_DsListStates1 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbSelectCommand3
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbSelectCommand3;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbSelectCommand3 != null)
				{
				}
				_OleDbSelectCommand3 = value;
				if (_OleDbSelectCommand3 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbInsertCommand3
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbInsertCommand3;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbInsertCommand3 != null)
				{
				}
				_OleDbInsertCommand3 = value;
				if (_OleDbInsertCommand3 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbUpdateCommand3
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbUpdateCommand3;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbUpdateCommand3 != null)
				{
				}
				_OleDbUpdateCommand3 = value;
				if (_OleDbUpdateCommand3 != null)
				{
				}
			}
		}

		protected virtual OleDbCommand OleDbDeleteCommand3
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _OleDbDeleteCommand3;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_OleDbDeleteCommand3 != null)
				{
				}
				_OleDbDeleteCommand3 = value;
				if (_OleDbDeleteCommand3 != null)
				{
				}
			}
		}

		/// <summary>
		/// Unlike the plain wrappers, this setter removes the SelectedIndexChanged handler from the
		/// old list and adds it to the new one, so only the list currently assigned raises
		/// ddlStates_SelectedIndexChanged.
		/// </summary>
		protected virtual DropDownList ddlStates
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _ddlStates;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_ddlStates != null)
				{
					_ddlStates.SelectedIndexChanged -= new System.EventHandler(ddlStates_SelectedIndexChanged);
				}
				_ddlStates = value;
				if (_ddlStates != null)
				{
					_ddlStates.SelectedIndexChanged += new System.EventHandler(ddlStates_SelectedIndexChanged);
				}
			}
		}

		protected virtual Label Label1
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _Label1;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_Label1 != null)
				{
				}
				_Label1 = value;
				if (_Label1 != null)
				{
				}
			}
		}

		protected virtual Label Label2
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _Label2;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_Label2 != null)
				{
				}
				_Label2 = value;
				if (_Label2 != null)
				{
				}
			}
		}

		protected virtual DropDownList ddlHunts
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _ddlHunts;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_ddlHunts != null)
				{
				}
				_ddlHunts = value;
				if (_ddlHunts != null)
				{
				}
			}
		}

		/// <summary>
		/// Same handler-moving pattern as ddlStates, here wiring Click to lbtnEdit_Click; lbtnAdd,
		/// lbtnSave and lbtnDelete below do the same for their own click handlers.
		/// </summary>
		protected virtual LinkButton lbtnEdit
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _lbtnEdit;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_lbtnEdit != null)
				{
					_lbtnEdit.Click -= new System.EventHandler(lbtnEdit_Click);
				}
				_lbtnEdit = value;
				if (_lbtnEdit != null)
				{
					_lbtnEdit.Click += new System.EventHandler(lbtnEdit_Click);
				}
			}
		}

		protected virtual LinkButton lbtnAdd
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _lbtnAdd;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_lbtnAdd != null)
				{
					_lbtnAdd.Click -= new System.EventHandler(lbtnAdd_Click);
				}
				_lbtnAdd = value;
				if (_lbtnAdd != null)
				{
					_lbtnAdd.Click += new System.EventHandler(lbtnAdd_Click);
				}
			}
		}

		protected virtual LinkButton lbtnSave
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _lbtnSave;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_lbtnSave != null)
				{
					_lbtnSave.Click -= new System.EventHandler(lbtnSave_Click);
				}
				_lbtnSave = value;
				if (_lbtnSave != null)
				{
					_lbtnSave.Click += new System.EventHandler(lbtnSave_Click);
				}
			}
		}

		protected virtual LinkButton lbtnDelete
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _lbtnDelete;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_lbtnDelete != null)
				{
					_lbtnDelete.Click -= new System.EventHandler(lbtnDelete_Click);
				}
				_lbtnDelete = value;
				if (_lbtnDelete != null)
				{
					_lbtnDelete.Click += new System.EventHandler(lbtnDelete_Click);
				}
			}
		}

		protected virtual Label Label3
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _Label3;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_Label3 != null)
				{
				}
				_Label3 = value;
				if (_Label3 != null)
				{
				}
			}
		}

		protected virtual Label Label4
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _Label4;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_Label4 != null)
				{
				}
				_Label4 = value;
				if (_Label4 != null)
				{
				}
			}
		}

		protected virtual Label Label5
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _Label5;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_Label5 != null)
				{
				}
				_Label5 = value;
				if (_Label5 != null)
				{
				}
			}
		}

		protected virtual TextBox txtHuntDate
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _txtHuntDate;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_txtHuntDate != null)
				{
				}
				_txtHuntDate = value;
				if (_txtHuntDate != null)
				{
				}
			}
		}

		protected virtual TextBox txtTurkey
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _txtTurkey;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_txtTurkey != null)
				{
				}
				_txtTurkey = value;
				if (_txtTurkey != null)
				{
				}
			}
		}

		protected virtual TextBox txtHost
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _txtHost;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_txtHost != null)
				{
				}
				_txtHost = value;
				if (_txtHost != null)
				{
				}
			}
		}

		protected virtual TextBox txtState
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _txtState;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_txtState != null)
				{
				}
				_txtState = value;
				if (_txtState != null)
				{
				}
			}
		}

		protected virtual Label lblErrorMessage
		{
			[System.Diagnostics.DebuggerStepThrough()]			get
			{
				return _lblErrorMessage;
			}
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]			set
			{
				if (_lblErrorMessage != null)
				{
				}
				_lblErrorMessage = value;
				if (_lblErrorMessage != null)
				{
				}
			}
		}

		/// <summary>
		/// Must run before Page_Load, because Load uses the adapters and datasets that
		/// InitializeComponent creates.
		/// </summary>
		private void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The datasets are new objects on each request, so they are refilled on postbacks too,
		/// before any click or selection handler reads them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			
			// Hunts
			daStates.Fill(DsHuntsStates1);
			daHunts.Fill(DsHuntsStates1);
			
			// Available States for Hunts
			daListStates.Fill(DsListStates1);

			// Only on the first request: a blank item is inserted at position 0 of both lists, the
			// whole page is data-bound, and then the selection handler is called directly to fill
			// the text boxes for whichever state starts selected.
			if (!IsPostBack)
			{
				ddlStates.Items.Insert(0, "");
				ddlHunts.Items.Insert(0, "");
				this.DataBind();
				ddlStates_SelectedIndexChanged(sender, e);
			}
		}
		
		/// <summary>
		/// Shows the first hunt of the selected state by filtering the Hunts table through a
		/// DataView on the state's list text. If the view has no rows, dvHunts[0] throws, and the
		/// catch switches to the no-hunts layout: the hunt list is hidden, an empty date box is
		/// shown, Delete is disabled and the fields are cleared. Any other exception in the try
		/// block falls into the same branch and shows the same message.
		/// </summary>
		private void ddlStates_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lblErrorMessage.Text = "";

			// This view is local to the call and is rebuilt every time, so its filter never
			// carries over between selections.
			System.Data.DataView dvHunts = new System.Data.DataView();

			//reset controls
			ddlHunts.Visible = true;
			txtHuntDate.Visible = false;
			txtHuntDate.Text = "";
			lbtnDelete.Enabled = true;

			//load hunt dates for state
			try 
			{
				dvHunts.Table = DsHuntsStates1.Tables["Hunts"];
				// The filter compares the State column with the selected item's text. For example,
				// choosing "TX" when two TX hunts exist leaves two rows, and only the first row in
				// view order is shown.
				dvHunts.RowFilter = "State = '" + ddlStates.SelectedItem.Text + "'";
				// The hunt is found in ddlHunts by the text of the DateTime's ToString, so the
				// list items must be formatted the same way; when nothing matches, FindByText
				// gives null, IndexOf returns -1 and the selection is cleared.
				ddlHunts.SelectedIndex = ddlHunts.Items.IndexOf(ddlHunts.Items.FindByText(dvHunts[0]["HuntDate"].ToString()));
				txtState.Text = dvHunts[0]["State"].ToString();
				txtHost.Text = dvHunts[0]["Host"].ToString();
				txtTurkey.Text = dvHunts[0]["TurkeyType"].ToString();
								
			}
			catch(Exception ex) 
			{
				lblErrorMessage.Text = "You have no hunts for " + ddlStates.SelectedItem.ToString() + ".";
				ddlHunts.Visible = false;
				txtHuntDate.Visible = true;
				txtHuntDate.Text = "";
				lbtnDelete.Enabled = false;
				txtState.Text = "";
				txtHost.Text = "";
				txtTurkey.Text = "";
			}
			
		}

		#region Edit functions
		/// <summary>
		/// The same button serves as both Add and Cancel, and its current text decides which.
		/// SetButtonsForEdit sets the text to "Cancel" and ResetButtonsAfterEdit sets it back to
		/// "Add". Starting an add unlocks and clears the fields and sets the session flag that
		/// later makes Save choose INSERT.
		/// </summary>
		private void lbtnAdd_Click(object sender, System.EventArgs e)
		{
			lblErrorMessage.Text = "";

			//if this is an add
			if (lbtnAdd.Text == "Add")
			{
				UnlockTextBoxes();
				SetButtonsForEdit();
				ClearControls();
				// The flag is kept in Session because the page object and its fields do not
				// survive to the Save postback.
				Session["AddInProgress"] = true;
											
			}
			//if user clicked "cancel"
			else
			{
				//lock controls
				LockTextBoxes();
				// Cancel path: ddlHunts is enabled again here because lbtnEdit_Click disables it,
				// and LockTextBoxes does not re-enable it.
				ResetButtonsAfterEdit();
				
				//switch back to ddl
				ddlHunts.Enabled = true;
				txtHuntDate.Visible = false;
				ddlHunts.Visible = true;
				// Only a cancelled add moves the hunt list back to its first item; a cancelled
				// edit keeps the hunt that was being edited.
				if (Convert.ToBoolean(Session["AddInProgress"]))
					ddlHunts.SelectedIndex = 0;
				// Reloads the text boxes from the stored data, which throws away whatever was
				// typed during the edit.
				ddlStates_SelectedIndexChanged(sender, e);
				Session["AddInProgress"] = false;
			}
		}

		/// <summary>
		/// Mirror image of LockTextBoxes; any control added to one should be added to the other.
		/// The state list is disabled so the selection cannot change while a record is being
		/// edited.
		/// </summary>
		public void UnlockTextBoxes()
		{
			//unlock controls
			txtHuntDate.Visible = true;
			ddlHunts.Visible = false;
			ddlStates.Enabled = false;
			txtHuntDate.ReadOnly = false;
			txtState.ReadOnly = false;
			txtHost.ReadOnly = false;
			txtTurkey.ReadOnly = false;
		}

		public void LockTextBoxes()
		{
			//lock controls
			txtHuntDate.Visible = false;
			ddlHunts.Visible = true;
			ddlStates.Enabled = true;
			txtHuntDate.ReadOnly = true;
			txtState.ReadOnly = true;
			txtHost.ReadOnly = true;
			txtTurkey.ReadOnly = true;
		}

		/// <summary>
		/// Clears only the four text boxes; the list selections stay as they are.
		/// </summary>
		public void ClearControls()
		{
			txtHuntDate.Text = "";
			txtState.Text = "";
			txtHost.Text = "";
			txtTurkey.Text = "";
		}

		/// <summary>
		/// Save can be clicked only while editing, and Delete and Edit are blocked until Save or
		/// Cancel is pressed.
		/// </summary>
		public void SetButtonsForEdit()
		{
			lbtnAdd.Text = "Cancel";
			lbtnSave.Enabled = true;
			lbtnDelete.Enabled = false;
			lbtnEdit.Enabled = false;
		}

		public void ResetButtonsAfterEdit()
		{
			lbtnAdd.Text = "Add";
			lbtnSave.Enabled = false;
			lbtnDelete.Enabled = true;
			lbtnEdit.Enabled = true;
		}

		/// <summary>
		/// Deletes every Hunts row whose HuntDate equals the selected list text, in whichever state
		/// it is. The date is passed as a string parameter and converted by the provider.
		/// Afterwards the Hunts table is cleared before the refill so the deleted row cannot stay
		/// in the in-memory table. The list item is then removed directly instead of rebinding the
		/// list.
		/// </summary>
		private void lbtnDelete_Click(object sender, System.EventArgs e)
		{
			string strSQL;
			strSQL = "DELETE from Hunts WHERE HuntDate = ?";
			// On failure ExecuteDBCommand has already put the error text in lblErrorMessage, so
			// the method simply stops and leaves the data and lists unchanged.
			if (!ExecuteDBCommand(strSQL, new OleDbParameter[] { new OleDbParameter("HuntDate", ddlHunts.SelectedItem.Text) }))
				return;
			DsHuntsStates1.Tables["Hunts"].Clear();
			daHunts.Fill(DsHuntsStates1);
			ddlHunts.Items.RemoveAt(ddlHunts.SelectedIndex);
			ddlStates_SelectedIndexChanged(sender, e);			
		}

		//generic SQL execution function
		public void ExecuteDBCommand(string strSQL) 
		{
			// Convenience overload for statements without parameters; it throws away the success
			// flag, so callers cannot tell whether the statement failed.
			ExecuteDBCommand(strSQL, new OleDbParameter[0]);
		}

		/// <summary>
		/// Runs one statement on the shared connection and returns true on success, even when zero
		/// rows were affected. On any exception it writes the message into lblErrorMessage and
		/// returns false. Parameters are added in array order and bound positionally to the "?"
		/// placeholders, so their names play no part in binding. Each parameter joins this
		/// command's collection, which is why every caller builds a new array.
		/// </summary>
		private bool ExecuteDBCommand(string strSQL, OleDbParameter[] parameters) 
		{
					
			OleDbCommand cmdGeneric = null;
			int intRowsAffected;

			try 
			{
				//init data command object with SQL
				cmdGeneric = new OleDbCommand();
				cmdGeneric.Connection = conTurkeyHunt;
				cmdGeneric.CommandType = System.Data.CommandType.Text;
				cmdGeneric.CommandText = strSQL;
				foreach (OleDbParameter parameter in parameters)
				{
					cmdGeneric.Parameters.Add(parameter);
				}

				//execute the command
				cmdGeneric.Connection.Open();
				intRowsAffected = cmdGeneric.ExecuteNonQuery();
			} 
			catch(Exception ex) 
			{
				lblErrorMessage.Text = ex.Message;
				return false;
			}
			finally 
			{
				// The connection is closed only if Open succeeded, so it never stays open between
				// requests.
				if (cmdGeneric.Connection.State == System.Data.ConnectionState.Open) 
				{
					cmdGeneric.Connection.Close();
				}
			}
			return true;
		}

		/// <summary>
		/// Unlocks the text boxes but then shows the hunt list again in a disabled state, so the
		/// hunt date cannot be edited. The date is copied into the hidden date box, and Save uses
		/// that text as the key in the UPDATE's WHERE clause.
		/// </summary>
		private void lbtnEdit_Click(object sender, System.EventArgs e)
		{
			UnlockTextBoxes();
			txtHuntDate.Visible = false;
			ddlHunts.Visible = true;
			ddlHunts.Enabled = false;
			txtHuntDate.Text = ddlHunts.SelectedItem.ToString();
			SetButtonsForEdit();
			// Clearing the flag makes the next Save choose UPDATE rather than INSERT.
			Session["AddInProgress"] = false;
		}
		#endregion

		/// <summary>
		/// Writes the edited fields with an INSERT when the session flag is set, or otherwise with
		/// an UPDATE keyed on the date text. If the write fails, the method returns early and the
		/// page stays in edit mode so the input can be corrected. On success it rereads the data,
		/// rebinds both lists, selects the saved record's state and locks the form again.
		/// </summary>
		private void lbtnSave_Click(object sender, System.EventArgs e)
		{
			//initialize vars
			string selHunt, sqlHunts;
			OleDbParameter[] prmHunts;

			//remember the selected hunt
			if (ddlHunts.SelectedIndex > 0)
			{
				selHunt = ddlHunts.SelectedItem.ToString();
			}
			else
			{
				selHunt = "";
			}
			
			//build an insert if in "add" mode, else update
			if (Convert.ToBoolean(Session["AddinProgress"]))
			{
				sqlHunts = "INSERT INTO Hunts(HuntDate, State, Host, TurkeyType) VALUES (?, ?, ?, ?)";
				prmHunts = new OleDbParameter[] {
					new OleDbParameter("HuntDate", txtHuntDate.Text),
					new OleDbParameter("State", txtState.Text),
					new OleDbParameter("Host", txtHost.Text),
					new OleDbParameter("TurkeyType", txtTurkey.Text)};
				ddlStates.SelectedIndex = ddlStates.Items.IndexOf(ddlStates.Items.FindByText(txtState.Text));
			}
			else
			{
				// Parameters are listed as State, Host, TurkeyType, HuntDate to match the
				// placeholder order, with the date last for the WHERE clause.
				sqlHunts = "UPDATE Hunts SET State = ?, Host = ?, TurkeyType = ? WHERE HuntDate = ?";
				prmHunts = new OleDbParameter[] {
					new OleDbParameter("State", txtState.Text),
					new OleDbParameter("Host", txtHost.Text),
					new OleDbParameter("TurkeyType", txtTurkey.Text),
					new OleDbParameter("HuntDate", txtHuntDate.Text)};
			}

			//execute the command
			if (!ExecuteDBCommand(sqlHunts, prmHunts))
				return;

			//reselect update from database
			daStates.Fill(DsHuntsStates1);
			daHunts.Fill(DsHuntsStates1);

			//update the UI with the change
			ddlStates.DataBind();
			ddlHunts.DataBind();
			// Selects the state whose list text equals the State box, so saving a hunt for "TX"
			// shows "TX"; if no item matches, the index becomes -1 and the selection is cleared.
			ddlStates.SelectedIndex = ddlStates.Items.IndexOf(ddlStates.Items.FindByText(txtState.Text));
			LockTextBoxes();
			ResetButtonsAfterEdit();
			// Called last so the text boxes and hunt list show the first stored hunt of the
			// selected state, read from the data that was just reloaded.
			ddlStates_SelectedIndexChanged(sender, e);
		}
	}
}
