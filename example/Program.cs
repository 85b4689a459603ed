/*
 * Sets up the data layer, builds the schema, then saves a country, zone, client, service and one
 * shipment with a service charge, and prints what reads back. Saves run in dependency order:
 * references are not cascaded, so each one must be saved before the record that points to it. Only
 * the shipment's child lists cascade.
 */
using System;
using System.Data;
using System.IO;
using DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TransportObjects;

DataAccessHelper helper = new DataAccessHelper();
helper.Initialize();
helper.GenerateSchema();
Database db = DatabaseFactory.CreateDatabase();
// Runs Schema.sql from the output folder after GenerateSchema. The reader is opened only for the
// script's effects and is disposed at once.
using (IDataReader schema = db.ExecuteReader(db.GetSqlStringCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")))))
{
}

PAISBO pais = new PAISBO { NOMBRE = "Costa Rica", INICIAL = "CR" };
pais.Save();
ZONABO zona = new ZONABO { NOMBRE = "Central", CODIGO = "Z1", PAIS = pais };
zona.Save();
ClienteBoxBO cliente = new ClienteBoxBO { NOMBRE = "Ana", APELLIDO1 = "Mora", CODIGO = "CR-1", IDENTIFICACION = "7", PAIS = pais, ZONA = zona };
cliente.Save();
ServicioBO flete = new ServicioBO { Nombre = "Flete", PAIS = pais };
flete.Save();
EnvioBO envio = new EnvioBO { Cliente = cliente, PAIS = pais, Carrier = "UPS", Piezas = 2, PesoTotal = 4.5m, FechaArribo = new DateTime(2026, 3, 2) };
// The child's Envio is set here because of the inverse mapping; envio.Save below then inserts this
// ServicioEnvioBO by cascade.
envio.Servicios.Add(new ServicioEnvioBO { Envio = envio, Servicio = flete, Monto = 10m });
envio.Save();

foreach (PAIS p in PAISBO.ToPAISArray(PAISBO.FindAll()))
    Console.WriteLine($"PAIS {p.ID}: {p.NOMBRE} ({p.INICIAL})");
foreach (ZONA z in ZONABO.ToZONACollection(ZONABO.FindAll()))
    Console.WriteLine($"ZONA {z.ID}: {z.NOMBRE}, {z.PAIS.NOMBRE}");
foreach (ClienteBox c in ClienteBoxBO.ToClienteBoxArray(ClienteBoxBO.FindAll()))
    Console.WriteLine($"CLIENTE {c.ID}: {c.CODIGO} {c.NOMBRE} {c.APELLIDO1}, {c.PAIS.NOMBRE}, {c.ZONA.NOMBRE}");
foreach (ConciliacionMensualBO cm in ConciliacionMensualBO.GetData())
    Console.WriteLine($"CONCILIACION {cm.IdConsolidacionMensual}: envio {cm.IdEnvio} {cm.NombreServicio} {cm.Monto} ({cm.Piezas} piezas, {cm.PesoTotal} kg, {cm.Fecha:yyyy-MM-dd})");
foreach (System.Data.DataRow row in new CSBusinessLogic().GetFiltraPaquetes(envio.IdEnvio).Tables[0].Rows)
    Console.WriteLine("PAQUETE " + string.Join(", ", row.ItemArray));
