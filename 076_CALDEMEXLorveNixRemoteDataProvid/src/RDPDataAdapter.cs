/*
 * Adapts DbDataAdapter to RDPCommand objects and raises strongly typed row-update events. The
 * typed command properties and their explicit IDbDataAdapter twins share the same four fields, so
 * a command set through either view is seen by both. During Update the base class gets argument
 * objects from CreateRowUpdatingEvent and CreateRowUpdatedEvent. It then passes them to
 * OnRowUpdating and OnRowUpdated, which look up the handlers registered through the RowUpdating
 * and RowUpdated events.
 */
using System.Data;

namespace CALDEMEX.LorveNix.RemoteDataProvider
{
	public class RDPDataAdapter: System.Data.Common.DbDataAdapter, IDbDataAdapter
	{ 
		private RDPCommand selectCommand;
		private RDPCommand insertCommand;
		private RDPCommand deleteCommand;
		private RDPCommand updateCommand;

		public RDPDataAdapter()
		{
		}

		public RDPCommand SelectCommand
		{
			get
			{
				return selectCommand;
			}
			set
			{
				selectCommand = value;
			}
		}

		IDbCommand IDbDataAdapter.SelectCommand
		{
			get
			{
				return selectCommand;
			}
			set
			{
				// Because of the cast, only an RDPCommand or null may be assigned through the
				// interface, and any other IDbCommand throws InvalidCastException. The other three
				// interface setters behave the same way.
				selectCommand = (RDPCommand)value;
			}
		}

		public RDPCommand InsertCommand
		{
			get
			{
				return insertCommand;
			}
			set
			{
				insertCommand = value;
			}
		}

		IDbCommand IDbDataAdapter.InsertCommand
		{
			get
			{
				return insertCommand;
			}
			set
			{
				insertCommand = (RDPCommand)value;
			}
		}

		public RDPCommand UpdateCommand
		{
			get
			{
				return updateCommand;
			}
			set
			{
				updateCommand = value;
			}
		}

		IDbCommand IDbDataAdapter.UpdateCommand
		{
			get
			{
				return updateCommand;
			}
			set
			{
				updateCommand = (RDPCommand)value;
			}
		}

		public RDPCommand DeleteCommand
		{
			get
			{
				return deleteCommand;
			}
			set
			{
				deleteCommand = value;
			}
		}

		IDbCommand IDbDataAdapter.DeleteCommand
		{
			get
			{
				return deleteCommand;
			}
			set
			{
				deleteCommand = (RDPCommand)value;
			}
		}
		
		/// <summary>
		/// These are keys into the component's Events list. Each event's add, remove and raise
		/// steps use the same object, which is why the keys are static and readonly.
		/// </summary>
		private static readonly object EventRowUpdated = new object();
		private static readonly object EventRowUpdating = new object();


		protected override System.Data.Common.RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, System.Data.Common.DataTableMapping tableMapping) {
			return new RDPRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
		}


		protected override System.Data.Common.RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, System.Data.Common.DataTableMapping tableMapping) {
			return new RDPRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
		}


		protected override void OnRowUpdating(System.Data.Common.RowUpdatingEventArgs value) {
			// The handler is cast to the RDP delegate type and called only when one is registered
			// and the arguments are the RDP subclass, which the Create methods above supply.
			RDPRowUpdatingEventHandler handler = (RDPRowUpdatingEventHandler)Events[EventRowUpdating];
			if ((null != handler) && (value is RDPRowUpdatingEventArgs)) {
				handler(this, (RDPRowUpdatingEventArgs)value);
			}
		}


		protected override void OnRowUpdated(System.Data.Common.RowUpdatedEventArgs value) {
			RDPRowUpdatedEventHandler handler = (RDPRowUpdatedEventHandler)Events[EventRowUpdated];
			if ((null != handler) && (value is RDPRowUpdatedEventArgs)) {
				handler(this, (RDPRowUpdatedEventArgs)value);
			}
		}
		

		public event RDPRowUpdatingEventHandler RowUpdating {
			add {
				Events.AddHandler(EventRowUpdating, value);
			}
			remove {
				Events.RemoveHandler(EventRowUpdating, value);
			}
		}


		public event RDPRowUpdatedEventHandler RowUpdated {
			add {
				Events.AddHandler(EventRowUpdated, value);
			}
			remove {
				Events.RemoveHandler(EventRowUpdated, value);
			}
		}
	}


	public class RDPRowUpdatingEventArgs : System.Data.Common.RowUpdatingEventArgs {
		public RDPRowUpdatingEventArgs(DataRow row, IDbCommand command, StatementType statementType, System.Data.Common.DataTableMapping tableMapping) : base(row, command, statementType, tableMapping) {
		}
		
		/// <summary>
		/// Hides the base Command with a typed view. The getter casts, so reading it throws
		/// InvalidCastException if a non-RDP command was placed in the base property.
		/// </summary>
		new public RDPCommand Command {
			get {
				return (RDPCommand)base.Command;
			}
			set {
				base.Command = value;
			}
		}
	}


	public class RDPRowUpdatedEventArgs : System.Data.Common.RowUpdatedEventArgs {
		public RDPRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, System.Data.Common.DataTableMapping tableMapping) : base(row, command, statementType, tableMapping) {
		}


		/// <summary>
		/// Read-only typed view of the base Command, cast the same way as in the updating
		/// arguments.
		/// </summary>
		new public RDPCommand Command {
			get {
				return (RDPCommand)base.Command;
			}
		}
	}

}
