/*
 * Maps the CLI_CLIENTE table to an ActiveRecord client entity with links to a country, an area, a
 * zone and a document type, and converts it to and from TransportObjects.ClienteBox. The
 * constructor and ToClienteBox mirror each other field by field, and each builds a linked entity
 * only when the source link is set. Two static helpers turn entity arrays into either an array or
 * a collection of transport objects. getMaxCliente bypasses ActiveRecord and runs plain SQL
 * through Enterprise Library to find a country's clients whose identification holds the highest
 * numeric value. It fills the private fields straight from the reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.ActiveRecord;
using System.Data.SqlClient;
using TransportObjects;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace DataAccess
{
    [ActiveRecord("CLI_CLIENTE")]
    public class ClienteBoxBO : ActiveRecordBase<ClienteBoxBO>
    {
        private int _ID = 0;
        private PAISBO _PAIS;
        private string _IDENTIFICACION = string.Empty;
        private int _TIPOIDENTIFICADOR = 0;
        private string _NOMBRE = string.Empty;
        private string _APELLIDO1 = string.Empty;
        private string _APELLIDO2 = string.Empty;
        private string _DIRECCION = string.Empty;
        private string _CREO = string.Empty;
        private string _MODIFICO = string.Empty;
        /// <summary>
        /// Nullable, but a new object starts at DateTime.MinValue, so an unset date reads as
        /// MinValue and not null. FECHAMODIFICO behaves the same way.
        /// </summary>
        private DateTime? _FECHACREO = DateTime.MinValue;
        private DateTime? _FECHAMODIFICO = DateTime.MinValue;
        private string _CODIGO = string.Empty;
        private string _NOMBRECOMPLETO = string.Empty;
        private string _COMPANNIA = string.Empty;
        private AREABO _AREA;
        private ZONABO _ZONA;
        private int _Tmp = 0;
        private int _FACTURABLE = 0;
        private string _COMPLEMENTO = string.Empty;
        private int _CAMBIA = 0;
        /// <summary>
        /// SINCRONIZADO, ENVIOAEREO and ENVIOMARITIMO start true on a new object, while the int
        /// flags FACTURABLE and CAMBIA start at zero.
        /// </summary>
        private bool _SINCRONIZADO = true;
        private bool _ENVIOAEREO = true;
        private bool _ENVIOMARITIMO = true;
        private string _NUMERODOCUMENTO = string.Empty;
        private TIPODOCUMENTOBO _TIPODOCUMENTO;
        private string _password = string.Empty;

        public ClienteBoxBO()
        {
        }

        /// <summary>
        /// c must not be null. Scalar values, nulls included, overwrite the field defaults. Each of
        /// the four links is built only when it is present on c and otherwise stays null.
        /// </summary>
        public ClienteBoxBO(ClienteBox c)
        {
            this.ID = c.ID;
            if (c.PAIS != null)
                this.PAIS = new PAISBO(c.PAIS);
            this.IDENTIFICACION = c.IDENTIFICACION;
            this.TIPOIDENTIFICADOR = c.TIPOIDENTIFICADOR;
            this.NOMBRE = c.NOMBRE;
            this.APELLIDO1 = c.APELLIDO1;
            this.APELLIDO2 = c.APELLIDO2;
            this.DIRECCION = c.DIRECCION;
            this.CREO = c.CREO;
            this.MODIFICO = c.MODIFICO;
            this.FECHACREO = c.FECHACREO;
            this.FECHAMODIFICO = c.FECHAMODIFICO;
            this.CODIGO = c.CODIGO;
            this.NOMBRECOMPLETO = c.NOMBRECOMPLETO;
            this.COMPANNIA = c.COMPANNIA;
            if (c.AREA != null)
                this.AREA = new AREABO(c.AREA);
            if (c.ZONA != null)
                this.ZONA = new ZONABO(c.ZONA);
            this.Tmp = c.Tmp;
            this.FACTURABLE = c.FACTURABLE;
            this.COMPLEMENTO = c.COMPLEMENTO;
            this.CAMBIA = c.CAMBIA;
            this.SINCRONIZADO = c.SINCRONIZADO;
            this.ENVIOAEREO = c.ENVIOAEREO;
            this.ENVIOMARITIMO = c.ENVIOMARITIMO;
            this.NUMERODOCUMENTO = c.NUMERODOCUMENTO;
            if (c.TIPODOCUMENTO != null)
                this.TIPODOCUMENTO = new TIPODOCUMENTOBO(c.TIPODOCUMENTO);
            this.Password = c.Password;
        }

        [PrimaryKey]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// PAI_ID, ARE_ID, ZON_ID and TIPODOCUMENTO are the foreign key columns for the four links,
        /// and the query in getMaxCliente selects them under the same names.
        /// </summary>
        [BelongsTo("PAI_ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        [Property]
        public string IDENTIFICACION
        {
            get { return _IDENTIFICACION; }
            set { _IDENTIFICACION = value; }
        }

        [Property]
        public int TIPOIDENTIFICADOR
        {
            get { return _TIPOIDENTIFICADOR; }
            set { _TIPOIDENTIFICADOR = value; }
        }

        [Property]
        public string NOMBRE
        {
            get { return _NOMBRE; }
            set { _NOMBRE = value; }
        }

        [Property]
        public string APELLIDO1
        {
            get { return _APELLIDO1; }
            set { _APELLIDO1 = value; }
        }

        [Property]
        public string APELLIDO2
        {
            get { return _APELLIDO2; }
            set { _APELLIDO2 = value; }
        }

        [Property]
        public string DIRECCION
        {
            get { return _DIRECCION; }
            set { _DIRECCION = value; }
        }

        [Property]
        public string CREO
        {
            get { return _CREO; }
            set { _CREO = value; }
        }

        [Property]
        public string MODIFICO
        {
            get { return _MODIFICO; }
            set { _MODIFICO = value; }
        }

        [Property]
        public DateTime? FECHACREO
        {
            get { return _FECHACREO; }
            set { _FECHACREO = value; }
        }

        [Property]
        public DateTime? FECHAMODIFICO
        {
            get { return _FECHAMODIFICO; }
            set { _FECHAMODIFICO = value; }
        }

        [Property]
        public string CODIGO
        {
            get { return _CODIGO; }
            set { _CODIGO = value; }
        }

        [Property]
        public string NOMBRECOMPLETO
        {
            get { return _NOMBRECOMPLETO; }
            set { _NOMBRECOMPLETO = value; }
        }

        [Property]
        public string COMPANNIA
        {
            get { return _COMPANNIA; }
            set { _COMPANNIA = value; }
        }

        [BelongsTo("ARE_ID")]
        public AREABO AREA
        {
            get { return _AREA; }
            set { _AREA = value; }
        }

        [BelongsTo("ZON_ID")]
        public ZONABO ZONA
        {
            get { return _ZONA; }
            set { _ZONA = value; }
        }

        [Property]
        public int Tmp
        {
            get { return _Tmp; }
            set { _Tmp = value; }
        }

        [Property]
        public int FACTURABLE
        {
            get { return _FACTURABLE; }
            set { _FACTURABLE = value; }
        }

        [Property]
        public string COMPLEMENTO
        {
            get { return _COMPLEMENTO; }
            set { _COMPLEMENTO = value; }
        }

        [Property]
        public int CAMBIA
        {
            get { return _CAMBIA; }
            set { _CAMBIA = value; }
        }

        [Property]
        public bool SINCRONIZADO
        {
            get { return _SINCRONIZADO; }
            set { _SINCRONIZADO = value; }
        }

        [Property]
        public bool ENVIOAEREO
        {
            get { return _ENVIOAEREO; }
            set { _ENVIOAEREO = value; }
        }

        [Property]
        public bool ENVIOMARITIMO
        {
            get { return _ENVIOMARITIMO; }
            set { _ENVIOMARITIMO = value; }
        }

        [Property]
        public string NUMERODOCUMENTO
        {
            get { return _NUMERODOCUMENTO; }
            set { _NUMERODOCUMENTO = value; }
        }

        [BelongsTo("TIPODOCUMENTO")]
        public TIPODOCUMENTOBO TIPODOCUMENTO
        {
            get { return _TIPODOCUMENTO; }
            set { _TIPODOCUMENTO = value; }
        }

        [Property]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Each link is converted with its own To method only when set, so a missing link stays
        /// null on the transport object instead of becoming an empty one.
        /// </summary>
        public TransportObjects.ClienteBox ToClienteBox()
        {
            TransportObjects.ClienteBox to = new TransportObjects.ClienteBox();
            to.ID = this.ID;
            if (this.PAIS != null)
                to.PAIS = this.PAIS.ToPAIS();
            to.IDENTIFICACION = this.IDENTIFICACION;
            to.TIPOIDENTIFICADOR = this.TIPOIDENTIFICADOR;
            to.NOMBRE = this.NOMBRE;
            to.APELLIDO1 = this.APELLIDO1;
            to.APELLIDO2 = this.APELLIDO2;
            to.DIRECCION = this.DIRECCION;
            to.CREO = this.CREO;
            to.MODIFICO = this.MODIFICO;
            to.FECHACREO = this.FECHACREO;
            to.FECHAMODIFICO = this.FECHAMODIFICO;
            to.CODIGO = this.CODIGO;
            to.NOMBRECOMPLETO = this.NOMBRECOMPLETO;
            to.COMPANNIA = this.COMPANNIA;
            if (this.AREA != null)
                to.AREA = this.AREA.ToAREA();
            if (this.ZONA != null)
                to.ZONA = this.ZONA.ToZONA();
            to.Tmp = this.Tmp;
            to.FACTURABLE = this.FACTURABLE;
            to.COMPLEMENTO = this.COMPLEMENTO;
            to.CAMBIA = this.CAMBIA;
            to.SINCRONIZADO = this.SINCRONIZADO;
            to.ENVIOAEREO = this.ENVIOAEREO;
            to.ENVIOMARITIMO = this.ENVIOMARITIMO;
            to.NUMERODOCUMENTO = this.NUMERODOCUMENTO;
            if (this.TIPODOCUMENTO != null)
                to.TIPODOCUMENTO = this.TIPODOCUMENTO.ToTIPODOCUMENTO();
            to.Password = this.Password;
            return to;
        }

        /// <summary>
        /// ToClienteBoxArray and ToClienteCollection share the same per-item conversion and differ
        /// only in the container they return. Both give an empty result for a null input and throw
        /// on a null element.
        /// </summary>
        public static TransportObjects.ClienteBox[] ToClienteBoxArray(ClienteBoxBO[] arrayClienteBox)
        {
            List<TransportObjects.ClienteBox> list = new List<TransportObjects.ClienteBox>();

            if (arrayClienteBox != null)
            {
                foreach (ClienteBoxBO item in arrayClienteBox)
                {
                    list.Add(item.ToClienteBox());
                }
            }

            return list.ToArray();
        }

        public static TransportObjects.ClienteBoxCollection ToClienteCollection(ClienteBoxBO[] array)
        {
            TransportObjects.ClienteBoxCollection collection = new TransportObjects.ClienteBoxCollection();

            if (array != null)
            {
                foreach (ClienteBoxBO item in array)
                {
                    collection.Add(item.ToClienteBox());
                }
            }

            return collection;
        }

        /// <summary>
        /// Only p takes part in the query, through p.ID. The arguments a, z and t do not filter
        /// anything; they are converted once and attached to every returned row. p must not be null
        /// because p.ID is read for the parameter.
        /// </summary>
        public static ClienteBoxBO[] getMaxCliente(PAIS p, AREA a, ZONA z, TIPODOCUMENTO t)
        {
            // CreateDatabase with no name returns the default database configured for Enterprise
            // Library.
            Database db = DatabaseFactory.CreateDatabase();
            // Each argument is converted once before reading. As a result, every returned client
            // shares the same PAISBO, AREABO, ZONABO and TIPODOCUMENTOBO instances, and changing a
            // link object on one row changes it for all of them.
            PAISBO pais = new PAISBO(p);
            AREABO area = new AREABO(a);
            ZONABO zona = new ZONABO(z);
            TIPODOCUMENTOBO tipoDocumento = new TIPODOCUMENTOBO(t);

            // The subquery casts every IDENTIFICACION in the country to int, so it fails on any
            // value that cannot be converted. IsNull turns an empty country into 0. The maximum is
            // compared as text, so identifications outside the country are never converted.
            string query = @"
            SELECT ID,PAI_ID,IDENTIFICACION,TIPOIDENTIFICADOR,NOMBRE,APELLIDO1,
            APELLIDO2,DIRECCION,CREO,MODIFICO,FECHACREO,FECHAMODIFICO,CODIGO,NOMBRECOMPLETO,
            COMPANNIA,ARE_ID,ZON_ID,Tmp,FACTURABLE,COMPLEMENTO,CAMBIA,SINCRONIZADO,ENVIOAEREO,
            ENVIOMARITIMO,NUMERODOCUMENTO,TIPODOCUMENTO,password
            FROM CLI_CLIENTE
            WHERE PAI_ID = @IdPais AND IDENTIFICACION = (Select Cast(IsNull(Max(Cast(Identificacion As Int)), 0) As Varchar)
              From Cli_Cliente 
              Where Pai_Id = @IdPais)";

            // The country key goes in as a typed Int32 parameter. The single @IdPais name serves
            // both the outer filter and the subquery, so both always use the same country.
            DbCommand dbCommand = db.GetSqlStringCommand(query);
            db.AddInParameter(dbCommand, "@IdPais", DbType.Int32, p.ID);
            List<ClienteBoxBO> list = new List<ClienteBoxBO>();

            // The using block disposes the reader even when a conversion throws midway. In that
            // case the rows already read are lost, because the list is never returned.
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                // Example: with identifications '7', '12' and '9' in the country, the subquery
                // yields 12, cast to the text '12', and the loop reads each row whose
                // IDENTIFICACION is exactly '12'. A country with no clients yields '0', which
                // matches only a row stored as '0'.
                while (dr.Read())
                {
                    ClienteBoxBO box = new ClienteBoxBO();
                    // The loop writes to the private fields directly rather than through the
                    // properties. The PAI_ID, ARE_ID, ZON_ID and TIPODOCUMENTO columns are
                    // selected but not read here, because the links come from the method's
                    // arguments.
                    box._ID = DataHelper.GetValue<int>(dr["ID"]);
                    box._PAIS = pais;
                    box._IDENTIFICACION = DataHelper.GetValue<string>(dr["IDENTIFICACION"]);
                    box._TIPOIDENTIFICADOR = DataHelper.GetValue<int>(dr["TIPOIDENTIFICADOR"]);
                    box._NOMBRE = DataHelper.GetValue<string>(dr["NOMBRE"]);
                    box._APELLIDO1 = DataHelper.GetValue<string>(dr["APELLIDO1"]);
                    box._APELLIDO2 = DataHelper.GetValue<string>(dr["APELLIDO2"]);
                    box._DIRECCION = DataHelper.GetValue<string>(dr["DIRECCION"]);
                    box._CREO = DataHelper.GetValue<string>(dr["CREO"]);
                    box._MODIFICO = DataHelper.GetValue<string>(dr["MODIFICO"]);
                    box._FECHACREO = DataHelper.GetValue<DateTime>(dr["FECHACREO"]);
                    box._FECHAMODIFICO = DataHelper.GetValue<DateTime>(dr["FECHAMODIFICO"]);
                    box._CODIGO = DataHelper.GetValue<string>(dr["CODIGO"]);
                    box._NOMBRECOMPLETO = DataHelper.GetValue<string>(dr["NOMBRECOMPLETO"]);
                    box._COMPANNIA = DataHelper.GetValue<string>(dr["COMPANNIA"]);
                    box._AREA = area;
                    box._ZONA = zona;
                    box._Tmp = DataHelper.GetValue<int>(dr["Tmp"]);
                    box._FACTURABLE = DataHelper.GetValue<int>(dr["FACTURABLE"]);
                    box._COMPLEMENTO = DataHelper.GetValue<string>(dr["COMPLEMENTO"]);
                    box._CAMBIA = DataHelper.GetValue<int>(dr["CAMBIA"]);
                    box._SINCRONIZADO = DataHelper.GetValue<bool>(dr["SINCRONIZADO"]);
                    box._ENVIOAEREO = DataHelper.GetValue<bool>(dr["ENVIOAEREO"]);
                    box._ENVIOMARITIMO = DataHelper.GetValue<bool>(dr["ENVIOMARITIMO"]);
                    // The returned clients always carry an empty NUMERODOCUMENTO and an empty
                    // password, whatever the row holds.
                    box._NUMERODOCUMENTO = "";
                    box._TIPODOCUMENTO = tipoDocumento;
                    box._password = "";

                    list.Add(box);
                }
            }
            return list.ToArray();
        }
    }
}
