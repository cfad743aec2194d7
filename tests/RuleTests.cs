/*
 * Checks the mapping and database rules that the job tests rest on, using the JobTests helpers and
 * the same ToteAll fixture. Some tests run through a context and SubmitChanges. Others issue raw
 * SQL with ExecuteCommand, so only the database's own foreign keys act. The last few work on
 * unsaved objects with hand-set ids, and check only how references, keys and collections keep one
 * another in step.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using TAS_App;
using Xunit;
using static JobTests;

// The rules that the jobs rest on.
[Collection("ToteAll")]
public class RuleTests
{
    [Fact]
    public void InsertSyncsIdentitiesIntoChildKeys()
    {
        using (var db = Open())
        {
            var port = Port("Rule identity");
            var crane = new tbl_Crane { tbl_Port = port, tbl_ReadyStatus = Status("Rule identity") };
            // Only the crane is queued. The new port and status come in through its references,
            // and their identities must be copied into PortId and IsReady.
            db.tbl_Cranes.InsertOnSubmit(crane);
            db.SubmitChanges();
            Assert.Equal(port.PortId, crane.PortId);
            Assert.Equal(crane.tbl_ReadyStatus.StatusReadyId, crane.IsReady);
            Assert.Equal(crane.CraneId, db.tbl_Cranes.Single(c => c.PortId == port.PortId).CraneId);
        }
    }

    [Fact]
    public void UpdateOfARowChangedElsewhereIsAConflict()
    {
        using (var db = Open())
        using (var other = Open())
        {
            var port = Port("Rule conflict");
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            // A second context changes the same row first. db's later update of that row must then
            // fail with ChangeConflictException rather than silently overwrite the change.
            other.tbl_Ports.Single(p => p.PortId == port.PortId).Phone = 1;
            other.SubmitChanges();
            port.Information = "mine";
            Assert.Throws<ChangeConflictException>(() => db.SubmitChanges());
        }
    }

    [Fact]
    public void TakingShipsAndDockSidesOffTheirPortDeletesThem()
    {
        using (var db = Open())
        {
            var port = Port("Rule delete on null");
            var ready = Status("Rule delete on null");
            var ship = new tbl_Ship { tbl_Port = port, tbl_ReadyStatus = ready };
            var dockSide = new tbl_DockSide { tbl_Port = port, tbl_ReadyStatus = ready };
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            // There are two ways of detaching: clearing ship.tbl_Port, and removing the dock side
            // from the port's collection. Both must delete the row, checked by one combined count
            // of zero.
            ship.tbl_Port = null;
            port.tbl_DockSides.Remove(dockSide);
            db.SubmitChanges();
            Assert.Equal(0, db.tbl_Ships.Count(s => s.ShipId == ship.ShipId) + db.tbl_DockSides.Count(d => d.DockSideId == dockSide.DockSideId));
        }
    }

    [Fact]
    public void DeletingAPortOrAnUnusedStatusCascades()
    {
        using (var db = Open())
        {
            var port = Port("Rule cascade");
            var ready = Status("Rule cascade");
            var crane = new tbl_Crane { tbl_Port = port, tbl_ReadyStatus = ready };
            var dockSide = new tbl_DockSide { tbl_Port = port, tbl_ReadyStatus = ready };
            var other = Port("Rule cascade other");
            var elsewhere = new tbl_Crane { tbl_Port = other, tbl_ReadyStatus = Status("Rule cascade other") };
            new tbl_DockSide { tbl_Port = other, tbl_ReadyStatus = elsewhere.tbl_ReadyStatus };
            db.tbl_Ports.InsertAllOnSubmit(new[] { port, other });
            db.SubmitChanges();
            // The raw delete bypasses the context. The database itself must then remove the crane
            // and the dock side that used this status, since no ship uses it.
            db.ExecuteCommand("DELETE FROM dbo.tbl_ReadyStatus WHERE StatusReadyId = {0}", ready.StatusReadyId);
            Assert.Equal(0, db.tbl_Cranes.Count(c => c.PortId == port.PortId) + db.tbl_DockSides.Count(d => d.PortId == port.PortId));
            db.ExecuteCommand("DELETE FROM dbo.tbl_Port WHERE PortId = {0}", other.PortId);
            Assert.Equal(0, db.tbl_Cranes.Count(c => c.PortId == other.PortId) + db.tbl_DockSides.Count(d => d.PortId == other.PortId));
            // Deleting the other port removes its crane and dock side but not the status they
            // used, which must still exist.
            Assert.Equal(1, db.tbl_ReadyStatus.Count(s => s.StatusReadyId == elsewhere.IsReady));
        }
    }

    [Fact]
    public void ForeignKeysRefuseAndLeaveTheDatabaseAsItWas()
    {
        using (var db = Open())
        {
            var port = Port("Rule refused");
            var ready = Status("Rule refused");
            port.tbl_Cranes.Add(new tbl_Crane { tbl_ReadyStatus = ready });
            port.tbl_Ships.Add(new tbl_Ship { tbl_ReadyStatus = ready });
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            // A ship also uses this status, so the whole delete is refused. The crane, which alone
            // would have cascaded, is still there afterwards.
            Assert.Throws<SqlException>(() => db.ExecuteCommand("DELETE FROM dbo.tbl_ReadyStatus WHERE StatusReadyId = {0}", ready.StatusReadyId));
            Assert.Equal(1, db.tbl_Cranes.Count(c => c.IsReady == ready.StatusReadyId));
        }
        using (var db = Open())
        {
            var count = db.tbl_Cranes.Count();
            // IsReady -1 names no status. The refused insert must leave the crane count as it was.
            db.tbl_Cranes.InsertOnSubmit(new tbl_Crane { PortId = db.tbl_Ports.First().PortId, IsReady = -1 });
            Assert.Throws<SqlException>(() => db.SubmitChanges());
            Assert.Equal(count, db.tbl_Cranes.Count());
        }
    }

    [Fact]
    public void KeysCannotChangeUnderALoadedReference()
    {
        var ready = Status("Rule key");
        Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => new tbl_Ship { tbl_ReadyStatus = ready }.IsReady = 2);
        Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => new tbl_DockSide { tbl_Port = Port("Rule key") }.PortId = 2);
    }

    [Fact]
    public void ReassigningAReferenceMovesTheItemBetweenCollections()
    {
        var ready = Status("Rule reassign");
        var busy = Status("Rule reassign");
        // Nothing here is saved, so the id is set by hand. The reassignment must copy 2 into
        // IsReady and move the dock side between the two collections.
        busy.StatusReadyId = 2;
        var dockSide = new tbl_DockSide { tbl_ReadyStatus = ready };
        dockSide.tbl_ReadyStatus = busy;
        Assert.Empty(ready.tbl_DockSides);
        Assert.Same(dockSide, busy.tbl_DockSides.Single());
        Assert.Equal(2, dockSide.IsReady);
        // Removing the dock side from the status's collection clears its reference as well.
        busy.tbl_DockSides.Remove(dockSide);
        Assert.Null(dockSide.tbl_ReadyStatus);
    }

    [Fact]
    public void DockingTimeKeepsItsMillisecondsAndTheRowStaysUpdatable()
    {
        // 997 ms is 299.1 units of 1/300 second. The datetime encoding rounds this to 299, which
        // reads back as 996.67 ms and rounds to 997, so the exact-time lookup below can find the
        // row.
        var docking = new DateTime(2026, 12, 23, 23, 59, 58, 997);
        using (var db = Open())
        {
            var port = Port("Rule time");
            port.tbl_DockSides.Add(new tbl_DockSide { TimeDocking = docking, tbl_ReadyStatus = Status("Rule time") });
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
        }
        using (var db = Open())
        {
            var dockSide = db.tbl_DockSides.Single(d => d.TimeDocking == docking);
            dockSide.ContainerAmount = 3;
            // The update of the reloaded row, with its millisecond time, must go through without
            // raising an exception.
            db.SubmitChanges();
        }
    }
}
