using System;
using DataAccess;
using TransportObjects;

DataAccessHelper helper = new DataAccessHelper();
helper.Initialize();
helper.GenerateSchema();

PAISBO pais = new PAISBO { NOMBRE = "Costa Rica", INICIAL = "CR" };
pais.Save();
ZONABO zona = new ZONABO { NOMBRE = "Central", CODIGO = "Z1", PAIS = pais };
zona.Save();
ClienteBoxBO cliente = new ClienteBoxBO { NOMBRE = "Ana", APELLIDO1 = "Mora", CODIGO = "CR-1", IDENTIFICACION = "7", PAIS = pais, ZONA = zona };
cliente.Save();

foreach (PAIS p in PAISBO.ToPAISArray(PAISBO.FindAll()))
    Console.WriteLine($"PAIS {p.ID}: {p.NOMBRE} ({p.INICIAL})");
foreach (ZONA z in ZONABO.ToZONACollection(ZONABO.FindAll()))
    Console.WriteLine($"ZONA {z.ID}: {z.NOMBRE}, {z.PAIS.NOMBRE}");
foreach (ClienteBox c in ClienteBoxBO.ToClienteBoxArray(ClienteBoxBO.FindAll()))
    Console.WriteLine($"CLIENTE {c.ID}: {c.CODIGO} {c.NOMBRE} {c.APELLIDO1}, {c.PAIS.NOMBRE}, {c.ZONA.NOMBRE}");
