/*
 * Exercises the data layer's ActiveRecord records against the shared database: saving, finding,
 * listing and deleting rows, converting records to transport objects and back, and regenerating
 * the schema. Keys are read from each record after its Save. Other tests' rows may sit in the same
 * tables, so listing checks look for their own keys rather than count rows, except where a count
 * is taken before and after.
 */
using System;
using System.Linq;
using DataAccess;
using NHibernate;
using TransportObjects;
using Xunit;

namespace DataAccess.Tests
{
    [Collection("Database")]
    public class RecordsTests
    {
        [Fact]
        public void GenerateSchema_WorksAgainOnADatabaseThatHoldsTheObjectsOfSchemaSql()
        {
            // Generating the schema again after Schema.sql has added its objects must still
            // succeed, and the Empty assertions below expect the tables to be left without rows.
            new DataAccessHelper().GenerateSchema();
            DatabaseFixture.ApplySchemaSql();

            Assert.Empty(PAISBO.FindAll());
            Assert.Empty(MailMessageBO.FindAll());
            Assert.Empty(ConciliacionMensualBO.GetData());
        }

        [Fact]
        public void Countries_AreSavedFoundListedAndDeleted()
        {
            PAISBO uno = new PAISBO { NOMBRE = "Panamá", INICIAL = "PA" };
            PAISBO dos = new PAISBO { NOMBRE = "Honduras", INICIAL = "HN" };
            uno.Save();
            dos.Save();

            Assert.Equal("Panamá", PAISBO.Find(uno.ID).NOMBRE);
            Assert.Equal("HN", PAISBO.Find(dos.ID).INICIAL);
            // ToPAISArray turns the records into PAIS transport objects; the checks look for these
            // two keys because other rows may be present.
            PAIS[] todos = PAISBO.ToPAISArray(PAISBO.FindAll());
            Assert.Contains(todos, p => p.ID == uno.ID && p.NOMBRE == "Panamá");
            Assert.Contains(todos, p => p.ID == dos.ID);

            uno.Delete();
            Assert.DoesNotContain(PAISBO.FindAll(), p => p.ID == uno.ID);
        }

        [Fact]
        public void Save_OfARecordBuiltFromATransportObjectWithAKey_UpdatesThatRow()
        {
            PAISBO pais = new PAISBO { NOMBRE = "Nicaragua" };
            pais.Save();
            // Counted here so that the last assertion shows the second save updated the row
            // instead of inserting one.
            int antes = PAISBO.FindAll().Length;

            PAIS to = PAISBO.Find(pais.ID).ToPAIS();
            to.NOMBRE = "Nicaragua Norte";
            // The new record carries the key of the existing row, taken from the transport object.
            new PAISBO(to).Save();

            Assert.Equal("Nicaragua Norte", PAISBO.Find(pais.ID).NOMBRE);
            Assert.Equal(antes, PAISBO.FindAll().Length);
        }

        [Fact]
        public void Tarifa_LoadsASavedRowByKeyAndThrowsForAMissingKey()
        {
            PAISBO pais = new PAISBO { NOMBRE = "Guatemala" };
            pais.Save();
            TarifaBO tarifa = new TarifaBO { Peso = 2.5m, Precio = 12m, PAIS = pais, Automatico = true };
            tarifa.Save();

            // The constructor that takes a key loads the row; a key 1000 above a saved one, taken
            // not to exist, makes it throw NHibernate's ObjectNotFoundException.
            Tarifa cargada = new TarifaBO(tarifa.IdTarifa);

            Assert.Equal(12m, cargada.Precio);
            Assert.Equal("Guatemala", cargada.PAIS.NOMBRE);
            Assert.Throws<ObjectNotFoundException>(() => new TarifaBO(tarifa.IdTarifa + 1000));
        }

