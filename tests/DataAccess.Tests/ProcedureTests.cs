/*
 * Checks CSBusinessLogic's shipment and tracking lookups against rows saved through the records.
 * The constructor runs before every test, so each test gets a new country, a client and two
 * shipments: one by UPS with a total weight and one by DHL. The client code carries a new GUID, so
 * lookups by code see only this test's shipments.
 */
using System;
using System.Data;
using System.Linq;
using DataAccess;
using Xunit;

namespace DataAccess.Tests
{
    [Collection("Database")]
    public class ProcedureTests
    {
        private readonly EnvioBO porUps;
        private readonly EnvioBO porDhl;

        public ProcedureTests()
        {
            PAISBO pais = new PAISBO { NOMBRE = "Costa Rica", INICIAL = "SJO" };
            pais.Save();
            ClienteBoxBO cliente = new ClienteBoxBO { NOMBRE = "Ana", CODIGO = "CR-" + Guid.NewGuid().ToString("N"), PAIS = pais };
            cliente.Save();
            porUps = new EnvioBO { Cliente = cliente, PAIS = pais, Carrier = "UPS", PesoTotal = 1.25m };
            porUps.Save();
            porDhl = new EnvioBO { Cliente = cliente, PAIS = pais, Carrier = "DHL" };
            porDhl.Save();
        }

        private static int[] Envios(DataSet ds)
        {
            // Reads the IdEnvio column of the first table, in the order the procedure returned the
            // rows.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["IdEnvio"]).ToArray();
        }

        [Fact]
        public void ObtenerPaquetesCliente_FiltersByCarrierUnlessItIsEmpty()
        {
            CSBusinessLogic logic = new CSBusinessLogic();
            string codigo = porUps.Cliente.CODIGO;

            DataSet ups = logic.ObtenerPaquetesCliente(codigo, "UPS", 0);

            Assert.Equal(new[] { porUps.IdEnvio }, Envios(ups));
            Assert.Equal(1.25m, ups.Tables[0].Rows[0]["PesoTotal"]);
            // An empty carrier string lifts the filter, so both shipments come back, in save
            // order.
            Assert.Equal(new[] { porUps.IdEnvio, porDhl.IdEnvio }, Envios(logic.ObtenerPaquetesCliente(codigo, "", 0)));
        }

        [Fact]
        public void GetFiltraPaquetes_ReturnsThatShipmentAloneAndNothingForAnUnknownNumber()
        {
            CSBusinessLogic logic = new CSBusinessLogic();

            Assert.Equal(new[] { porDhl.IdEnvio }, Envios(logic.GetFiltraPaquetes(porDhl.IdEnvio)));
            // An id 1000 above a saved one is taken not to exist; the result still holds a table,
            // just with no rows.
            Assert.Empty(logic.GetFiltraPaquetes(porDhl.IdEnvio + 1000).Tables[0].Rows);
        }

        [Fact]
        public void ObtenerInfoTracking_ReturnsTheTrackingRowsByDateWithTheirStates()
        {
            EstadoEnvioBO recibido = new EstadoEnvioBO { Nombre = "Recibido" };
            recibido.Save();
            EstadoEnvioBO entregado = new EstadoEnvioBO { Nombre = "Entregado" };
            entregado.Save();
            // The states are saved out of date order, the later one first, so expecting Recibido
            // first shows the procedure sorts by FechaEstado.
            new TrackingEnvioBO { Envio = porUps, EstadoEnvio = entregado, FechaEstado = new DateTime(2026, 3, 5) }.Save();
            new TrackingEnvioBO { Envio = porUps, EstadoEnvio = recibido, FechaEstado = new DateTime(2026, 3, 1) }.Save();

            DataTable tracking = new CSBusinessLogic().ObtenerInfoTracking(porUps.IdEnvio).Tables[0];

            Assert.Equal(new[] { "Recibido", "Entregado" }, tracking.Rows.Cast<DataRow>().Select(r => (string)r["Estado"]));
            Assert.Equal(new DateTime(2026, 3, 1), tracking.Rows[0]["FechaEstado"]);
        }
    }
}
