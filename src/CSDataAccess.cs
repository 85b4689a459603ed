/*
 * Runs three read-only stored procedures against SQL Server and returns their rows as DataSets.
 * Each query method opens its own SqlConnection from the string given to the constructor. It then
 * builds a StoredProcedure command with typed parameters and lets a SqlDataAdapter fill a new
 * DataSet. In finally it closes the connection and disposes the adapter and the command. No state
 * is shared between calls apart from the connection string, so the methods can be called in any
 * order.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace DataAccess
{
    public class CSDataAccess
    {
        /// <summary>
        /// Set only by the string constructor; the parameterless constructor leaves it null, so the
        /// query methods need the other constructor before they can open a connection.
        /// </summary>
        private string connectionString;

        public CSDataAccess()
        {
        }

        public CSDataAccess(string _connectionString)
        {
            this.connectionString = _connectionString;
        }

        /// <summary>
        /// Calls usp_GetPaquetesCliente with a client, a courier and a number. The adapter adds one
        /// table per result set the procedure returns, named Table, Table1 and so on; a procedure
        /// that returns no result set leaves the DataSet with no tables.
        /// </summary>
        public DataSet ObtenerPaquetesCliente(string cliente, string courier, int numero)
        {
            DataSet ds = new DataSet();

            using (SqlConnection Conexion = new SqlConnection(this.connectionString))
            {
                SqlDataAdapter sda = null;
                SqlCommand sqlComando = null;
                try
                {
                    // The connection is opened here, before Fill, so Fill leaves it open and the
                    // finally block is what closes it.
                    Conexion.Open();
                    sda = new SqlDataAdapter();
                    sqlComando = new SqlCommand();
                    sqlComando.CommandType = CommandType.StoredProcedure;
                    sqlComando.CommandText = "usp_GetPaquetesCliente";
                    
                    // Parameter names and types have to line up with the procedure's own
                    // declaration; the sizes set the NVarChar widths sent, 50 for the client and
                    // 200 for the courier.
                    sqlComando.Parameters.Add("@Cliente", System.Data.SqlDbType.NVarChar, 50);
                    sqlComando.Parameters["@Cliente"].Value = cliente;
                    sqlComando.Parameters.Add("@Courier", System.Data.SqlDbType.NVarChar, 200);
                    sqlComando.Parameters["@Courier"].Value = courier;                
                    sqlComando.Parameters.Add("@Numero", System.Data.SqlDbType.Int);
                    sqlComando.Parameters["@Numero"].Value = numero;
                    sqlComando.Connection = Conexion;
                    sda.SelectCommand = sqlComando;
                    sda.Fill(ds);
                }
                catch (SqlException sqlEx)
                {
                    // Only SqlException is caught and passed on; other exceptions leave the method
                    // directly, and the finally block runs in both cases.
                    throw (sqlEx);
                }
                finally
                {
                    // The using block disposes the connection anyway, but this Close runs first;
                    // the null checks cover a failure that happens before the adapter or command
                    // was created.
                    if (Conexion != null && Conexion.State != ConnectionState.Closed)
                    {
                        Conexion.Close();
                    }

                    if (sda != null)
                    {
                        sda.Dispose();
                    }

                    if (sqlComando != null)
                    {
                        sqlComando.Dispose();
                    }
                }
            }
            return ds;
        }
        /// <summary>
        /// Calls usp_GetFiltraPaquetes with six filters: a name or code, a package number, a
        /// country name, a provider, a courier and a gateway of up to 10 characters. The procedure
        /// decides what an empty filter means; CSBusinessLogic sends empty strings for all but the
        /// number.
        /// </summary>
        public DataSet GetFiltraPaquetes(string _codigoNombre, int _numeroPaquete, string _nombrePais, string _proveedor
            , string _courier, string _gateway)
        {
            DataSet ds = new DataSet();

            using (SqlConnection Conexion = new SqlConnection(this.connectionString))
            {
                SqlDataAdapter sda = null;
                SqlCommand sqlComando = null;
                try
                {
                    Conexion.Open();
                    sda = new SqlDataAdapter();
                    sqlComando = new SqlCommand();
                    sqlComando.CommandType = CommandType.StoredProcedure;                    
                    sqlComando.CommandText = "usp_GetFiltraPaquetes";                    
                    sqlComando.Parameters.Add("@NOMBRECODIGO", System.Data.SqlDbType.NVarChar, 200);
                    sqlComando.Parameters["@NOMBRECODIGO"].Value = _codigoNombre;
                    sqlComando.Parameters.Add("@NUMEROPAQUETE", System.Data.SqlDbType.Int);
                    sqlComando.Parameters["@NUMEROPAQUETE"].Value = _numeroPaquete;
                    sqlComando.Parameters.Add("@NOMBREPAIS", System.Data.SqlDbType.NVarChar,100);
                    sqlComando.Parameters["@NOMBREPAIS"].Value = _nombrePais;
                    sqlComando.Parameters.Add("@PROVEEDOR", System.Data.SqlDbType.NVarChar, 200);
                    sqlComando.Parameters["@PROVEEDOR"].Value = _proveedor;
                    sqlComando.Parameters.Add("@COURIER", System.Data.SqlDbType.NVarChar, 200);
                    sqlComando.Parameters["@COURIER"].Value = _courier;
                    sqlComando.Parameters.Add("@GATEWAY", System.Data.SqlDbType.NVarChar, 10);
                    sqlComando.Parameters["@GATEWAY"].Value = _gateway;
                    sqlComando.Connection = Conexion;
                    sda.SelectCommand = sqlComando;
                    sda.Fill(ds);
                }
                catch (SqlException sqlEx)
                {
                    throw (sqlEx);
                }
                finally
                {
                    if (Conexion != null && Conexion.State != ConnectionState.Closed)
                    {
                        Conexion.Close();
                    }

                    if (sda != null)
                    {
                        sda.Dispose();
                    }

                    if (sqlComando != null)
                    {
                        sqlComando.Dispose();
                    }
                }
            }
            return ds;
        }
        /// <summary>
        /// Calls usp_GetPaqueteTracking for one package number. The brackets quote the procedure
        /// name as an identifier, and the same open, fill and cleanup steps as the other two
        /// methods apply.
        /// </summary>
        public DataSet GetInfoTracking(int _numeroPaquete)
        {
            DataSet ds = new DataSet();
            using (SqlConnection Conexion = new SqlConnection(this.connectionString))
            {
                SqlDataAdapter sda = null;
                SqlCommand sqlComando = null;

                try
                {
                    Conexion.Open();
                    sda = new SqlDataAdapter();
                    sqlComando = new SqlCommand();
                    sqlComando.CommandType = CommandType.StoredProcedure;
                    sqlComando.CommandText = "[usp_GetPaqueteTracking]";
                    sqlComando.Connection = Conexion ;

                    sqlComando.Parameters.Add("@NO_PAQUETE", System.Data.SqlDbType.Int); 
                    sqlComando.Parameters["@NO_PAQUETE"].Value = _numeroPaquete;

                    sda.SelectCommand = sqlComando;
                    sda.Fill(ds);

                }
                catch (SqlException sqlEx)
                {
                    throw (sqlEx);
                }
                finally
                {
                    if (Conexion != null && Conexion.State != ConnectionState.Closed)
                    {
                        Conexion.Close();
                    }

                    if (sda != null)
                    {
                        sda.Dispose();
                    }

                    if (sqlComando != null)
                    {
                        sqlComando.Dispose();
                    }
                }

            }
            return ds;
        }
    }
}