        [Fact]
        public void MailMessage_IsSavedWithItsRecipientsAndReadBack()
        {
            MailAddressBO remitente = new MailAddressBO(new MailAddress { Address = "envios@example.com", Name = "Envios" });
            // The sender is saved first as its own record; the recipients are only added to the
            // message's lists.
            remitente.Save();
            MailMessage mensaje = new MailMessage { Subject = "Llegada", Body = "Su paquete llegó", From = remitente };
            mensaje.To.Add(new MailAddress { Address = "ana@example.com" });
            mensaje.To.Add(new MailAddress { Address = "luis@example.com" });
            mensaje.CC.Add(new MailAddress { Address = "eva@example.com" });
            mensaje.Bcc.Add(new MailAddress { Address = "auditoria@example.com" });

            // Assigning the transport message to a record variable gives the record to save, and
            // that save must also store the To, CC and Bcc addresses.
            MailMessageBO bo = mensaje;
            bo.Save();
            MailMessage leido = MailMessageBO.Find(bo.IdMailMessage);

            Assert.Equal("Su paquete llegó", leido.Body);
            Assert.Equal("envios@example.com", leido.From.Address);
            // To is sorted before the comparison because the order in which the two recipients
            // come back is not asserted.
            Assert.Equal(new[] { "ana@example.com", "luis@example.com" }, leido.To.Select(a => a.Address).OrderBy(a => a));
            Assert.Equal(new[] { "eva@example.com" }, leido.CC.Select(a => a.Address));
            Assert.Equal(new[] { "auditoria@example.com" }, leido.Bcc.Select(a => a.Address));
        }

        [Fact]
        public void Conversions_CopyTheLinksOfALoadedRecord()
        {
            PAISBO pais = new PAISBO { NOMBRE = "Chile" };
            pais.Save();
            TipoEnvioBO tipo = new TipoEnvioBO { Nombre = "Maritimo", PAIS = pais };
            tipo.Save();
            CategoriaBO categoria = new CategoriaBO { Nombre = "Repuestos", PAIS = pais };
            categoria.Save();
            NOTA_TECNICABO nota = new NOTA_TECNICABO { NUMERO_NT = 41 };
            nota.Save();
            CATEGORIA_NOTA_TECNICABO enlace = new CATEGORIA_NOTA_TECNICABO { NOTA_TECNICA = nota, Categoria = categoria };
            enlace.Save();

            CATEGORIA_NOTA_TECNICA leido = CATEGORIA_NOTA_TECNICABO.Find(enlace.idCategoria_NOTA_TECNICA).ToCATEGORIA_NOTA_TECNICA();

            Assert.Equal("Repuestos", leido.Categoria.Nombre);
            Assert.Equal(41, leido.NOTA_TECNICA.NUMERO_NT);
            Assert.Equal("Chile", TipoEnvioBO.Find(tipo.IdTipoEnvio).ToTipoEnvio().PAIS.NOMBRE);
        }

        [Fact]
        public void Conversions_LeaveAMissingLinkNull()
        {
            // Each transport object is built without its link, so converting it to a record and
            // back must give null for that link rather than throw.
            Assert.Null(new EnvioDetalleBO(new EnvioDetalle { NumPieza = 1 }).ToEnvioDetalle().IdEnvio);
            Assert.Null(new ImpuestoBO(new Impuesto { Nombre = "IVA" }).ToImpuesto().PAIS);
            Assert.Null(new ServicioBO(new Servicio { Nombre = "Flete" }).ToServicio().PAIS);
            Assert.Null(new ImpuestoAduanalBO(new ImpuestoAduanal { Concepto = "DAI" }).ToImpuestoAduanal().Envio);
            InfoEnvio info = new InfoEnvioBO(new InfoEnvio { NumeroReferencia = "R-2" }).ToInfoEnvio();
            Assert.Null(info.Cliente);
            Assert.Null(info.TipoEnvio);
        }

        [Fact]
        public void DataProvider_KeepsItsBytes()
        {
            // PropertyValues holds raw bytes, and the test expects them back unchanged, including
            // 250, which is beyond the signed byte range.
            DataProvider datos = new DataProvider { UserName = "ana", PropertyNames = "Tema:S:0:4:", PropertyValues = new byte[] { 1, 2, 250 }, LastUpdate = new DateTime(2026, 3, 1) };
            DataProviderBO bo = datos;
            bo.Save();

            DataProviderCollection leidos = DataProviderBO.ToDataProviderCollection(DataProviderBO.FindAll());

            // Assert.Single finds the saved row by key among all those listed and fails if that
            // key appears more than once.
            DataProvider leido = Assert.Single(leidos, d => d.IdDataProvider == bo.IdDataProvider);
            Assert.Equal(new byte[] { 1, 2, 250 }, leido.PropertyValues);
            Assert.Equal("ana", leido.UserName);
        }
    }
}
