/*
 * Runs the report queries against the shared database and checks the rows for records that each
 * test creates itself. The constructor saves a country, a client and two services. NuevoEnvio
 * saves shipments whose service charges go to those services. NuevaFactura inserts invoice rows
 * with plain SQL. Each test then reads a report and keeps only the rows for its own shipments,
 * guides or invoices, so rows left by other tests do not change the result. The Database
 * collection keeps these tests from running in parallel with the other classes in that collection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TransportObjects;
using Xunit;

namespace DataAccess.Tests
{
    [Collection("Database")]
    public class ReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own saved country,
        /// client and services.
        /// </summary>
        private readonly PAISBO pais = new PAISBO { NOMBRE = "Costa Rica" };
        private readonly ClienteBoxBO cliente;
        private readonly ServicioBO flete;
        private readonly ServicioBO seguro;

        /// <summary>
        /// The country is saved before the client and services that point to it.
        /// </summary>
        public ReportTests()
        {
            pais.Save();
            cliente = new ClienteBoxBO { NOMBRE = "Ana", APELLIDO1 = "Mora", APELLIDO2 = "Soto", CODIGO = "CR-7", IDENTIFICACION = "7", NUMERODOCUMENTO = "1-111", PAIS = pais };
            cliente.Save();
            flete = new ServicioBO { Nombre = "Flete", PAIS = pais };
            flete.Save();
            seguro = new ServicioBO { Nombre = "Seguro", PAIS = pais };
            seguro.Save();
        }

        /// <summary>
        /// The first amount is charged to the freight service and every later amount to the
        /// insurance service, so amounts 10 and 5 give Flete 10 and Seguro 5. The fixed 2 pieces
        /// and 4.5 weight are what the report tests expect to read back.
        /// </summary>
        private EnvioBO NuevoEnvio(DateTime? arribo, GuiaAereaMadreBO guia, params decimal[] montos)
        {
            EnvioBO envio = new EnvioBO { Cliente = cliente, PAIS = pais, GuiaAereaMadre = guia, Piezas = 2, PesoTotal = 4.5m, FechaArribo = arribo, Carrier = "UPS" };
            for (int i = 0; i < montos.Length; i++)
                envio.Servicios.Add(new ServicioEnvioBO { Envio = envio, Servicio = i == 0 ? flete : seguro, Monto = montos[i] });
            envio.Save();
            return envio;
        }

        /// <summary>
        /// The RETURNING clause makes the insert yield the generated invoice id, which is read from
        /// the first column of its single row.
        /// </summary>
        private static int NuevaFactura(int numero, EnvioBO envio)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd = db.GetSqlStringCommand("INSERT INTO Factura (NumFactura, IdEnvio, Tipocambio) VALUES (@num, @envio, 540) RETURNING IdFactura");
            db.AddInParameter(cmd, "@num", DbType.Int32, numero);
            db.AddInParameter(cmd, "@envio", DbType.Int32, envio.IdEnvio);
            using (IDataReader dr = db.ExecuteReader(cmd))
            {
                dr.Read();
                return dr.GetInt32(0);
            }
        }

        /// <summary>
        /// The identifications are strings, yet "12" must beat the constructor's "7", so the
        /// comparison has to be numeric. Clients of the other country are excluded, including the
        /// higher "99" and the tied "12".
        /// </summary>
        [Fact]
        public void GetMaxCliente_ReturnsTheClientWithTheLargestIdentificationOfTheCountry()
        {
            new ClienteBoxBO { NOMBRE = "Luis", IDENTIFICACION = "12", PAIS = pais }.Save();
            PAISBO otro = new PAISBO { NOMBRE = "Panamá" };
            otro.Save();
            new ClienteBoxBO { NOMBRE = "Eva", IDENTIFICACION = "99", PAIS = otro }.Save();
            new ClienteBoxBO { NOMBRE = "Olga", IDENTIFICACION = "12", PAIS = otro }.Save();

            ClienteBoxBO[] max = ClienteBoxBO.getMaxCliente(pais.ToPAIS(), new AREA(), new ZONA(), new TIPODOCUMENTO());

            ClienteBoxBO luis = Assert.Single(max);
            Assert.Equal("Luis", luis.NOMBRE);
            Assert.Equal(pais.ID, luis.PAIS.ID);
        }

        /// <summary>
        /// Ordering by amount puts Seguro (5) before Flete (10). Each charge gets its own row id.
        /// The date comes from the arrival date, and the weight comes from the shipment.
        /// </summary>
        [Fact]
        public void ConciliacionMensual_HasANumberedRowPerChargedService()
        {
            EnvioBO envio = NuevoEnvio(new DateTime(2026, 3, 2), null, 10m, 5m);

            ConciliacionMensualBO[] filas = ConciliacionMensualBO.GetData().Where(f => f.IdEnvio == envio.IdEnvio).OrderBy(f => f.Monto).ToArray();

            Assert.Equal(new[] { "Seguro", "Flete" }, filas.Select(f => f.NombreServicio));
            Assert.Equal(2, filas.Select(f => f.IdConsolidacionMensual).Distinct().Count());
            Assert.All(filas, f => Assert.Equal(new DateTime(2026, 3, 2), f.Fecha));
            Assert.Equal(4.5m, filas[0].ToConciliacionMensual().PesoTotal);
        }

        /// <summary>
        /// Guides are filtered by dispatch date. A guide dispatched on the start date is included,
        /// and one dispatched on the end date is not. On the March row, Monto 12.5 is 10 + 2.5
        /// summed over its services. DiasStock 4 is the gap from arrival to dispatch. NROCASILLERO
        /// is the client's CODIGO.
        /// </summary>
        [Fact]
        public void ProformaFactura_ReturnsTheShipmentsDispatchedFromTheStartDateUntilBeforeTheEndDate()
        {
            GuiaAereaMadreBO primero = new GuiaAereaMadreBO { NroGuiaMadre = "MAWB-1", FechaDespachoGuia = new DateTime(2026, 3, 1) };
            primero.Save();
            GuiaAereaMadreBO marzo = new GuiaAereaMadreBO { NroGuiaMadre = "MAWB-3", FechaDespachoGuia = new DateTime(2026, 3, 10) };
            marzo.Save();
            GuiaAereaMadreBO abril = new GuiaAereaMadreBO { NroGuiaMadre = "MAWB-4", FechaDespachoGuia = new DateTime(2026, 4, 1) };
            abril.Save();
            NuevoEnvio(new DateTime(2026, 2, 27), primero, 3m);
            NuevoEnvio(new DateTime(2026, 3, 6), marzo, 10m, 2.5m);
            NuevoEnvio(new DateTime(2026, 3, 20), abril, 7m);

            ProformaFacturaBO[] filas = ProformaFacturaBO.GetData(new DateTime(2026, 3, 1), new DateTime(2026, 4, 1));

            Assert.Equal(new[] { "MAWB-1", "MAWB-3" }, filas.Select(f => f.GuiaAreaMadre).OrderBy(g => g));
            ProformaFactura fila = filas.Single(f => f.GuiaAreaMadre == "MAWB-3").ToProformaFactura();
            Assert.Equal(12.5m, fila.Monto);
            Assert.Equal(4, fila.DiasStock);
            Assert.Equal("CR-7", fila.NROCASILLERO);
        }

        /// <summary>
        /// Invoice ids are passed as one comma-separated string. The first invoice has two charges
        /// and the second has one, which gives numbers 1, 1, 2. Total 22.5 is 10 + 5 + 7.5 over
        /// both invoices, repeated on every row. The name joins the first name with both surnames.
        /// </summary>
        [Fact]
        public void ReporteFactura_HasARowPerChargedServiceWithTheClientTaxAndGrandTotal()
        {
            new EMAILSISBO { TUPLA_ID = cliente.ID, EMAIL = "ana@example.com" }.Save();
            new TelefonoClienteBO { TUPLA_ID = cliente.ID, TELEFONO = "2222-3333" }.Save();
            new ImpuestoBO { Nombre = "Impuesto de Venta", PorcentajeImpuesto = 13m, PAIS = pais }.Save();
            int una = NuevaFactura(1, NuevoEnvio(null, null, 10m, 5m));
            int otra = NuevaFactura(2, NuevoEnvio(null, null, 7.5m));

            ReporteFacturaBO[] filas = ReporteFacturaBO.GetData(una + ", " + otra);

            Assert.Equal(new[] { 1, 1, 2 }, filas.Select(f => f.NumFactura));
            Assert.All(filas, f => Assert.Equal("Ana Mora Soto", f.NombreCliente));
            Assert.All(filas, f => Assert.Equal("ana@example.com", f.CorreoElectronico));
            Assert.All(filas, f => Assert.Equal("2222-3333", f.NroTelefono1));
            Assert.All(filas, f => Assert.Equal(13m, f.PorcentajeImpuesto));
            Assert.All(filas, f => Assert.Equal(22.5m, f.Total));
        }

        /// <summary>
        /// A single non-numeric element in the id list is enough to raise FormatException.
        /// </summary>
        [Fact]
        public void ReporteFactura_ThrowsFormatExceptionForAnIdThatIsNotANumber()
        {
            Assert.Throws<FormatException>(() => ReporteFacturaBO.GetData("12, x"));
        }
    }
}
