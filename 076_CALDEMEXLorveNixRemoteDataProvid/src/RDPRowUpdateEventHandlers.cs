/*
 * Delegate types for the adapter's typed RowUpdating and RowUpdated events.
 */
namespace CALDEMEX.LorveNix.RemoteDataProvider
{
	public delegate void RDPRowUpdatedEventHandler(object sender, RDPRowUpdatedEventArgs e);
	public delegate void RDPRowUpdatingEventHandler(object sender, RDPRowUpdatingEventArgs e);
}
