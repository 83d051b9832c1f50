using UnityEngine;


namespace Prime31
{
	// native global response constants
	public enum GPGRoomUpdateStatus
	{
		/// <summary>
		/// Values are explicit and out of order, so member order means nothing; change members
		/// freely but keep every number.
		/// </summary>
		STATUS_OK = 0,
		STATUS_INTERNAL_ERROR = 1,
		STATUS_CLIENT_RECONNECT_REQUIRED = 2,
		STATUS_REAL_TIME_CONNECTION_FAILED = 7000,
		STATUS_MULTIPLAYER_DISABLED = 6003,

		STATUS_IOS_DOESNT_HAVE_THIS = 666
	};

	// iOS GPG Snapshot conflict policies
	public enum GPGSnapshotConflictPolicy
	{
		// Take the snapshot that has been most recently saved according to the Saved Game Service.
		MostRecentlyModified = 3,

		// Take the snapshot that has been played the longest according to the Saved Game Service.
		LastKnownGood = 2
	};

	// iOS GPG #showToast() placement
	public enum GPGToastPlacement
	{
		Top = 0,
		Bottom = 1,
		Center = 2
	};
}
