/*
 * Reads five command-line values, stores a new port that holds one crane, one ship and one dock
 * side sharing a single ready status, and then prints every stored port with its items and their
 * status names.
 */
using System;
using System.Linq;
using TAS_App;

// Adds a port with a crane, a ship and a dock side in a ready status, then lists every port.
class Program
{
    static void Main(string[] args)
    {
        // Exactly five arguments are needed: port, crane, ship, dock side and status names. With
        // any other count the program prints usage and stops before opening the database.
        if (args.Length != 5)
        {
            Console.Error.WriteLine("usage: mono Example.exe PORT CRANE SHIP DOCKSIDE STATUS");
            return;
        }
        using (var db = new DataClassesDataContext())
        {
            // If a status with this name exists, it is reused, so repeated runs with the same
            // STATUS add no second row. Otherwise the new status is inserted with the port at
            // SubmitChanges.
            var status = db.tbl_ReadyStatus.FirstOrDefault(s => s.StatusName == args[4])
                ?? new tbl_ReadyStatus { StatusName = args[4] };
            var port = new tbl_Port { PortName = args[0] };
            port.tbl_Cranes.Add(new tbl_Crane { CraneName = args[1], tbl_ReadyStatus = status });
            port.tbl_Ships.Add(new tbl_Ship { ShipName = args[2], tbl_ReadyStatus = status });
            port.tbl_DockSides.Add(new tbl_DockSide { DockSideName = args[3], TimeDocking = DateTime.Now, tbl_ReadyStatus = status });
            // Only the port is queued. The crane, ship and dock side added to its collections go
            // in with it.
            db.tbl_Ports.InsertOnSubmit(port);
            db.SubmitChanges();

            // ToList reads all ports first, and the nested loops then walk each port's items.
            foreach (var p in db.tbl_Ports.ToList())
            {
                Console.WriteLine("Port " + p.PortId + ": " + p.PortName);
                foreach (var crane in p.tbl_Cranes)
                    Console.WriteLine("  crane " + crane.CraneName + " (" + crane.tbl_ReadyStatus.StatusName + ")");
                foreach (var ship in p.tbl_Ships)
                    Console.WriteLine("  ship " + ship.ShipName + " (" + ship.tbl_ReadyStatus.StatusName + ")");
                foreach (var dockSide in p.tbl_DockSides)
                    Console.WriteLine("  dock side " + dockSide.DockSideName + " at " + dockSide.TimeDocking + " (" + dockSide.tbl_ReadyStatus.StatusName + ")");
            }
        }
    }
}
