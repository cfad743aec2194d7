/*
 * Checks each data job of the TAS_App context against the database that the shared ToteAll
 * collection fixture serves. Tests in that collection share one StandIn and one database that is
 * not emptied between them. Each test therefore tags its rows with its own names, such as
 * "Job2-A", or with ids saved after the insert. Most tests write through one context and read back
 * through a fresh one, so the asserts see what reached the database rather than objects cached in
 * memory.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using TAS_App;
using Xunit;

// One test for each job of ../shared/jobs.md.
[Collection("ToteAll")]
public class JobTests
{
    /// <summary>
    /// These helpers are shared with RuleTests through using static. Each returns an unsaved
    /// entity, which the tests rely on being inserted once it is reachable from a submitted object.
    /// </summary>
    internal static tbl_Port Port(string name) => new tbl_Port { PortName = name, CheckPortId = 1 };

    internal static tbl_ReadyStatus Status(string name) => new tbl_ReadyStatus { StatusName = name };

    /// <summary>
    /// The parameterless constructor takes its connection from configuration. StandIn reads the
    /// port to listen on from the same connection string.
    /// </summary>
    internal static DataClassesDataContext Open() => new DataClassesDataContext();

    [Fact]
    public void OpenToteAllThroughEveryConstructor()
    {
        string connection;
        using (var db = Open())
        {
            db.tbl_Ports.InsertOnSubmit(Port("Job1"));
            db.SubmitChanges();
            // The connection string is captured here so that the four other constructors can be
            // pointed at the same database. Each of them must find the one "Job1" row inserted
            // above.
            connection = db.Connection.ConnectionString;
        }
        var source = new AttributeMappingSource();
        foreach (var db in new[]
        {
            new DataClassesDataContext(connection),
            new DataClassesDataContext(new SqlConnection(connection)),
            new DataClassesDataContext(connection, source),
            new DataClassesDataContext(new SqlConnection(connection), source),
        })
            using (db)
                Assert.Equal(1, db.tbl_Ports.Count(p => p.PortName == "Job1"));
    }

    [Fact]
    public void PortsAreInsertedQueriedUpdatedAndDeleted()
    {
        using (var db = Open())
        {
            var ports = new[] { Port("Job2-A"), Port("Job2-B") };
            ports[1].Phone = 42;
            db.tbl_Ports.InsertAllOnSubmit(ports);
            db.SubmitChanges();
            // Identities are filled in by SubmitChanges. Two ports inserted together must get
            // increasing ids in list order.
            Assert.True(ports[0].PortId > 0 && ports[1].PortId > ports[0].PortId);
        }
        using (var db = Open())
        {
            var port = db.tbl_Ports.Single(p => p.PortName.StartsWith("Job2") && p.Phone == 42);
            port.Information = "deep water";
            // The update and the delete go in one SubmitChanges. The port with Phone 42 is Job2-B,
            // so only Job2-B should remain, now carrying the information text.
            db.tbl_Ports.DeleteOnSubmit(db.tbl_Ports.Single(p => p.PortName == "Job2-A"));
            db.SubmitChanges();
        }
        using (var db = Open())
            Assert.Equal(new[] { "Job2-B deep water" },
                db.tbl_Ports.Where(p => p.PortName.StartsWith("Job2")).ToArray().Select(p => p.PortName + " " + p.Information));
    }

    [Fact]
    public void CranesAreAddedFromEitherSideAndReadThroughThePort()
    {
        int portId;
        using (var db = Open())
        {
            var port = Port("Job3");
            var ready = Status("Job3 ready");
            port.tbl_Cranes.Add(new tbl_Crane { CraneName = "north", tbl_ReadyStatus = ready });
            // This crane is linked only through its tbl_Port. The later assert requires that this
            // also adds it to port.tbl_Cranes, so that it is reached from the port and inserted
            // with it.
            new tbl_Crane { CraneName = "south", tbl_ReadyStatus = ready, tbl_Port = port };
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            portId = port.PortId;
        }
        using (var db = Open())
        {
            var cranes = db.tbl_Ports.Single(p => p.PortId == portId).tbl_Cranes;
            // The names are sorted because the order in which the collection comes back is not
            // fixed.
            Assert.Equal(new[] { "north", "south" }, cranes.Select(c => c.CraneName).OrderBy(n => n));
            Assert.All(cranes, c => Assert.Equal("Job3 ready", c.tbl_ReadyStatus.StatusName));
        }
    }

    [Fact]
    public void ShipsKeepTheirCargoFigures()
    {
        int portId;
        using (var db = Open())
        {
            var port = Port("Job4");
            var ready = Status("Job4 ready");
            port.tbl_Ships.Add(new tbl_Ship { ShipName = "Aurora", ClientName = 7, CanLoad = 300, ContainerAmount = 120, ContainerNeedToUnload = 80, tbl_ReadyStatus = ready });
            port.tbl_Ships.Add(new tbl_Ship { ShipName = "Borealis", ClientName = 8, ContainerAmount = 0, tbl_ReadyStatus = ready });
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            portId = port.PortId;
        }
        using (var db = Open())
            Assert.Equal(new[] { "Aurora 7 300 120 80 Job4 ready", "Borealis 8  0  Job4 ready" },
                db.tbl_Ports.Single(p => p.PortId == portId).tbl_Ships.OrderBy(s => s.ShipName)
                    .Select(s => string.Join(" ", s.ShipName, s.ClientName, s.CanLoad, s.ContainerAmount, s.ContainerNeedToUnload, s.tbl_ReadyStatus.StatusName)));
    }

    [Fact]
    public void DockSidesKeepTheirDockingTimeAndContainers()
    {
        // The time falls on a whole second, which the datetime encoding stores exactly, so the
        // reloaded value can be compared for equality.
        var docking = new DateTime(2026, 12, 23, 14, 45, 30);
        int portId;
        using (var db = Open())
        {
            var port = Port("Job5");
            port.tbl_DockSides.Add(new tbl_DockSide { DockSideName = "east", TimeDocking = docking, ContainerAmount = 12, ContainerNeedToLoad = 5, tbl_ReadyStatus = Status("Job5 ready") });
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            portId = port.PortId;
        }
        using (var db = Open())
        {
            var dockSide = db.tbl_DockSides.Single(d => d.PortId == portId);
            Assert.Equal(docking, dockSide.TimeDocking);
            Assert.Equal(12, dockSide.ContainerAmount);
            Assert.Equal(5, dockSide.ContainerNeedToLoad);
        }
    }

    [Fact]
    public void StatusesListTheirItemsAndItemsMoveBetweenThem()
    {
        int readyId, busyId;
        using (var db = Open())
        {
            var port = Port("Job6");
            var ready = Status("Job6 ready");
            var busy = Status("Job6 busy");
            port.tbl_Cranes.Add(new tbl_Crane { CraneName = "crane", tbl_ReadyStatus = ready });
            port.tbl_Ships.Add(new tbl_Ship { ShipName = "ship", tbl_ReadyStatus = ready });
            port.tbl_DockSides.Add(new tbl_DockSide { DockSideName = "dock", tbl_ReadyStatus = busy });
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            readyId = ready.StatusReadyId;
            busyId = busy.StatusReadyId;
        }
        using (var db = Open())
        {
            var ready = db.tbl_ReadyStatus.Single(s => s.StatusReadyId == readyId);
            // Concat puts cranes before ships, so the expected text is "crane ship".
            Assert.Equal("crane ship", string.Join(" ", ready.tbl_Cranes.Select(c => c.CraneName).Concat(ready.tbl_Ships.Select(s => s.ShipName))));
            // The busy status is loaded in this same context and then assigned. Afterwards busy
            // lists "crane dock" and ready has no cranes left.
            ready.tbl_Cranes.Single().tbl_ReadyStatus = db.tbl_ReadyStatus.Single(s => s.StatusReadyId == busyId);
            db.SubmitChanges();
        }
        using (var db = Open())
        {
            var busy = db.tbl_ReadyStatus.Single(s => s.StatusReadyId == busyId);
            Assert.Equal("crane dock", string.Join(" ", busy.tbl_Cranes.Select(c => c.CraneName).Concat(busy.tbl_DockSides.Select(d => d.DockSideName))));
            Assert.Empty(db.tbl_ReadyStatus.Single(s => s.StatusReadyId == readyId).tbl_Cranes);
        }
    }

    [Fact]
    public void RemovingDeletesItemsAndRefusedDeletesChangeNothing()
    {
        int portId;
        using (var db = Open())
        {
            var port = Port("Job7");
            var ready = Status("Job7 ready");
            port.tbl_Cranes.Add(new tbl_Crane { CraneName = "old", tbl_ReadyStatus = ready });
            port.tbl_Ships.Add(new tbl_Ship { ShipName = "ship", tbl_ReadyStatus = ready });
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();
            // Removing the crane from the port's collection is enough for SubmitChanges to delete
            // its row, as the zero count confirms.
            port.tbl_Cranes.Remove(port.tbl_Cranes.Single());
            db.SubmitChanges();
            Assert.Equal(0, db.tbl_Cranes.Count(c => c.PortId == port.PortId));
            // The ship still uses this status, so the database refuses the delete and the client
            // raises SqlException. The second context then finds the ship still holding "Job7
            // ready".
            db.tbl_ReadyStatus.DeleteOnSubmit(ready);
            Assert.Throws<SqlException>(() => db.SubmitChanges());
            portId = port.PortId;
        }
        using (var db = Open())
        {
            var port = db.tbl_Ports.Single(p => p.PortId == portId);
            Assert.Equal("Job7 ready", port.tbl_Ships.Single().tbl_ReadyStatus.StatusName);
            // Deleting the port must take its ships with it: the count by the saved port id must
            // be zero afterwards.
            db.tbl_Ports.DeleteOnSubmit(port);
            db.SubmitChanges();
            Assert.Equal(0, db.tbl_Ships.Count(s => s.PortId == portId));
        }
    }

    [Fact]
    public void ChangesAreAnnouncedAndAssigningAPortKeepsKeyAndCollectionsInStep()
    {
        var port = Port("Job8");
        port.PortId = 8;
        var crane = new tbl_Crane();
        var changing = 0;
        var changed = "";
        // The counters show one PropertyChanging and one PropertyChanged per assignment. Setting
        // tbl_Port is reported under that name alone, not under PortId, even though PortId becomes
        // 8.
        crane.PropertyChanging += (s, e) => changing++;
        crane.PropertyChanged += (s, e) => changed += e.PropertyName + " ";
        crane.CraneName = "crane";
        crane.tbl_Port = port;
        Assert.Equal("CraneName tbl_Port ", changed);
        Assert.Equal(2, changing);
        Assert.Equal(8, crane.PortId);
        Assert.Same(crane, port.tbl_Cranes.Single());
        // Once tbl_Port is set, changing PortId directly throws, so the key cannot disagree with
        // the reference.
        Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => crane.PortId = 9);
    }
}
