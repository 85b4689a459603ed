/*
 * Plain data for a client row: identity, names, address, audit fields, document and flags, linked
 * to a PAIS, an AREA and a ZONA. Program builds it through ClienteBoxBO and sets only a few of
 * these fields.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class ClienteBox
    {
        public int ID { get; set; }
        public PAIS PAIS { get; set; }
        public string IDENTIFICACION { get; set; }
        public int TIPOIDENTIFICADOR { get; set; }
        public string NOMBRE { get; set; }
        public string APELLIDO1 { get; set; }
        public string APELLIDO2 { get; set; }
        public string DIRECCION { get; set; }
        public string CREO { get; set; }
        public string MODIFICO { get; set; }
        public DateTime? FECHACREO { get; set; }
        public DateTime? FECHAMODIFICO { get; set; }
        public string CODIGO { get; set; }
        /// <summary>
        /// Stored apart from NOMBRE and the two APELLIDO fields. Nothing here builds it from them,
        /// so callers must keep it in step.
        /// </summary>
        public string NOMBRECOMPLETO { get; set; }
        public string COMPANNIA { get; set; }
        /// <summary>
        /// AREA carries its own ZONA, and nothing here checks that it matches the ZONA below.
        /// </summary>
        public AREA AREA { get; set; }
        public ZONA ZONA { get; set; }
        public int Tmp { get; set; }
        public int FACTURABLE { get; set; }
        public string COMPLEMENTO { get; set; }
        public int CAMBIA { get; set; }
        public bool SINCRONIZADO { get; set; }
        public bool ENVIOAEREO { get; set; }
        public bool ENVIOMARITIMO { get; set; }
        public string NUMERODOCUMENTO { get; set; }
        public TIPODOCUMENTO TIPODOCUMENTO { get; set; }
        public string Password { get; set; }
    }

    public class ClienteBoxCollection : List<ClienteBox>
    {
    }
}
