/*
 * Checks that the decal components build the project's renderer subclasses under the system's
 * transform, that ByteArray returns every written byte, and that plugin enums keep fixed integer
 * values.
 */
using System.Linq;
using Edelweiss.DecalSystem;
using Prime31;
using UnityEngine;
using Xunit;

public class PartsTests : Menu
{
	[Fact]
	public void DecalSystemGetsTheProjectsRenderers()
	{
		GameObject system = new GameObject("DecalSystem");
		DecalsMeshRenderer plain = system.AddComponent<DS_Decals>().AddDecalsMeshRenderer();
		SkinnedDecalsMeshRenderer skinned = system.AddComponent<DS_SkinnedDecals>().AddSkinnedDecalsMeshRenderer();
		// Assert.IsType demands the exact runtime type, so a factory that returns the base
		// renderer or another subclass fails here.
		Assert.IsType<DS_DecalsMeshRenderer>(plain);
		Assert.IsType<DS_SkinnedDecalsMeshRenderer>(skinned);
		Assert.Same(system.transform, plain.transform.parent);
	}

	[Fact]
	public void ByteArrayReturnsEveryByteWrittenWhateverThePosition()
	{
		ByteArray bytes = new ByteArray();
		bytes.writeByte(1);
		bytes.writeByte(2);
		// The bytes are read back straight after writing, with no position reset. The later write
		// must extend the result, not replace it.
		Assert.Equal(new byte[] { 1, 2 }, bytes.GetAllBytes());
		bytes.writeByte(3);
		Assert.Equal(new byte[] { 1, 2, 3 }, bytes.GetAllBytes());
	}

	[Fact]
	public void PluginEnumsKeepTheirNumbers()
	{
		// Each member is cast to int and compared in order, so renumbering any member fails the
		// test.
		Assert.Equal(new[] { 0, 1, 2, 7000, 6003, 666 }, new[] { GPGRoomUpdateStatus.STATUS_OK, GPGRoomUpdateStatus.STATUS_INTERNAL_ERROR, GPGRoomUpdateStatus.STATUS_CLIENT_RECONNECT_REQUIRED, GPGRoomUpdateStatus.STATUS_REAL_TIME_CONNECTION_FAILED, GPGRoomUpdateStatus.STATUS_MULTIPLAYER_DISABLED, GPGRoomUpdateStatus.STATUS_IOS_DOESNT_HAVE_THIS }.Select(v => (int)v));
		Assert.Equal(3, (int)GPGSnapshotConflictPolicy.MostRecentlyModified);
		Assert.Equal(2, (int)GPGSnapshotConflictPolicy.LastKnownGood);
		Assert.Equal(new[] { 0, 1, 2 }, new[] { (int)GPGToastPlacement.Top, (int)GPGToastPlacement.Bottom, (int)GPGToastPlacement.Center });
	}
}
