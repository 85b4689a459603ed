/*
 * Checks that shipment records survive a save, lookup and conversion to transport objects together
 * with their child rows. NuevoCliente creates a new country, client and shipment type on each
 * call, so the tests do not share rows. One test covers shipment info with its piece details,
 * including deletion. The other covers a shipment with its service charges.
 */
using System.Linq;
using DataAccess;
using TransportObjects;
using Xunit;

namespace DataAccess.Tests
{
    [Collection("Database")]
    public class ShipmentTests
    {
        /// <summary>
        /// The shipment type belongs to the same new country as the client. It is returned through
        /// the out parameter so callers can attach both.
        /// </summary>
        private static ClienteBoxBO NuevoCliente(out TipoEnvioBO tipo)
        {
            PAISBO pais = new PAISBO { NOMBRE = "El Salvador" };
            pais.Save();
            ClienteBoxBO cliente = new ClienteBoxBO { NOMBRE = "Ana", CODIGO = "SV-1", PAIS = pais };
            cliente.Save();
            tipo = new TipoEnvioBO { Nombre = "Aereo", PAIS = pais };
            tipo.Save();
            return cliente;
        }

        [Fact]
        public void InfoEnvio_IsSavedAndDeletedWithItsDetails()
        {
            InfoEnvioBO info = new InfoEnvioBO { Cliente = NuevoCliente(out TipoEnvioBO tipo), TipoEnvio = tipo, NumeroReferencia = "R-1", Piezas = 2 };
            info.Detalle.Add(new InfoEnvioDetalleBO { InfoEnvio = info, NumPieza = 1, Peso = 1.5m });
            info.Detalle.Add(new InfoEnvioDetalleBO { InfoEnvio = info, NumPieza = 2, Peso = 3m });
            info.Save();

            InfoEnvio leido = InfoEnvioBO.Find(info.IdInfoEnvio).ToInfoEnvio();

            Assert.Equal("R-1", leido.NumeroReferencia);
            Assert.Equal("Ana", leido.Cliente.NOMBRE);
            Assert.Equal(new[] { 1.5m, 3m }, leido.Detalle.Select(d => d.Peso).OrderBy(p => p));
            Assert.All(leido.Detalle, d => Assert.Equal(info.IdInfoEnvio, d.InfoEnvio.IdInfoEnvio));

            InfoEnvioBO.Find(info.IdInfoEnvio).Delete();
            Assert.DoesNotContain(InfoEnvioDetalleBO.FindAll(), d => d.InfoEnvio.IdInfoEnvio == info.IdInfoEnvio);
        }

        [Fact]
        public void Envio_IsSavedWithItsServicesAndConvertedBack()
        {
            // The service's country is saved before the service itself.
            ServicioBO flete = new ServicioBO { Nombre = "Flete", PAIS = new PAISBO { NOMBRE = "Belice" } };
            flete.PAIS.Save();
            flete.Save();
            EnvioBO envio = new EnvioBO { Cliente = NuevoCliente(out TipoEnvioBO tipo), TipoEnvio = tipo, Carrier = "DHL", Piezas = 1 };
            envio.Servicios.Add(new ServicioEnvioBO { Envio = envio, Servicio = flete, Monto = 10m });
            // Both charges use the same service, and both must come back as separate rows.
            envio.Servicios.Add(new ServicioEnvioBO { Envio = envio, Servicio = flete, Monto = 5m });
            envio.Save();

            // With the true argument the service lines are loaded. The assertion below shows that
            // the shipment each line points back to is returned with an empty service list.
            Envio leido = EnvioBO.Find(envio.IdEnvio).ToEnvio(true);

            Assert.Equal("DHL", leido.Carrier);
            Assert.Equal(new[] { 5m, 10m }, leido.Servicios.Select(s => s.Monto).OrderBy(m => m));
            Assert.All(leido.Servicios, s => Assert.Equal("Flete", s.Servicio.Nombre));
            Assert.All(leido.Servicios, s => Assert.Empty(s.Envio.Servicios));
        }
    }
}
