using System;
using Sfs2X;
using UnityHost;
using Xunit;

// The engine stand-in, the service locator and the cross-context bindings are process-wide, so the
// game is started once, as the host starts it, and every test runs in this one collection after it.
public class GameFixture : IDisposable
{
    public readonly GameServer server = Host.StartGame();

    public void Dispose()
    {
        server.Stop();
        Host.Web.Stop();
    }
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameFixture>
{
}
